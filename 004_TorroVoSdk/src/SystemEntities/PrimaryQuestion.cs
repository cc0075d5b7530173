/*
 * Holds one primary question row as a cacheable, serializable object and converts it to and from
 * the PrimaryQuestionRecord business type. Column values arrive one at a time through SetValue,
 * from queries built on the record's field list. ToBusinessData copies the properties back into a
 * fresh record. The cache members store the entry by id only and expose the catalogue id as its
 * first group value.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable]
	[DataContract]
	public class PrimaryQuestion : CachedInstance, ICacheData
	{
		public const string DatabaseTableName = "primaryquestion"; 
		public const string DatabasePrimaryKeyName = "primaryquestionid";
		public const string PrimaryFieldName = "question";

		public PrimaryQuestion() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#region Fields
		[DataMember]
        public int? DisplayPosition { get; set; }

		[DataMember]
        public string Question { get; set; }

		[DataMember]
        public Guid? QuestionCatalogueId { get; set; }

		[DataMember]
        public string QuestionIdentifier { get; set; }

		[DataMember]
        public Guid? QuestionLocalizedStringId { get; set; }

		[DataMember]
        public string SubHeading { get; set; }

		[DataMember]
        public Guid? SubHeadingLocalizedStringId { get; set; }
		#endregion
		/// <summary>
		/// Selects every column in PrimaryQuestionRecord.GetFieldNames and filters on the primary
		/// key alone under an AND filter, so at most one row matches a given id.
		/// </summary>
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			var query = new DataQuery(DatabaseTableName, PrimaryQuestionRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(Enums.LogicalOperator.And)
			};

			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Eq, id);
			return query;
		}

		/// <summary>
		/// When includeInactive is false, only rows whose inactive column is false are returned.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var query = new DataQuery(DatabaseTableName, PrimaryQuestionRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
			if (!includeInactive) query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Eq, false);
			return query;
		}

		/// <summary>
		/// The field name is lowercased first, so "DisplayPosition" and "displayposition" reach the
		/// same case, and a name with no case is ignored. A null value returns before the lookup,
		/// so a property is never cleared here, and the field name is only dereferenced when the
		/// value is not null. The case literals mirror PrimaryQuestionRecord.Fields, whose members
		/// are static readonly and so cannot be case labels; renaming a column means changing both.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value == null) return;
			switch (field.ToLower())
			{
				// A nullable cast unboxes only a boxed int; a boxed long or decimal throws
				// InvalidCastException.
				case "displayposition": DisplayPosition = (int?) value; break;
				case PrimaryQuestionRecord.PrimaryFieldName: Question = (string) value; break;
				case "questioncatalogueid": QuestionCatalogueId = ToGuid(value); break;
				case "questionidentifier": QuestionIdentifier = (string) value; break;
				case "questionlocalizedstringid": QuestionLocalizedStringId = ToGuid(value); break;
				case "subheading": SubHeading = (string) value; break;
				case "subheadinglocalizedstringid": SubHeadingLocalizedStringId = ToGuid(value); break;
				// Setting the key also sets Id to the same Guid.
				case PrimaryQuestionRecord.DatabasePrimaryKeyName: DataId = ToGuid(value).Value; Id = DataId; break;
			}
		}
		public override T ToBusinessData<T>()
		{
			BusinessData data = new PrimaryQuestionRecord();
			data[PrimaryQuestionRecord.Fields.DisplayPosition] = DisplayPosition;
			data[PrimaryQuestionRecord.PrimaryFieldName] = Question;
			data[PrimaryQuestionRecord.Fields.QuestionCatalogueId] = QuestionCatalogueId;
			data[PrimaryQuestionRecord.Fields.QuestionIdentifier] = QuestionIdentifier;
			data[PrimaryQuestionRecord.Fields.QuestionLocalizedStringId] = QuestionLocalizedStringId;
			data[PrimaryQuestionRecord.Fields.SubHeading] = SubHeading;
			data[PrimaryQuestionRecord.Fields.SubHeadingLocalizedStringId] = SubHeadingLocalizedStringId;
			// An empty DataId means no key was loaded, so the key column is left out of the
			// record.
			if (DataId != Guid.Empty)
			{
				data[DatabasePrimaryKeyName] = DataId;
			}
			// The as operator returns null, not an exception, when T cannot hold a
			// PrimaryQuestionRecord.
			return data as T;
		}
		public string Name { get { return DataId.ToString(); } }
		
		public bool StoreByName
		{
			get { return false;  }
		}

		public bool StoreByGroupId1
		{
			get { return false; }
		}

		public Guid CacheGroupId1
		{
			// This reads QuestionCatalogueId.Value, which throws InvalidOperationException when
			// the catalogue id is null.
			get { return QuestionCatalogueId.Value; }
		}

		public bool StoreByGroupId2
		{
			get { return false; }
		}

		public Guid CacheGroupId2
		{
			get { return Guid.Empty; }
		}

		public string GroupId1Field { get { return ""; } }
		public string GroupId2Field { get { return ""; } }
		public string CacheNameField { get { return ""; } } 
	}
}
