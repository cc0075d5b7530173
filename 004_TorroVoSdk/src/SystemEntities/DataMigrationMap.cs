/*
 * Gives typed access to one row of the datamigrationmap table and builds the queries that load
 * such rows. Each property getter reads its column through the BusinessData helpers, and each
 * setter writes the same column key through the indexer. The property, its Fields entry and its
 * GetFieldNames entry therefore must all use the same lowercase string. The two RetriveByIdQuery
 * overloads and RetriveMultipleQuery pass the table and key constants plus the full column list to
 * DataQuery. The instance overload just forwards to the static one.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Every typed property below carries [IgnoreDataMember], so a data-contract serializer skips
    /// all of them. They are only views over the values held by the BusinessData base.
    /// </summary>
    [DataContract]
    public class DataMigrationMap
        : BusinessData
    {
        #region Constructor

        /// <summary>
        /// Passes the table and key constants to the base, which is what ties an instance of this
        /// type to datamigrationmap rows.
        /// </summary>
        public DataMigrationMap()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Static Properties
        /// <summary>
        /// Table name used by the constructor and by every query built below.
        /// </summary>
        public const string DatabaseTableName = "datamigrationmap";
        /// <summary>
        /// Key column: the by-id query filters on it, and it is one of the names returned by
        /// GetFieldNames.
        /// </summary>
        public const string DatabasePrimaryKeyName = "datamigrationmapid";
        /// <summary>
        /// Label column of the record; it is the same key that Name reads and writes.
        /// </summary>
        public const string PrimaryFieldName = "name";

        #endregion

        #region Properties
        /// <summary>
        /// Nullable bool, so a column with no value can be held as null. The setter writes through
        /// the indexer under the same key the getter reads.
        /// </summary>
        [IgnoreDataMember]

        public bool? AlwaysExecute
        {
            get { return GetFieldValue<bool?>("alwaysexecute"); }
            set { this["alwaysexecute"] = value; }
        }
        [IgnoreDataMember]
        public string ChangeLog
        {
            get { return GetFieldValue<string>("changelog"); }
            set { this["changelog"] = value; }
        }
        /// <summary>
        /// Guid columns go through GetGuidValue rather than GetFieldValue. The display name of this
        /// reference is read separately by DefaultResponsibleTeamIdName under the same key.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DefaultResponsibleTeamId
        {
            get { return GetGuidValue("defaultresponsibleteamid"); }
            set { this["defaultresponsibleteamid"] = value; }
        }
        [IgnoreDataMember]
        public string ExpectedFileName
        {
            get { return GetFieldValue<string>("expectedfilename"); }
            set { this["expectedfilename"] = value; }
        }
        [IgnoreDataMember]
        public Guid? ImportHandlerId
        {
            get { return GetGuidValue("importhandlerid"); }
            set { this["importhandlerid"] = value; }
        }
        [IgnoreDataMember]

        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        [IgnoreDataMember]

        public bool? IsLegacyDataMap
        {
            get { return GetFieldValue<bool?>("islegacydatamap"); }
            set { this["islegacydatamap"] = value; }
        }
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }
        [IgnoreDataMember]
        public Guid? PostImportHandlerId
        {
            get { return GetGuidValue("postimporthandlerid"); }
            set { this["postimporthandlerid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? RelatedDataFormId
        {
            get { return GetGuidValue("relateddataformid"); }
            set { this["relateddataformid"] = value; }
        }
        [IgnoreDataMember]

        public bool? SyncFieldMap
        {
            get { return GetFieldValue<bool?>("syncfieldmap"); }
            set { this["syncfieldmap"] = value; }
        }
        [IgnoreDataMember]
        public Guid? TargetRecordTypeId
        {
            get { return GetGuidValue("targetrecordtypeid"); }
            set { this["targetrecordtypeid"] = value; }
        }
        [IgnoreDataMember]

        public bool? ValidForExport
        {
            get { return GetFieldValue<bool?>("validforexport"); }
            set { this["validforexport"] = value; }
        }
        [IgnoreDataMember]

        public bool? ValidForLookupMap
        {
            get { return GetFieldValue<bool?>("validforlookupmap"); }
            set { this["validforlookupmap"] = value; }
        }
        #region Relationship

        /// <summary>
        /// Shares the defaultresponsibleteamid key with DefaultResponsibleTeamId but goes through
        /// the reference-name helpers. It therefore carries the display name of the reference
        /// rather than its Guid.
        /// </summary>
        [IgnoreDataMember]
        public string DefaultResponsibleTeamIdName
        {
            get { return GetReferenceFieldValueName("defaultresponsibleteamid"); }
            set { SetReferenceFieldValueName("defaultresponsibleteamid", value); }
        }
        [IgnoreDataMember]
        public string ImportHandlerIdName
        {
            get { return GetReferenceFieldValueName("importhandlerid"); }
            set { SetReferenceFieldValueName("importhandlerid", value); }
        }
        [IgnoreDataMember]
        public string PostImportHandlerIdName
        {
            get { return GetReferenceFieldValueName("postimporthandlerid"); }
            set { SetReferenceFieldValueName("postimporthandlerid", value); }
        }
        [IgnoreDataMember]
        public string RelatedDataFormIdName
        {
            get { return GetReferenceFieldValueName("relateddataformid"); }
            set { SetReferenceFieldValueName("relateddataformid", value); }
        }
        [IgnoreDataMember]
        public string TargetRecordTypeIdName
        {
            get { return GetReferenceFieldValueName("targetrecordtypeid"); }
            set { SetReferenceFieldValueName("targetrecordtypeid", value); }
        }
        #endregion
        #endregion

        #region Queries

        /// <summary>
        /// Builds a query on this table with an AND filter and one condition, datamigrationmapid
        /// equals id. For example, RetriveByIdQuery(id, false, "name") asks for the name column
        /// only, with IncludeDisplayNameData false. The filter is set in the initializer, so the
        /// query already has it when the condition is added.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
            return query;
        }

        /// <summary>
        /// Forwards with all 19 names from GetFieldNames, so the base contract's
        /// includeFormattedData flag becomes IncludeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Uses the same table and column list as the by-id query, but sets no Filter and adds no
        /// condition, so nothing narrows the rows.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        /// <summary>
        /// Returns a new array on each call, so a caller may change it freely. Besides the mapped
        /// columns, it lists the key and the createdby, createdon, modifiedby and modifiedon
        /// columns, which have no typed property here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { "alwaysexecute", "changelog", "createdby", "createdon", "datamigrationmapid", "defaultresponsibleteamid", "expectedfilename", "importhandlerid", "inactive", "islegacydatamap", "modifiedby", "modifiedon", "name", "postimporthandlerid", "relateddataformid", "syncfieldmap", "targetrecordtypeid", "validforexport", "validforlookupmap" };
        }
        #endregion

        #region Static Property

        /// <summary>
        /// Column keys as static readonly strings, one per typed property. The key and the audit
        /// columns from GetFieldNames are not included, so code that needs them must use the
        /// literal names.
        /// </summary>
        public static class Fields
        {
            public static readonly string AlwaysExecute = "alwaysexecute";
            public static readonly string ChangeLog = "changelog";
            public static readonly string DefaultResponsibleTeamId = "defaultresponsibleteamid";
            public static readonly string ExpectedFileName = "expectedfilename";
            public static readonly string ImportHandlerId = "importhandlerid";
            public static readonly string Inactive = "inactive";
            public static readonly string IsLegacyDataMap = "islegacydatamap";
            public static readonly string Name = "name";
            public static readonly string PostImportHandlerId = "postimporthandlerid";
            public static readonly string RelatedDataFormId = "relateddataformid";
            public static readonly string SyncFieldMap = "syncfieldmap";
            public static readonly string TargetRecordTypeId = "targetrecordtypeid";
            public static readonly string ValidForExport = "validforexport";
            public static readonly string ValidForLookupMap = "validforlookupmap";
        }

        #endregion
    }
}
