/*
 * Represents one row of the synchronizationtablesession table as a BusinessData record. Each typed
 * property reads its column through the base getters and writes it through the indexer, keyed by
 * the same lowercase column names that Fields and GetFieldNames list. The class keeps no values in
 * fields of its own, which is why the properties are marked IgnoreDataMember and a record's data
 * lives only in the base storage. Reference properties expose display names and a pick-list code
 * for the linked id columns. The Local methods convert the two download times using a user's
 * settings. The static and override query builders select the listed columns, either for one
 * primary key or for every row.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// ApplicationDataSyncTableSession definition and record interface
    /// </summary>
    [DataContract]
    public class ApplicationDataSyncTableSession : BusinessData
    {
        /// <summary>
        /// Passed to the base constructor and used as the table of every DataQuery this class
        /// builds; the string does not follow the class name, so it has to be taken from here.
        /// </summary>
        public const string DatabaseTableName = "synchronizationtablesession";
        /// <summary>
        /// Primary key column, used both as each query's PrimaryKeyName and as the column of the
        /// equality condition in RetriveByIdQuery.
        /// </summary>
        public const string DatabasePrimaryKeyName = "synchronizationtablesessionid";
        /// <summary>
        /// Names the record's primary field column; it holds the same string as Fields.name.
        /// </summary>
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Constants for the entity's own columns only; audit columns, validforexport and the
        /// primary key appear just in GetFieldNames. The property accessors repeat these strings as
        /// literals, so renaming a column means editing both places.
        /// </summary>
        public static class Fields
        {
            public static readonly string CountSql = "countsql";
            public static readonly string DownloadSyncCompleteTime = "downloadsynccompletetime";
            public static readonly string DownloadSyncStartTime = "downloadsyncstarttime";
            public static readonly string Duration = "duration";
            public static readonly string Inactive = "inactive";
            /// <summary>
            /// The lowercase member name mirrors the column and the name property below; keep it as
            /// is, since callers reference it by this spelling.
            /// </summary>
            public static readonly string name = "name";
            public static readonly string RecordsSynced = "recordssynced";
            public static readonly string SourceRecordsCount = "sourcerecordscount";
            public static readonly string StatusId = "statusid";
            public static readonly string SynchronizationGroupId = "synchronizationgroupid";
            public static readonly string SynchronizationSessionId = "synchronizationsessionid";
            public static readonly string SynchronizationTableId = "synchronizationtableid";
            public static readonly string TableSessionLog = "tablesessionlog";
            public static readonly string TargetRecordsCount = "targetrecordscount";
            public static readonly string TSql = "tsql";
        }

        /// <summary>
        /// GetAllFieldName
        /// </summary>
        /// <returns></returns>
        public static string[] GetFieldNames()
        {
            // Builds a new array on each call, so a caller may alter the result without affecting
            // anyone else. It is the entity columns plus createdby, createdon, modifiedby,
            // modifiedon, validforexport and the primary key, in alphabetical order, and both
            // query builders request exactly this list.
            return new string[] {
                "countsql",
                "createdby",
                "createdon",
                "downloadsynccompletetime",
                "downloadsyncstarttime",
                "duration",
                "inactive",
                "modifiedby",
                "modifiedon",
                "name",
                "recordssynced",
                "sourcerecordscount",
                "statusid",
                "synchronizationgroupid",
                "synchronizationsessionid",
                "synchronizationtableid",
                "synchronizationtablesessionid",
                "tablesessionlog",
                "targetrecordscount",
                "tsql",
                "validforexport"
              };
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ApplicationDataSyncTableSession() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        ///  <summary>
        /// Gets or sets CountSql
        /// </summary>
        [IgnoreDataMember]
        public string CountSql
        {
            // Every getter reads through a typed base helper and every setter writes through the
            // indexer under the same key; the two keys must match each other and GetFieldNames, or
            // a value set here would not be the one read back or queried.
            get
            {
                return GetFieldValue<string>("countsql");
            }
            set
            {
                this["countsql"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets DownloadSyncCompleteTime
        /// </summary>
        [IgnoreDataMember]
        public DateTime? DownloadSyncCompleteTime
        {
            get
            {
                // Typed DateTime? so the property can hold null; GetLocalDownloadSyncCompleteTime
                // offers the same column converted with a user's settings.
                return GetFieldValue<DateTime?>("downloadsynccompletetime");
            }
            set
            {
                this["downloadsynccompletetime"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets DownloadSyncStartTime
        /// </summary>
        [IgnoreDataMember]
        public DateTime? DownloadSyncStartTime
        {
            get
            {
                return GetFieldValue<DateTime?>("downloadsyncstarttime");
            }
            set
            {
                this["downloadsyncstarttime"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets Duration
        /// </summary>
        [IgnoreDataMember]
        public string Duration
        {
            get
            {
                // Duration is kept as text, not a number or TimeSpan, so any arithmetic on it
                // requires the caller to parse it first.
                return GetFieldValue<string>("duration");
            }
            set
            {
                this["duration"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets Inactive
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get
            {
                return GetFieldValue<bool?>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets name
        /// </summary>
        [IgnoreDataMember]
        public string name
        {
            get
            {
                return GetFieldValue<string>("name");
            }
            set
            {
                this["name"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets RecordsSynced
        /// </summary>
        [IgnoreDataMember]
        public int? RecordsSynced
        {
            get
            {
                // RecordsSynced, SourceRecordsCount and TargetRecordsCount are independent int?
                // columns; nothing in this class derives one from another or checks them against
                // each other.
                return GetFieldValue<int?>("recordssynced");
            }
            set
            {
                this["recordssynced"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets SourceRecordsCount
        /// </summary>
        [IgnoreDataMember]
        public int? SourceRecordsCount
        {
            get
            {
                return GetFieldValue<int?>("sourcerecordscount");
            }
            set
            {
                this["sourcerecordscount"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets StatusId
        /// </summary>
        [IgnoreDataMember]
        public int? StatusId
        {
            get
            {
                // Raw int? value of statusid; StatusIdName and StatusIdCode below read the display
                // name and pick-list code for this same column.
                return GetFieldValue<int?>("statusid");
            }
            set
            {
                this["statusid"] = value;
            }
        }

        ///  <summary>
        /// Gets or sets SynchronizationGroupId
        /// </summary>
        [IgnoreDataMember]
        public Guid? SynchronizationGroupId
        {
            get
            {
                // Guid columns are read with GetGuidValue instead of GetFieldValue, while the
                // setter still stores the plain Guid? through the indexer.
                return GetGuidValue("synchronizationgroupid");
            }
            set
            {
                this["synchronizationgroupid"] = value;
            }
        }

        ///  <summary>
        /// Gets or sets SynchronizationSessionId
        /// </summary>
        [IgnoreDataMember]
        public Guid? SynchronizationSessionId
        {
            get
            {
                return GetGuidValue("synchronizationsessionid");
            }
            set
            {
                this["synchronizationsessionid"] = value;
            }
        }

        ///  <summary>
        /// Gets or sets SynchronizationTableId
        /// </summary>
        [IgnoreDataMember]
        public Guid? SynchronizationTableId
        {
            get
            {
                return GetGuidValue("synchronizationtableid");
            }
            set
            {
                this["synchronizationtableid"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets TableSessionLog
        /// </summary>
        [IgnoreDataMember]
        public string TableSessionLog
        {
            get
            {
                return GetFieldValue<string>("tablesessionlog");
            }
            set
            {
                this["tablesessionlog"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets TargetRecordsCount
        /// </summary>
        [IgnoreDataMember]
        public int? TargetRecordsCount
        {
            get
            {
                return GetFieldValue<int?>("targetrecordscount");
            }
            set
            {
                this["targetrecordscount"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets TSql
        /// </summary>
        [IgnoreDataMember]
        public string TSql
        {
            get
            {
                // TSql and CountSql hold SQL text as ordinary strings; this class only stores them
                // and never runs them.
                return GetFieldValue<string>("tsql");
            }
            set
            {
                this["tsql"] = value;
            }
        }

        #region Reference Properties
        /// <summary>
        /// The name is read and written through the reference helpers keyed by the id column, not
        /// through the indexer that StatusId uses.
        /// </summary>
        [IgnoreDataMember]
        public string StatusIdName
        {
            get
            {
                return GetReferenceFieldValueName("statusid");
            }
            set
            {
                SetReferenceFieldValueName("statusid", value);
            }
        }
        [IgnoreDataMember]
        public string StatusIdCode
        {
            // Read-only: returns the pick-list code kept for statusid and offers no setter.
            get
            {
                return GetPickListCode("statusid");
            }
        }
        [IgnoreDataMember]
        public string SynchronizationGroupIdName
        {
            get
            {
                return GetReferenceFieldValueName("synchronizationgroupid");
            }
            set
            {
                SetReferenceFieldValueName("synchronizationgroupid", value);
            }
        }
        [IgnoreDataMember]
        public string SynchronizationSessionIdName
        {
            get
            {
                return GetReferenceFieldValueName("synchronizationsessionid");
            }
            set
            {
                SetReferenceFieldValueName("synchronizationsessionid", value);
            }
        }
        [IgnoreDataMember]
        public string SynchronizationTableIdName
        {
            get
            {
                return GetReferenceFieldValueName("synchronizationtableid");
            }
            set
            {
                SetReferenceFieldValueName("synchronizationtableid", value);
            }
        }
        #endregion

        #region Local Datetime Methods
        /// <summary>
        /// GetLocalDownloadSyncStartTime
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public DateTime? GetLocalDownloadSyncStartTime(IUserSetting userSetting)
        {
            // Passes the column name and the user's settings to the base helper; the Formatted
            // variant takes the same inputs and returns text instead of a DateTime?.
            return GetLocalDateTimeValue("downloadsyncstarttime", userSetting);
        }
        /// <summary>
        /// GetFormattedLocalDownloadSyncStartTime
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public string GetFormattedLocalDownloadSyncStartTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("downloadsyncstarttime", userSetting);
        }

        /// <summary>
        /// GetLocalDownloadSyncCompleteTime
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public DateTime? GetLocalDownloadSyncCompleteTime(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("downloadsynccompletetime", userSetting);
        }
        /// <summary>
        /// GetFormattedLocalDownloadSyncCompleteTime
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public string GetFormattedLocalDownloadSyncCompleteTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("downloadsynccompletetime", userSetting);
        }
        #endregion

        /// <summary>
        /// RetriveByIdQuery
        /// </summary>
        /// <param name="id"></param>
        /// <param name="includeDisplayNameData"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The object initializer sets the AND filter before AddThisTableCondition runs. The
            // caller picks the columns, so RetriveByIdQuery(id, false, "name", "statusid") asks
            // only for those two columns of the row whose synchronizationtablesessionid equals id.
            DataQuery query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // Equality on the primary key narrows the query to the single row carrying that id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equals, id);
            return query;
        }

        /// <summary>
        /// Define query to retrieve by identifier.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="includeFormattedData"></param>
        /// <returns></returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Instance override: requests every column from GetFieldNames and hands
            // includeFormattedData on as the display-name flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        ///  Define query to retrieve multiple
        /// </summary>
        /// <returns></returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // Sets no filter, so the query covers all rows of the table with the full column list.
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
    }
}
