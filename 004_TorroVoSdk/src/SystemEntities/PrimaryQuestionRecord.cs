/*
 * Typed wrapper over a primary question row held by the BusinessData base. Each property reads and
 * writes one column through the base under a lowercase key from Fields. For every data column it
 * also exposes the previous value and a changed flag, and each of the three id columns also gets a
 * display name. It builds the by-id and list queries, and GetFieldNames supplies the column list
 * used here and by PrimaryQuestion.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class PrimaryQuestionRecord: BusinessData
	{
		public const string DatabaseTableName = "primaryquestion"; 
		public const string DatabasePrimaryKeyName = "primaryquestionid";
		public const string PrimaryFieldName = "question";

		/// <summary>
		/// Lists eight names: the seven data columns plus the primary key. The key and "question"
		/// come from the class constants, which must stay equal to their Fields counterparts.
		/// Fields.Inactive is not in the list, so a query built from it does not request that
		/// column.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new[] { Fields.DisplayPosition, DatabasePrimaryKeyName, PrimaryFieldName, Fields.QuestionCatalogueId, Fields.QuestionIdentifier, Fields.QuestionLocalizedStringId, Fields.SubHeading, Fields.SubHeadingLocalizedStringId };
		}

		public PrimaryQuestionRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#region Fields

        [IgnoreDataMember]
        public int? DisplayPosition {
			// Each getter reads from the base by key, so a value written through the indexer under
			// the same key shows up here, as PrimaryQuestion.ToBusinessData does.
			get { return GetFieldValue<int?>(Fields.DisplayPosition); }
			set { this[Fields.DisplayPosition] = value; }
		}
 
        [IgnoreDataMember]
        public string Question {
			get { return GetFieldValue<string>(Fields.Question); }
			set { this[Fields.Question] = value; }
		}
 
        [IgnoreDataMember]
        public Guid? QuestionCatalogueId {
			// Guid columns are read with GetGuidValue rather than the generic getter. The Previous
			// properties keep the same split with GetPreviousGuidValue.
			get { return GetGuidValue(Fields.QuestionCatalogueId); }
			set { this[Fields.QuestionCatalogueId] = value; }
		}
 
        [IgnoreDataMember]
        public string QuestionIdentifier {
			get { return GetFieldValue<string>(Fields.QuestionIdentifier); }
			set { this[Fields.QuestionIdentifier] = value; }
		}
 
        [IgnoreDataMember]
        public Guid? QuestionLocalizedStringId {
			get { return GetGuidValue(Fields.QuestionLocalizedStringId); }
			set { this[Fields.QuestionLocalizedStringId] = value; }
		}
 
        [IgnoreDataMember]
        public string SubHeading {
			get { return GetFieldValue<string>(Fields.SubHeading); }
			set { this[Fields.SubHeading] = value; }
		}
 
        [IgnoreDataMember]
        public Guid? SubHeadingLocalizedStringId {
			get { return GetGuidValue(Fields.SubHeadingLocalizedStringId); }
			set { this[Fields.SubHeadingLocalizedStringId] = value; }
		}
		
        /// <summary>
        /// This has no column of its own. It reads and writes the display name the base keeps
        /// against the questioncatalogueid key.
        /// </summary>
        [IgnoreDataMember]
		public string QuestionCatalogueIdName {
			get { return GetReferenceFieldValueName(Fields.QuestionCatalogueId); }
			set { SetReferenceFieldValueName(Fields.QuestionCatalogueId, value); }
		}
 
        [IgnoreDataMember]
		public string QuestionLocalizedStringIdName {
			get { return GetReferenceFieldValueName(Fields.QuestionLocalizedStringId); }
			set { SetReferenceFieldValueName(Fields.QuestionLocalizedStringId, value); }
		}
 
        [IgnoreDataMember]
		public string SubHeadingLocalizedStringIdName {
			get { return GetReferenceFieldValueName(Fields.SubHeadingLocalizedStringId); }
			set { SetReferenceFieldValueName(Fields.SubHeadingLocalizedStringId, value); }
		}
		/// <summary>
		/// The Previous getters are read-only. Each asks the base for the previous value under the
		/// same key as the matching current property.
		/// </summary>
		public int? PreviousDisplayPosition {
			get { return GetPreviousFieldValue<int?>(Fields.DisplayPosition); }
		}

		public string PreviousQuestion {
			get { return GetPreviousFieldValue<string>(Fields.Question); }
		}

		public Guid? PreviousQuestionCatalogueId {
			get { return GetPreviousGuidValue(Fields.QuestionCatalogueId); }
		}
		public string PreviousQuestionCatalogueIdName {
			get { return GetPreviousReferenceFieldValueName(Fields.QuestionCatalogueId); }
		}

		public string PreviousQuestionIdentifier {
			get { return GetPreviousFieldValue<string>(Fields.QuestionIdentifier); }
		}

		public Guid? PreviousQuestionLocalizedStringId {
			get { return GetPreviousGuidValue(Fields.QuestionLocalizedStringId); }
		}
		public string PreviousQuestionLocalizedStringIdName {
			get { return GetPreviousReferenceFieldValueName(Fields.QuestionLocalizedStringId); }
		}

		public string PreviousSubHeading {
			get { return GetPreviousFieldValue<string>(Fields.SubHeading); }
		}

		public Guid? PreviousSubHeadingLocalizedStringId {
			get { return GetPreviousGuidValue(Fields.SubHeadingLocalizedStringId); }
		}
		public string PreviousSubHeadingLocalizedStringIdName {
			get { return GetPreviousReferenceFieldValueName(Fields.SubHeadingLocalizedStringId); }
		}
		#endregion

		#region Change Tracking
		/// <summary>
		/// Each flag passes its column key to HasChanged, so it follows the same column that the
		/// matching property writes.
		/// </summary>
		public bool DisplayPositionHasChanged {
			get { return HasChanged(Fields.DisplayPosition); }
		}

		public bool QuestionHasChanged {
			get { return HasChanged(Fields.Question); }
		}

		public bool QuestionCatalogueIdHasChanged {
			get { return HasChanged(Fields.QuestionCatalogueId); }
		}

		public bool QuestionIdentifierHasChanged {
			get { return HasChanged(Fields.QuestionIdentifier); }
		}

		public bool QuestionLocalizedStringIdHasChanged {
			get { return HasChanged(Fields.QuestionLocalizedStringId); }
		}

		public bool SubHeadingHasChanged {
			get { return HasChanged(Fields.SubHeading); }
		}

		public bool SubHeadingLocalizedStringIdHasChanged {
			get { return HasChanged(Fields.SubHeadingLocalizedStringId); }
		}
		#endregion

		/// <summary>
		/// Builds a query for any column list, filtered to the row whose primary key equals id.
		/// Passing no fields gives an empty params array, and includeDisplayNameData is copied
		/// unchanged onto the query.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			var query = new DataQuery(DatabaseTableName, fields) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(Enums.LogicalOperator.And), IncludeDisplayNameData = includeDisplayNameData};
			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Eq, id);
			return query;
		}
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// includeFormattedData is passed on as the static overload's includeDisplayNameData,
			// with GetFieldNames as the column list.
			return PrimaryQuestionRecord.RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// No condition is added, so inactive rows are included. By contrast,
		/// PrimaryQuestion.RetrieveMultipleQuery filters them out when includeInactive is false.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
		}

		/// <summary>
		/// These are static readonly rather than const, so they cannot be switch case labels;
		/// PrimaryQuestion.SetValue repeats them as literals instead.
		/// </summary>
		public static class Fields
		{
			public static readonly string DisplayPosition = "displayposition";
			public static readonly string Inactive = "inactive";
			public static readonly string Question = "question";
			public static readonly string QuestionCatalogueId = "questioncatalogueid";
			public static readonly string QuestionIdentifier = "questionidentifier";
			public static readonly string QuestionLocalizedStringId = "questionlocalizedstringid";
			public static readonly string SubHeading = "subheading";
			public static readonly string SubHeadingLocalizedStringId = "subheadinglocalizedstringid";
		}
	}
}
