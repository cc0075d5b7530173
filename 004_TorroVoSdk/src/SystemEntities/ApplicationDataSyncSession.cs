/*
 * Represents one synchronizationsession row as a BusinessData record with a name, a free-text
 * session log, start and completion times and a Guid link under applicationdatasyncid. Typed
 * properties read and write the base's column storage by lowercase key. The two time columns also
 * get paired local and formatted readers that pass an IUserSetting to the base. The query builders
 * combine GetFieldNames with the table and key constants to select one row by id or to request all
 * columns with no filter.
 */
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApplicationDataSyncSession : BusinessData
    {
        public const string DatabaseTableName = "synchronizationsession";
        public const string DatabasePrimaryKeyName = "synchronizationsessionid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Twelve columns: the primary key, the audit columns and validforexport appear here
        /// without typed properties. Because this method hides the base's, only calls bound to this
        /// class get this list.
        /// </summary>
        public new static string[] GetFieldNames()
        {
            return new string[] {
                    "applicationdatasyncid",
                    "createdby",
                    "createdon",
                    "inactive",
                    "modifiedby",
                    "modifiedon",
                    "name",
                    "sessionlog",
                    "synccompletetime",
                    "synchronizationsessionid",
                    "syncstarttime",
                    "validforexport"
            };
        }

        public ApplicationDataSyncSession() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [IgnoreDataMember]
        public Guid? ApplicationDataSyncId { get { return GetGuidValue("applicationdatasyncid"); } set { this["applicationdatasyncid"] = value; } }
        [IgnoreDataMember]
        public bool? Inactive { get { return GetFieldValue<bool?>("inactive"); } set { this["inactive"] = value; } }
        [IgnoreDataMember]
        public string Name { get { return GetFieldValue<string>("name"); } set { this["name"] = value; } }
        /// <summary>
        /// Held as a single string column, so each set stores the whole new text under sessionlog;
        /// nothing in this class appends to it.
        /// </summary>
        [IgnoreDataMember]
        public string SessionLog { get { return GetFieldValue<string>("sessionlog"); } set { this["sessionlog"] = value; } }
        /// <summary>
        /// Both times are returned as stored; only the GetLocal and GetFormattedLocal methods below
        /// apply a user's settings. Nothing here checks that completion follows start.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? SyncCompleteTime { get { return GetFieldValue<DateTime?>("synccompletetime"); } set { this["synccompletetime"] = value; } }
        [IgnoreDataMember]
        public DateTime? SyncStartTime { get { return GetFieldValue<DateTime?>("syncstarttime"); } set { this["syncstarttime"] = value; } }
        public static class Fields
        {
            public static readonly string ApplicationDataSyncId = "applicationdatasyncid";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string SessionLog = "sessionlog";
            public static readonly string SyncCompleteTime = "synccompletetime";
            public static readonly string SyncStartTime = "syncstarttime";
        }

        [IgnoreDataMember]
        public string ApplicationDataSyncIdName { get { return GetReferenceFieldValueName("applicationdatasyncid"); } set { SetReferenceFieldValueName("applicationdatasyncid", value); } }

        /// <summary>
        /// The local and formatted readers for synccompletetime both call the base with the same
        /// column and settings, differing only in returning a DateTime or a string.
        /// </summary>
        public DateTime? GetLocalSyncCompleteTime(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("synccompletetime", userSetting);
        }

        public string GetFormattedLocalSyncCompleteTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("synccompletetime", userSetting);
        }

        /// <summary>
        /// The same pair of readers for syncstarttime. Keep this column key in step with
        /// SyncStartTime and GetFieldNames, or these will read a column the queries never fetch.
        /// </summary>
        public DateTime? GetLocalSyncStartTime(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("syncstarttime", userSetting);
        }

        public string GetFormattedLocalSyncStartTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("syncstarttime", userSetting);
        }

        /// <summary>
        /// Selects the session whose synchronizationsessionid equals id under an And filter and
        /// fetches only the listed columns; for example, passing Fields.SyncStartTime and
        /// Fields.SyncCompleteTime requests just the two times.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery query = new DataQuery(DatabaseTableName, fields) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(Enums.LogicalOperator.And), IncludeDisplayNameData = includeDisplayNameData };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Leaves Filter and IncludeDisplayNameData unset and asks for all twelve columns,
        /// sessionlog included.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
    }
}
