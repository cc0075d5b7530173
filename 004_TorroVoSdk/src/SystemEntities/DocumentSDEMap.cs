/*
 * Maps one row of the sdemap table onto nullable, data-contract-serialized properties and back.
 * The retrieval queries select the field names from DocumentSDEMapRecord. SetValue fills the
 * properties one field at a time as values are read. ToBusinessData copies them back into a
 * DocumentSDEMapRecord, keyed by the same lowercase field names that SetValue matches. DataId and
 * Id both hold the row's primary key.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract ()]
    public class DocumentSDEMap : CachedInstance
	{
        public const string DatabaseTableName = "sdemap";
        public const string DatabasePrimaryKeyName = "sdemapid";

		/// <summary>
		/// Passes the table and key names to the base class, which the query builders below also
		/// use.
		/// </summary>
		public DocumentSDEMap() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

        #region Properties
        [DataMember ()]
        public Guid? DocumentFromId { get; set; }
        [DataMember ()]
        public Guid? DocumentToId { get; set; }
        [DataMember ()]
        public bool? IsConditional { get; set; }
        [DataMember ()]
        public Guid? PluginTypeId { get; set; }
        [DataMember ()]
        public Guid? QuestionFromId { get; set; }
        [DataMember ()]
        public Guid? QuestionToId { get; set; }
        [DataMember ()]
        public int? SDEExecutionModeId { get; set; }
        #endregion Properties

        #region Lookup Properties
        /// <summary>
        /// A null SDEExecutionModeId reads as the enum value 0, because GetValueOrDefault turns
        /// null into 0 before the cast. Setting this property always stores a non-null int.
        /// </summary>
        public SDEExecutionMode SDEExecutionMode
        {
            get
            { return ((SDEExecutionMode)SDEExecutionModeId.GetValueOrDefault()); }
            set
            { SDEExecutionModeId = ((int)value); }
        }
        #endregion Lookup Properties

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Builds an And filter holding a single equality condition on sdemapid, so the query
            // matches at most the row with that key.
            DataQuery query = new DataQuery(DatabaseTableName, DocumentSDEMapRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return (query);
        }
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, DocumentSDEMapRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            // Unless includeInactive is true, rows whose inactive column is true are left out.
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return (query);
        }
        internal override void SetValue(string field, object value)
        {
            // A null value leaves the current property unchanged rather than clearing it.
            if (value == null) return;

            // Field names are lowercased, so matching ignores case. A field that is not listed is
            // silently ignored.
            switch (field.ToLower())
            {
                case "documentfromid":
                    DocumentFromId = ToGuid(value);
                    break;
                case "documenttoid":
                    DocumentToId = ToGuid(value);
                    break;
                case "isconditional":
                    // This is a direct unboxing cast, so the value must already be a boxed bool; a
                    // value of another type throws.
                    IsConditional = (bool?)value;
                    break;
                case "plugintypeid":
                    PluginTypeId = ToGuid(value);
                    break;
                case "questionfromid":
                    QuestionFromId = ToGuid(value);
                    break;
                case "questiontoid":
                    QuestionToId = ToGuid(value);
                    break;
                case "sdeexecutionmodeid":
                    SDEExecutionModeId = (int?)value;
                    break;
                case DatabasePrimaryKeyName:
                    // Keeps DataId and Id equal to the same key.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }
        public override T ToBusinessData<T>()
        {
            DocumentSDEMapRecord record = new DocumentSDEMapRecord();
            record["documentfromid"] = DocumentFromId;
            record["documenttoid"] = DocumentToId;
            record["isconditional"] = IsConditional;
            record["plugintypeid"] = PluginTypeId;
            record["questionfromid"] = QuestionFromId;
            record["questiontoid"] = QuestionToId;
            record["sdeexecutionmodeid"] = SDEExecutionModeId;
            // The key is written only when DataId is set, so a map that has no key yet yields a
            // record without one.
            if (DataId != Guid.Empty) record[DatabasePrimaryKeyName] = DataId;
            // Returns null if T is not compatible with DocumentSDEMapRecord.
            return (record as T);
        }

	}
}
