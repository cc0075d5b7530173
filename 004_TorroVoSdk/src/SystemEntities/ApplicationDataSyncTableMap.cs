/*
 * Maps one record of the synchronizationtable table onto BusinessData, with sourceobjectname as
 * its primary field. Typed properties read and write the base's per-field storage by lowercase
 * column name. Guid references and statusid each pair a raw value with a display-name property,
 * and statusid also has a read-only picklist code. The two DateTime columns, downloadlastsyncdate
 * and statusdate, get helpers that pass an IUserSetting to the base for local and formatted
 * values. Queries are built from the table and key constants and the 29-name list in
 * GetFieldNames, so a new column must be added there as well as to the properties and Fields.
 */
using System;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Every typed property is marked IgnoreDataMember, so none adds its own data member; the
    /// contract for the values is left to BusinessData.
    /// </summary>
    [DataContract()]
    public class ApplicationDataSyncTableMap : BusinessData
    {
        #region constant
        /// <summary>
        /// This is repeated as a literal in the constructor. The two must stay equal, since the
        /// queries use the constant and the record uses the literal.
        /// </summary>
        public const string DatabaseTableName = "synchronizationtable";
        /// <summary>
        /// Key column for the equality condition in RetriveByIdQuery and the PrimaryKeyName of both
        /// query builders.
        /// </summary>
        public const string DatabasePrimaryKeyName = "synchronizationtableid";
        /// <summary>
        /// Unlike the other entities in this namespace, the primary field here is sourceobjectname
        /// rather than name; the column list has no name entry.
        /// </summary>
        public const string PrimaryFieldName = "sourceobjectname";

        /// <summary>
        /// Return array of field name belongs this business data
        /// </summary>
        /// <returns>string[]</returns>
        public static string[] GetFieldNames()
        {
            // A new 29-element array is returned on each call. Six names have no typed property
            // but are still selected: createdby, createdon, modifiedby, modifiedon, validforexport
            // and the synchronizationtableid key.
            return new[]{
                "code",
                "comments",
                "continueonerror",
                "createdby",
                "createdon",
                "description",
                "downloadhandlerid",
                "downloadlastsyncdate",
                "executeinparallel",
                "haserrors",
                "hasidentityfield",
                "inactive",
                "label",
                "modifiedby",
                "modifiedon",
                "postexecutiondownloadhandlerid",
                "preexecutiondownloadhandlerid",
                "processorder",
                "sourceobjectname",
                "sourceobjectprimarykey",
                "statusbyid",
                "statusdate",
                "statusid",
                "synchronizationgroupid",
                "synchronizationtableid",
                "targetbusinessobjectname",
                "targetobjectprimarykey",
                "validforexport",
                "validforlookupmap"
            };
        }
        #endregion

        #region constructor
        /// <summary>
        /// Application Data Sync Table Map
        /// </summary>
        public ApplicationDataSyncTableMap()
            : base("synchronizationtable", "synchronizationtableid")
        {
        }
        #endregion

        #region property
        /// <summary>
        /// Field [code]
        /// </summary>
        [IgnoreDataMember()]
        public string Code
        {
            // String columns are read with GetFieldValue<string> and written through the indexer
            // under the same name. That name must also appear in GetFieldNames, because the
            // queries built here list only those columns.
            get { return this.GetFieldValue<string>("code"); }
            set { this["code"] = value; }
        }
        /// <summary>
        /// Field [comments]
        /// </summary>
        [IgnoreDataMember()]
        public string Comments
        {
            get { return this.GetFieldValue<string>("comments"); }
            set { this["comments"] = value; }
        }
        /// <summary>
        /// Field [continueonerror]
        /// </summary>
        [IgnoreDataMember()]
        public System.Boolean? ContinueonError
        {
            // This is a nullable bool, so a record can hold no value as well as true or false.
            // Check for null before treating a missing value as false.
            get { return this.GetFieldValue<System.Boolean?>("continueonerror"); }
            set { this["continueonerror"] = value; }
        }
        /// <summary>
        /// Field [description]
        /// </summary>
        [IgnoreDataMember()]
        public string Description
        {
            get { return this.GetFieldValue<string>("description"); }
            set { this["description"] = value; }
        }
        /// <summary>
        /// Field [downloadhandlerid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Guid? DownloadHandlerId
        {
            // Raw Guid of the downloadhandlerid reference; its display name is kept separately in
            // DownloadHandlerIdName.
            get { return this.GetGuidValue("downloadhandlerid"); }
            set { this["downloadhandlerid"] = value; }
        }
        /// <summary>
        /// Field [downloadlastsyncdate]
        /// </summary>
        [IgnoreDataMember()]
        public System.DateTime? DownloadLastSyncDate
        {
            // Returns the stored value as the base holds it. Use GetLocalDownloadLastSyncDate or
            // its formatted variant for a value adjusted through an IUserSetting.
            get { return this.GetFieldValue<System.DateTime?>("downloadlastsyncdate"); }
            set { this["downloadlastsyncdate"] = value; }
        }
        /// <summary>
        /// Field [executeinparallel]
        /// </summary>
        [IgnoreDataMember()]
        public System.Boolean? ExecuteInParallel
        {
            // ExecuteInParallel, HasErrors and HasIdentityField follow the same nullable-bool
            // pattern as ContinueonError.
            get { return this.GetFieldValue<System.Boolean?>("executeinparallel"); }
            set { this["executeinparallel"] = value; }
        }
        /// <summary>
        /// Field [haserrors]
        /// </summary>
        [IgnoreDataMember()]
        public System.Boolean? HasErrors
        {
            get { return this.GetFieldValue<System.Boolean?>("haserrors"); }
            set { this["haserrors"] = value; }
        }
        /// <summary>
        /// Field [hasidentityfield]
        /// </summary>
        [IgnoreDataMember()]
        public System.Boolean? HasIdentityField
        {
            get { return this.GetFieldValue<System.Boolean?>("hasidentityfield"); }
            set { this["hasidentityfield"] = value; }
        }
        /// <summary>
        /// Field [inactive]
        /// </summary>
        [IgnoreDataMember()]
        public System.Boolean? Inactive
        {
            get { return this.GetFieldValue<System.Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary>
        /// Field [label]
        /// </summary>
        [IgnoreDataMember()]
        public string Label
        {
            get { return this.GetFieldValue<string>("label"); }
            set { this["label"] = value; }
        }
        /// <summary>
        /// Field [postexecutiondownloadhandlerid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Guid? PostExecutionDownloadHandlerId
        {
            // The post- and pre-execution handler references each pair a Guid here with a
            // display-name property further down, accessed under the same column name.
            get { return this.GetGuidValue("postexecutiondownloadhandlerid"); }
            set { this["postexecutiondownloadhandlerid"] = value; }
        }
        /// <summary>
        /// Field [preexecutiondownloadhandlerid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Guid? PreExecutionDownloadHandlerId
        {
            get { return this.GetGuidValue("preexecutiondownloadhandlerid"); }
            set { this["preexecutiondownloadhandlerid"] = value; }
        }
        /// <summary>
        /// Field [processorder]
        /// </summary>
        [IgnoreDataMember()]
        public System.Decimal? ProcessOrder
        {
            // Typed decimal, so fractional ordering values are representable.
            get { return this.GetFieldValue<System.Decimal?>("processorder"); }
            set { this["processorder"] = value; }
        }
        /// <summary>
        /// Field [sourceobjectname]
        /// </summary>
        [IgnoreDataMember()]
        public string SourceObjectName
        {
            // Backs PrimaryFieldName and is read with GetFieldValue<System.String>, the same type
            // the other text columns use.
            get { return this.GetFieldValue<System.String>("sourceobjectname"); }
            set { this["sourceobjectname"] = value; }
        }
        /// <summary>
        /// Field [sourceobjectprimarykey]
        /// </summary>
        [IgnoreDataMember()]
        public string SourceObjectPrimaryKey
        {
            // The source and target key columns are typed string rather than Guid.
            get { return this.GetFieldValue<string>("sourceobjectprimarykey"); }
            set { this["sourceobjectprimarykey"] = value; }
        }
        /// <summary>
        /// Field [statusbyid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Guid? StatusById
        {
            // statusbyid is a Guid reference with StatusByIdName for its display name. statusid
            // below is instead an Int32 with both a name and a picklist code.
            get { return this.GetGuidValue("statusbyid"); }
            set { this["statusbyid"] = value; }
        }
        /// <summary>
        /// Field [statusdate]
        /// </summary>
        [IgnoreDataMember()]
        public System.DateTime? StatusDate
        {
            // Raw value of statusdate. GetLocalStatusDate and GetFormattedLocalStatusDate return
            // it adjusted through an IUserSetting.
            get { return this.GetFieldValue<System.DateTime?>("statusdate"); }
            set { this["statusdate"] = value; }
        }
        /// <summary>
        /// Field [statusid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Int32? StatusId
        {
            get { return this.GetFieldValue<System.Int32?>("statusid"); }
            set { this["statusid"] = value; }
        }
        /// <summary>
        /// Field [synchronizationgroupid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Guid? SynchronizationGroupId
        {
            // Guid reference whose display name is held in SynchronizationGroupIdName.
            get { return this.GetGuidValue("synchronizationgroupid"); }
            set { this["synchronizationgroupid"] = value; }
        }
        /// <summary>
        /// Field [targetbusinessobjectname]
        /// </summary>
        [IgnoreDataMember()]
        public string TargetBusinessObjectName
        {
            // The target names are plain strings with no reference display name or picklist code.
            get { return this.GetFieldValue<string>("targetbusinessobjectname"); }
            set { this["targetbusinessobjectname"] = value; }
        }
        /// <summary>
        /// Field [targetobjectprimarykey]
        /// </summary>
        [IgnoreDataMember()]
        public string TargetObjectPrimaryKey
        {
            get { return this.GetFieldValue<string>("targetobjectprimarykey"); }
            set { this["targetobjectprimarykey"] = value; }
        }
        /// <summary>
        /// Field [validforlookupmap]
        /// </summary>
        [IgnoreDataMember()]
        public System.Boolean? ValidForLookupMap
        {
            // validforlookupmap is the only validfor column with a property; validforexport is
            // selected but not exposed.
            get { return this.GetFieldValue<System.Boolean?>("validforlookupmap"); }
            set { this["validforlookupmap"] = value; }
        }

        /// <summary>
        /// Reference display name for field [downloadhandlerid]
        /// </summary>
        [IgnoreDataMember()]
        public string DownloadHandlerIdName
        {
            // Display-name properties go through the base's reference-name accessors with the
            // column name, so they are kept apart from the raw values read by GetGuidValue.
            get { return this.GetReferenceFieldValueName("downloadhandlerid"); }
            set { this.SetReferenceFieldValueName("downloadhandlerid", value); }
        }
        /// <summary>
        /// Reference display name for field [postexecutiondownloadhandlerid]
        /// </summary>
        [IgnoreDataMember()]
        public string PostExecutionDownloadHandlerIdName
        {
            get { return this.GetReferenceFieldValueName("postexecutiondownloadhandlerid"); }
            set { this.SetReferenceFieldValueName("postexecutiondownloadhandlerid", value); }
        }
        /// <summary>
        /// Reference display name for field [preexecutiondownloadhandlerid]
        /// </summary>
        [IgnoreDataMember()]
        public string PreExecutionDownloadHandlerIdName
        {
            get { return this.GetReferenceFieldValueName("preexecutiondownloadhandlerid"); }
            set { this.SetReferenceFieldValueName("preexecutiondownloadhandlerid", value); }
        }
        /// <summary>
        /// Reference display name for field [statusbyid]
        /// </summary>
        [IgnoreDataMember()]
        public string StatusByIdName
        {
            get { return this.GetReferenceFieldValueName("statusbyid"); }
            set { this.SetReferenceFieldValueName("statusbyid", value); }
        }
        /// <summary>
        /// Reference display name for field [statusid]
        /// </summary>
        [IgnoreDataMember()]
        public string StatusIdName
        {
            get { return this.GetReferenceFieldValueName("statusid"); }
            set { this.SetReferenceFieldValueName("statusid", value); }
        }
        /// <summary>
        /// Picklist code for field [statusid]
        /// </summary>
        [IgnoreDataMember()]
        public string StatusIdCode
        {
            // Has no setter, so the statusid code can only be read through GetPickListCode.
            get { return this.GetPickListCode("statusid"); }
        }
        /// <summary>
        /// Reference display name for field [synchronizationgroupid]
        /// </summary>
        [IgnoreDataMember()]
        public string SynchronizationGroupIdName
        {
            // Same reference-name pattern, applied to synchronizationgroupid.
            get { return this.GetReferenceFieldValueName("synchronizationgroupid"); }
            set { this.SetReferenceFieldValueName("synchronizationgroupid", value); }
        }
        #endregion

        #region method
        /// <summary>
        /// Return DateTime field [downloadlastsyncdate] local value via IUserSetting
        /// </summary>
        /// <param name="userSetting">User setting information</param>
        /// <returns>System.DateTime</returns>
        public DateTime? GetLocalDownloadLastSyncDate(IUserSetting userSetting)
        {
            // Delegates to the base with the column name and user setting. The return type is
            // nullable, matching the DownloadLastSyncDate property.
            return GetLocalDateTimeValue("downloadlastsyncdate", userSetting);
        }
        /// <summary>
        /// Return string of formatted data field [downloadlastsyncdate] local value via IUserSetting
        /// </summary>
        /// <param name="userSetting">User setting information</param>
        /// <returns>string</returns>
        public string GetFormattedLocalDownloadLastSyncDate(IUserSetting userSetting)
        {
            // Returns the string form of the same column, produced by the base formatter from the
            // same IUserSetting.
            return GetFormattedLocalDateTimeValue("downloadlastsyncdate", userSetting);
        }
        /// <summary>
        /// Return DateTime field [statusdate] local value via IUserSetting
        /// </summary>
        /// <param name="userSetting">User setting information</param>
        /// <returns>System.DateTime</returns>
        public DateTime? GetLocalStatusDate(IUserSetting userSetting)
        {
            // Same pattern as the download date helpers, applied to statusdate.
            return GetLocalDateTimeValue("statusdate", userSetting);
        }
        /// <summary>
        /// Return string of formatted data field [statusdate] local value via IUserSetting
        /// </summary>
        /// <param name="userSetting">User setting information</param>
        /// <returns>string</returns>
        public string GetFormattedLocalStatusDate(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("statusdate", userSetting);
        }
        /// <summary>
        /// A static builder that needs no instance: it builds a one-record query over the given
        /// columns and copies includeDisplayNameData onto the query. For example, passing
        /// Fields.SourceObjectName and Fields.StatusId builds a query that lists just those two
        /// columns.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // Added once the initializer has assigned the And filter. For id X, the query is
            // narrowed to synchronizationtableid equal to X.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Create base's query for relation method RetriveById() (override method)
        /// </summary>
        /// <param name="id">Target primary key field value</param>
        /// <returns>Sdk.Query.DataQuery</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // includeFormattedData becomes IncludeDisplayNameData, and all 29 names from
            // GetFieldNames are passed as the column list.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// Create base's query for relation method RetriveMultiple() (override method)
        /// </summary>
        /// <returns>Sdk.Query.DataQuery</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // Only the column list and key name are set. With no filter and no condition, the
            // query is not restricted to one record, and the display-name flag keeps DataQuery's
            // default.
            var query = new DataQuery(DatabaseTableName, GetFieldNames())
            { PrimaryKeyName = DatabasePrimaryKeyName };
            return query;
        }
        #endregion

        #region field-list
        /// <summary>
        /// Holds 23 names, one per typed field. The six untyped columns in GetFieldNames are left
        /// out, so code that needs them must use the literal names.
        /// </summary>
        public static class Fields
        {
            public static readonly string Code = "code";
            public static readonly string Comments = "comments";
            public static readonly string ContinueonError = "continueonerror";
            public static readonly string Description = "description";
            public static readonly string DownloadHandlerId = "downloadhandlerid";
            public static readonly string DownloadLastSyncDate = "downloadlastsyncdate";
            public static readonly string ExecuteInParallel = "executeinparallel";
            public static readonly string HasErrors = "haserrors";
            public static readonly string HasIdentityField = "hasidentityfield";
            public static readonly string Inactive = "inactive";
            public static readonly string Label = "label";
            public static readonly string PostExecutionDownloadHandlerId = "postexecutiondownloadhandlerid";
            public static readonly string PreExecutionDownloadHandlerId = "preexecutiondownloadhandlerid";
            public static readonly string ProcessOrder = "processorder";
            public static readonly string SourceObjectName = "sourceobjectname";
            public static readonly string SourceObjectPrimaryKey = "sourceobjectprimarykey";
            public static readonly string StatusById = "statusbyid";
            public static readonly string StatusDate = "statusdate";
            public static readonly string StatusId = "statusid";
            public static readonly string SynchronizationGroupId = "synchronizationgroupid";
            public static readonly string TargetBusinessObjectName = "targetbusinessobjectname";
            public static readonly string TargetObjectPrimaryKey = "targetobjectprimarykey";
            public static readonly string ValidForLookupMap = "validforlookupmap";
        }
        #endregion
    }
}
