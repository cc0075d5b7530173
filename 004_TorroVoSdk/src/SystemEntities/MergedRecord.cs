using System;
using System.Data;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// This object stores the relevant information about a merged record.Uniqueness is to be checked on just the guids of Entityid and MasterId, must allow 2 masters and subordinates with different GUIDs to have the same data in their ID fields, so they can be two separate rows in the table.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class MergedRecord : BusinessData
    {
        /// <summary>
        /// A string representing the logical name of the database table containing instances of this type.
        /// </summary>
        public const string DatabaseTableName = "mergedrecord";

        /// <summary>
        /// A string representing the logical name of the primary column of the database table containing instances of this type.
        /// </summary>
        public const string DatabasePrimaryKeyName = "mergedrecordid";

        /// <summary>
        /// The name of the key or primary field, used when needing to get the value in a consistent manner from a search result, etc., 
        /// without worrying about the actual field name in each instance.
        /// </summary>
        public const string PrimaryFieldName = "title";

        /// <summary>
        /// The name and table-name columns of the master and subordinate lookups are fetched along
        /// with the Guids.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
                "businessobjectid",
                "createdby",
                "createdon",
                "errortext",
                "fieldsdata",
                "inactive",
                "masterrecordid",
                "masterrecordidname",
                "masterrecordidtablename",
                DatabasePrimaryKeyName,
                "modifiedby",
                "modifiedon",
                "ownerid",
                "owningbusinessunitid",
                "relatedmergedrecords",
                "statusid",
                "subordinaterecordid",
                "subordinaterecordidname",
                "subordinaterecordidtablename",
                PrimaryFieldName
            };
        }

        /// <summary>
        /// Has no cached counterpart here; the whole record is handled through BusinessData.
        /// </summary>
        public MergedRecord() 
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? BusinessObjectId
        {
            get { return this.GetGuidValue("businessobjectid"); }
            set { this["businessobjectid"] = value; }
        }

        /// <summary>
        /// Holds error details if a logging error occurs during a merge.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string ErrorText
        {
            get { return this.GetFieldValue<string>("errortext"); }
            set { this["errortext"] = value; }
        }

        /// <summary>
        /// Required. Contains serialized xml to preseve data that may be lost in infoset when record is merged
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string FieldsData
        {
            get { return this.GetFieldValue<string>("fieldsdata"); }
            set { this["fieldsdata"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public bool? Inactive
        {
            get { return this.GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        /// <summary>
        /// Record being kept after the merge
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? MasterRecordId
        {
            get { return this.GetGuidValue("masterrecordid"); }
            set { this["masterrecordid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string RelatedMergedRecords
        {
            get { return this.GetFieldValue<string>("relatedmergedrecords"); }
            set { this["relatedmergedrecords"] = value; }
        }

        /// <summary>
        /// The current status of the merged record.  The status determines what state changes are possible.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public int? StatusId
        {
            get { return this.GetFieldValue<int?>("statusid"); }
            set { this["statusid"] = value; }
        }

        /// <summary>
        /// Record being 'deleted' after the merge
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? SubordinateRecordId
        {
            get { return this.GetGuidValue("subordinaterecordid"); }
            set { this["subordinaterecordid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string Title
        {
            get { return this.GetFieldValue<string>("title"); }
            set { this["title"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string BusinessObjectIdName
        {
            get { return this.GetReferenceFieldValueName("businessobjectid"); }
            set { this.SetReferenceFieldValueName("businessobjectid", value); }
        }

        /// <summary>
        /// Record being kept after the merge
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string MasterRecordIdName
        {
            // Master and subordinate are multi-table lookups, so the display value and table name
            // come from the multilookup helpers and not from the reference-name ones.
            get { return this.GetMultilookupDisplayValue("masterrecordid"); }
            set { this.SetMultilookupDisplayValue("masterrecordid", value); }
        }

        /// <summary>
        /// Record being kept after the merge
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string MasterRecordIdTableName
        {
            // The table name says which business object the master Guid belongs to, and without it
            // the Guid alone cannot be resolved.
            get { return this.GetMultilookupBusinessObjectName("masterrecordid"); }
            set { this.SetMultilookupBusinessObjectName("masterrecordid", value); }
        }

        /// <summary>
        /// The current status of the merged record.  The status determines what state changes are possible.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string StatusIdName
        {
            get { return this.GetReferenceFieldValueName("statusid"); }
            set { this.SetReferenceFieldValueName("statusid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string StatusIdCode
        {
            // Read-only code taken from the status pick list entry.
            get { return this.GetPickListCode("statusid"); }
        }

        /// <summary>
        /// Record being 'deleted' after the merge
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string SubordinateRecordIdName
        {
            get { return this.GetMultilookupDisplayValue("subordinaterecordid"); }
            set { this.SetMultilookupDisplayValue("subordinaterecordid", value); }
        }

        /// <summary>
        /// Record being 'deleted' after the merge
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string SubordinateRecordIdTableName
        {
            get { return this.GetMultilookupBusinessObjectName("subordinaterecordid"); }
            set { this.SetMultilookupBusinessObjectName("subordinaterecordid", value); }
        }


        #region Query methods

        /// <summary>
        /// Returns the single merged-record row with the given key, limited to the columns passed
        /// in fields.
        /// </summary>
        public static Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new Query.DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Has no filter, so inactive rows are returned too.
        /// </summary>
        public override Query.DataQuery RetriveMultipleQuery()
        {
            return new Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        #endregion


        /// <summary>
        /// Only the typed columns are listed; the audit, owner and lookup-name columns do not
        /// appear.
        /// </summary>
        public static class Fields
        {
            public static readonly string BusinessObjectId = "businessobjectid";

            /// <summary>
            /// Holds error details if a logging error occurs during a merge.
            /// </summary>            
            public static readonly string ErrorText = "errortext";

            /// <summary>
            /// Required. Contains serialized xml to preseve data that may be lost in infoset when record is merged
            /// </summary>            
            public static readonly string FieldsData = "fieldsdata";

            public static readonly string Inactive = "inactive";

            /// <summary>
            /// Record being kept after the merge
            /// </summary>            
            public static readonly string MasterRecordId = "masterrecordid";

            public static readonly string RelatedMergedRecords = "relatedmergedrecords";

            /// <summary>
            /// The current status of the merged record.  The status determines what state changes are possible.
            /// </summary>            
            public static readonly string StatusId = "statusid";

            /// <summary>
            /// Record being 'deleted' after the merge
            /// </summary>            
            public static readonly string SubordinateRecordId = "subordinaterecordid";

            public static readonly string Title = "title";
        }
    }
}
