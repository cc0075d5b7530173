using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities
{
	using LorvoVia.Foundation.Enums;
	using Enums;
	using Query;
	using System.Runtime.Serialization;
	using Newtonsoft.Json.Converters;
	using Interface;
	/// <summary>
	/// Entity for one question in an assessment section, with its exclusion flags and comment flag,
	/// following the same field-store pattern as AssessmentSection.
	/// </summary>
	[DataContract]
	[Serializable]
	public class AssessmentSectionQuestion : BusinessData
	{
		public const string DatabaseTableName = "assessmentsectionquestion";
		public const string DatabasePrimaryKeyName = "assessmentsectionquestionid";

		/// <summary>
		/// Columns loaded by the default queries; a new property needs its column added here too.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]{
				 "assessmentid"
				,"assessmentidname"
				,"assessmentidtablename"
				,DatabasePrimaryKeyName
				,"createdby"
				,"createdon"
				,"documentsectionquestionid"
				,"excludefromassessment"
				,"excludefromprint"
				,"hascomments"
				,"inactive"
				,"modifiedby"
				,"modifiedon"
				,"ownerid"
				,"owningbusinessunitid"
			};
		}

		public AssessmentSectionQuestion() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{}

		#region Properties

		/// <summary>
		/// Retrieves or assigns the value for the field 'assessmentid'.
		/// </summary>
		[IgnoreDataMember]
		public Guid? AssessmentId
		{
			get { return GetGuidValue("assessmentid"); }
			set { this["assessmentid"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'documentsectionquestionid'.
		/// </summary>
		[IgnoreDataMember]
		public Guid? DocumentSectionQuestionId
		{
			get { return GetGuidValue("documentsectionquestionid"); }
			set { this["documentsectionquestionid"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'excludefromassessment'.
		/// </summary>
		[IgnoreDataMember]
		public bool? ExcludeFromAssessment
		{
			get { return GetFieldValue<bool?>("excludefromassessment"); }
			set { this["excludefromassessment"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'excludefromprint'.
		/// </summary>
		[IgnoreDataMember]
		public bool? ExcludeFromPrint
		{
			get { return GetFieldValue<bool?>("excludefromprint"); }
			set { this["excludefromprint"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'hascomments'.
		/// </summary>
		[IgnoreDataMember]
		public bool? hascomments
		{
			// The property keeps the raw lowercase column name; renaming it changes the public
			// API.
			get { return GetFieldValue<bool?>("hascomments"); }
			set { this["hascomments"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'inactive'.
		/// </summary>
		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'AssessmentId'.
		/// </summary>
		[IgnoreDataMember]
		public string AssessmentIdName
		{
			// Like the section entity, the assessment reference here is a multi-lookup, so both
			// its display text and its table name are stored.
			get { return GetMultilookupDisplayValue("assessmentid"); }
			set { SetMultilookupDisplayValue("assessmentid", value); }
		}

		/// <summary>
		/// Retrieves or assigns the business object type name of the referenced business object for field 'AssessmentId'.
		/// </summary>
		[IgnoreDataMember]
		public string AssessmentIdTableName
		{
			get { return GetMultilookupBusinessObjectName("assessmentid"); }
			set { SetMultilookupBusinessObjectName("assessmentid", value); }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'DocumentSectionQuestionId'.
		/// </summary>
		[IgnoreDataMember]
		public string DocumentSectionQuestionIdName
		{
			get { return GetReferenceFieldValueName("documentsectionquestionid"); }
			set { SetReferenceFieldValueName("documentsectionquestionid", value); }
		}
		

		/// <summary>
		/// Retrieves the value for the field 'assessmentid' in it's state before any changes were made.
		/// </summary>
		public Guid? PreviousAssessmentId
		{
			get { return GetPreviousGuidValue("assessmentid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'assessmentidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousAssessmentIdName
		{
			get { return GetPreviousMultilookupDisplayValue("assessmentid"); }
		}

		/// <summary>
		/// Retrieves the business object type name of the referenced business object for the field 'assessmentidtablename' in it's state before any changes were made.
		/// </summary>
		public string PreviousAssessmentIdTableName
		{
			get { return GetPreviousMultilookupBusinessObjectName("assessmentid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'documentsectionquestionid' in it's state before any changes were made.
		/// </summary>
		public Guid? PreviousDocumentSectionQuestionId
		{
			get { return GetPreviousGuidValue("documentsectionquestionid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'documentsectionquestionidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousDocumentSectionQuestionIdName
		{
			get { return GetPreviousReferenceFieldValueName("documentsectionquestionid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'excludefromassessment' in it's state before any changes were made.
		/// </summary>
		public bool? PreviousExcludeFromAssessment
		{
			get { return GetPreviousFieldValue<bool?>("excludefromassessment"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'excludefromprint' in it's state before any changes were made.
		/// </summary>
		public bool? PreviousExcludeFromPrint
		{
			get { return GetPreviousFieldValue<bool?>("excludefromprint"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'hascomments' in it's state before any changes were made.
		/// </summary>
		public bool? Previoushascomments
		{
			get { return GetPreviousFieldValue<bool?>("hascomments"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'inactive' in it's state before any changes were made.
		/// </summary>
		public bool? PreviousInactive
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'assessmentid' has changed in value.
		/// </summary>
		public bool AssessmentIdHasChanged
		{
			get { return HasChanged("assessmentid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'documentsectionquestionid' has changed in value.
		/// </summary>
		public bool DocumentSectionQuestionIdHasChanged
		{
			get { return HasChanged("documentsectionquestionid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'excludefromassessment' has changed in value.
		/// </summary>
		public bool ExcludeFromAssessmentHasChanged
		{
			get { return HasChanged("excludefromassessment"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'excludefromprint' has changed in value.
		/// </summary>
		public bool ExcludeFromPrintHasChanged
		{
			get { return HasChanged("excludefromprint"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'hascomments' has changed in value.
		/// </summary>
		public bool hascommentsHasChanged
		{
			get { return HasChanged("hascomments"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'inactive' has changed in value.
		/// </summary>
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}

		#endregion

		/// <summary>
		/// Builds a query for a single question by primary key, limited to the given fields; the
		/// filter uses And, so added conditions narrow the match further.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			var query = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(Enums.LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);

			return query;
		}

		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		public override DataQuery RetriveMultipleQuery()
		{
			// Unfiltered; callers must add conditions to limit the rows returned.
			return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
		}
		
		/// <summary>
		/// A plain property outside the field store: it is not in GetFieldNames, so it is never
		/// loaded from or saved to the table.
		/// </summary>
		public bool NewlyCreated{get;set;}

		#region Field Names
		public static class Fields {
			public static readonly string AssessmentId = "assessmentid";
			public static readonly string DocumentSectionQuestionId = "documentsectionquestionid";
			public static readonly string ExcludeFromAssessment = "excludefromassessment";
			public static readonly string ExcludeFromPrint = "excludefromprint";
			public static readonly string hascomments = "hascomments";
			public static readonly string Inactive = "inactive";
		}

		#endregion
	}
}
