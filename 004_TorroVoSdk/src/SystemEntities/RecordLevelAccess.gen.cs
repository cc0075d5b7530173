/*
 * Describes one grant of access to a record: which record, who it is shared to, and the view,
 * edit, delete and share flags. The record and the recipient are each multi-lookup fields. Each
 * one is reached as an id, a display name and the name of the table that the id points into.
 * ValidateForCreate runs the base checks, then requires the recipient's name, table and id and the
 * record's id and table. The query builders and Fields constants follow the same pattern as the
 * other record classes.
 */
using LorvoVia.Foundation.Exceptions;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class RecordLevelAccess : BusinessData
    {
        public const string DatabaseTableName = "recordlevelaccess";
        public const string DatabasePrimaryKeyName = "recordlevelaccessid";

        /// <summary>
        /// Base checks run first, then the five fields are checked in the order written: recipient
        /// name, table and id, then record id and record table; RecordIdName is not among them.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();

            ParameterHandler.ThrowIfEmpty(ShareToIdName, "Share To Name", "Validation");
            // The message names Systemuser or Team as the expected recipient tables.
            ParameterHandler.ThrowIfEmpty(ShareToIdTableName, "Share To Type (Systemuser or Team)", "Validation");
            ParameterHandler.ThrowIfGuidEmpty(ShareToId, "Share To", "Validation");
            ParameterHandler.ThrowIfGuidEmpty(RecordId, "Record", "Validation");
            ParameterHandler.ThrowIfEmpty(RecordIdTableName, "Record Type", "Validation");
        }

        /// <summary>
        /// Sixteen columns; the name and table-name columns of recordid and sharetoid are listed
        /// beside the ids, so a full select asks for all three parts of each lookup.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
            "candelete",
            "canedit",
            "canshare",
            "canview",
            "createdby",
            "createdon",
            "inactive",
            "modifiedby",
            "modifiedon",
            "recordid",
            "recordidname",
            "recordidtablename",
            "recordlevelaccessid",
            "sharetoid",
            "sharetoidname",
            "sharetoidtablename",  };
        }

        public RecordLevelAccess() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// Each permission flag is a separate nullable column, and nothing here ties them together;
        /// for example, CanView may be false while CanEdit is true.
        /// </summary>
        [IgnoreDataMember]
        public bool? CanDelete
        {
            get { return GetFieldValue<bool?>("candelete"); }
            set { this["candelete"] = value; }
        }

        [IgnoreDataMember]
        public bool? CanEdit
        {
            get { return GetFieldValue<bool?>("canedit"); }
            set { this["canedit"] = value; }
        }

        [IgnoreDataMember]
        public bool? CanShare
        {
            get { return GetFieldValue<bool?>("canshare"); }
            set { this["canshare"] = value; }
        }

        [IgnoreDataMember]
        public bool? CanView
        {
            get { return GetFieldValue<bool?>("canview"); }
            set { this["canview"] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public Guid? RecordId
        {
            get { return GetGuidValue("recordid"); }
            set { this["recordid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? ShareToId
        {
            get { return GetGuidValue("sharetoid"); }
            set { this["sharetoid"] = value; }
        }

        /// <summary>
        /// The name and the table name are read and written through the multi-lookup accessors
        /// keyed by the recordid column, not through their own column keys.
        /// </summary>
        [IgnoreDataMember]
        public string RecordIdName
        {
            get { return GetMultilookupDisplayValue("recordid"); }
            set { SetMultilookupDisplayValue("recordid", value); }
        }

        /// <summary>
        /// This is the value ValidateForCreate requires as the record type.
        /// </summary>
        [IgnoreDataMember]
        public string RecordIdTableName
        {
            get { return GetMultilookupBusinessObjectName("recordid"); }
            set { SetMultilookupBusinessObjectName("recordid", value); }
        }

        [IgnoreDataMember]
        public string ShareToIdName
        {
            get { return GetMultilookupDisplayValue("sharetoid"); }
            set { SetMultilookupDisplayValue("sharetoid", value); }
        }

        [IgnoreDataMember]
        public string ShareToIdTableName
        {
            get { return GetMultilookupBusinessObjectName("sharetoid"); }
            set { SetMultilookupBusinessObjectName("sharetoid", value); }
        }

        /// <summary>
        /// The params fields argument allows any subset of columns; includeDisplayNameData is
        /// copied to the query's IncludeDisplayNameData.
        /// </summary>
        public static TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            TorroVo.Sdk.Query.DataQuery rtn = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData,
            };
            rtn.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return rtn;
        }

        public override TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Selects every listed column, including the lookup name and table-name columns, and
            // uses includeFormattedData as the display-name flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override TorroVo.Sdk.Query.DataQuery RetriveMultipleQuery()
        {
            // Adds no condition, so every access row is selected, inactive ones included.
            TorroVo.Sdk.Query.DataQuery rtn = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
            return rtn;
        }


        #region static field names

        /// <summary>
        /// Defined constants for each field name in base table (not third level data) 
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// Fields holds only the seven plain columns; the name and table-name parts of the
            /// lookups are reached through the properties above.
            /// </summary>
            public static readonly string CanDelete = "candelete";
            public static readonly string CanEdit = "canedit";
            public static readonly string CanShare = "canshare";
            public static readonly string CanView = "canview";
            public static readonly string Inactive = "inactive";
            public static readonly string RecordId = "recordid";
            public static readonly string ShareToId = "sharetoid";
        }
        #endregion
    }
}
