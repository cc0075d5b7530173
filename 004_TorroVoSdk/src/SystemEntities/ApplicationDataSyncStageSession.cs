using System;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Typed record for the synchronizationstagesession table, one row per run of a stage. The
    /// start and complete times also have helpers that convert them to the user's local time.
    /// </summary>
    [DataContract()]
    public class ApplicationDataSyncStageSession : BusinessData
    {
        #region constant
        /// <summary>
        /// This name differs from the class name; queries use this constant.
        /// </summary>
        public const string DatabaseTableName = "synchronizationstagesession";
        public const string DatabasePrimaryKeyName = "synchronizationstagesessionid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Return array of field name belongs this business data
        /// </summary>
        /// <returns>string[]</returns>
        public static string[] GetFieldNames()
        {
            // Includes tsql and stagesessionlog, which can be large text columns. Every
            // RetriveMultipleQuery loads them for every row.
            return new[]{
                "createdby",
                "createdon",
                "duration",
                "inactive",
                "modifiedby",
                "modifiedon",
                "name",
                "stagesessionlog",
                "statusid",
                "synccompletetime",
                "synchronizationsessionid",
                "synchronizationstageid",
                "synchronizationstagesessionid",
                "synchronizationstagetypeid",
                "syncstarttime",
                "tsql",
                "validforexport"
            };
        }
        #endregion

        #region constructor
        /// <summary>
        /// Application Data Sync Stage Session
        /// </summary>
        public ApplicationDataSyncStageSession()
            : base("synchronizationstagesession", "synchronizationstagesessionid")
        {
        }
        #endregion

        #region property
        /// <summary>
        /// Field [duration]
        /// </summary>
        [IgnoreDataMember()]
        public string Duration
        {
            // Duration is kept as a string, not a TimeSpan, so it cannot be used in arithmetic
            // without parsing. It is not derived from the start and complete times here.
            get { return this.GetFieldValue<string>("duration"); }
            set { this["duration"] = value; }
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
        /// Field [name]
        /// </summary>
        [IgnoreDataMember()]
        public string name
        {
            // The property is lower-case name, unlike Name on the other records. Code written
            // generically against Name will not find it here.
            get { return this.GetFieldValue<System.String>("name"); }
            set { this["name"] = value; }
        }
        /// <summary>
        /// Field [stagesessionlog]
        /// </summary>
        [IgnoreDataMember()]
        public string StageSessionLog
        {
            get { return this.GetFieldValue<string>("stagesessionlog"); }
            set { this["stagesessionlog"] = value; }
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
        /// Field [synccompletetime]
        /// </summary>
        [IgnoreDataMember()]
        public System.DateTime? SyncCompleteTime
        {
            // The raw stored value, with no time-zone change. Use GetLocalSyncCompleteTime when
            // showing it to a user.
            get { return this.GetFieldValue<System.DateTime?>("synccompletetime"); }
            set { this["synccompletetime"] = value; }
        }
        /// <summary>
        /// Field [synchronizationsessionid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Guid? SynchronizationSessionId
        {
            get { return this.GetGuidValue("synchronizationsessionid"); }
            set { this["synchronizationsessionid"] = value; }
        }
        /// <summary>
        /// Field [synchronizationstageid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Guid? SynchronizationStageId
        {
            get { return this.GetGuidValue("synchronizationstageid"); }
            set { this["synchronizationstageid"] = value; }
        }
        /// <summary>
        /// Field [synchronizationstagetypeid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Int32? SynchronizationStageTypeId
        {
            // A picklist integer. Its display name and code come from the Name and Code properties
            // below.
            get { return this.GetFieldValue<System.Int32?>("synchronizationstagetypeid"); }
            set { this["synchronizationstagetypeid"] = value; }
        }
        /// <summary>
        /// Field [syncstarttime]
        /// </summary>
        [IgnoreDataMember()]
        public System.DateTime? SyncStartTime
        {
            // The raw stored value. It is converted to local time only by GetLocalSyncStartTime.
            get { return this.GetFieldValue<System.DateTime?>("syncstarttime"); }
            set { this["syncstarttime"] = value; }
        }
        /// <summary>
        /// Field [tsql]
        /// </summary>
        [IgnoreDataMember()]
        public string TSql
        {
            get { return this.GetFieldValue<string>("tsql"); }
            set { this["tsql"] = value; }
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
            // Read-only code for the stored status picklist value, with no setter.
            get { return this.GetPickListCode("statusid"); }
        }
        /// <summary>
        /// Reference display name for field [synchronizationsessionid]
        /// </summary>
        [IgnoreDataMember()]
        public string SynchronizationSessionIdName
        {
            get { return this.GetReferenceFieldValueName("synchronizationsessionid"); }
            set { this.SetReferenceFieldValueName("synchronizationsessionid", value); }
        }
        /// <summary>
        /// Reference display name for field [synchronizationstageid]
        /// </summary>
        [IgnoreDataMember()]
        public string SynchronizationStageIdName
        {
            get { return this.GetReferenceFieldValueName("synchronizationstageid"); }
            set { this.SetReferenceFieldValueName("synchronizationstageid", value); }
        }
        /// <summary>
        /// Reference display name for field [synchronizationstagetypeid]
        /// </summary>
        [IgnoreDataMember()]
        public string SynchronizationStageTypeIdName
        {
            get { return this.GetReferenceFieldValueName("synchronizationstagetypeid"); }
            set { this.SetReferenceFieldValueName("synchronizationstagetypeid", value); }
        }
        /// <summary>
        /// Picklist code for field [synchronizationstagetypeid]
        /// </summary>
        [IgnoreDataMember()]
        public string SynchronizationStageTypeIdCode
        {
            // Read-only and derived from the picklist value, so it cannot be set on its own.
            get { return this.GetPickListCode("synchronizationstagetypeid"); }
        }
        #endregion

        #region method
        /// <summary>
        /// Return DateTime field [synccompletetime] local value via IUserSetting
        /// </summary>
        /// <param name="userSetting">User setting information</param>
        /// <returns>System.DateTime</returns>
        public DateTime? GetLocalSyncCompleteTime(IUserSetting userSetting)
        {
            // Converts using the time settings in userSetting. A null field gives a null result,
            // as the nullable return type allows.
            return GetLocalDateTimeValue("synccompletetime", userSetting);
        }
        /// <summary>
        /// Return string of formatted data field [synccompletetime] local value via IUserSetting
        /// </summary>
        /// <param name="userSetting">User setting information</param>
        /// <returns>string</returns>
        public string GetFormattedLocalSyncCompleteTime(IUserSetting userSetting)
        {
            // Returns text formatted to the user's settings, for display only. Do not parse it
            // back into a date.
            return GetFormattedLocalDateTimeValue("synccompletetime", userSetting);
        }
        /// <summary>
        /// Return DateTime field [syncstarttime] local value via IUserSetting
        /// </summary>
        /// <param name="userSetting">User setting information</param>
        /// <returns>System.DateTime</returns>
        public DateTime? GetLocalSyncStartTime(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("syncstarttime", userSetting);
        }
        /// <summary>
        /// Return string of formatted data field [syncstarttime] local value via IUserSetting
        /// </summary>
        /// <param name="userSetting">User setting information</param>
        /// <returns>string</returns>
        public string GetFormattedLocalSyncStartTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("syncstarttime", userSetting);
        }
        /// <summary>
        /// Loads one session by primary key. Pass fields to leave out the large tsql and log
        /// columns when they are not needed.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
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
            // Asks for all fields, including tsql and stagesessionlog.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// Create base's query for relation method RetriveMultiple() (override method)
        /// </summary>
        /// <returns>Sdk.Query.DataQuery</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // Has no filter or limit, so it returns every session row, with its log and tsql text.
            var query = new DataQuery(DatabaseTableName, GetFieldNames())
            { PrimaryKeyName = DatabasePrimaryKeyName };
            return query;
        }
        #endregion

        #region field-list
        /// <summary>
        /// Note that the member is named lower-case name, matching the property, not Name.
        /// </summary>
        public static class Fields
        {
            public static readonly string Duration = "duration";
            public static readonly string Inactive = "inactive";
            public static readonly string name = "name";
            public static readonly string StageSessionLog = "stagesessionlog";
            public static readonly string StatusId = "statusid";
            public static readonly string SyncCompleteTime = "synccompletetime";
            public static readonly string SynchronizationSessionId = "synchronizationsessionid";
            public static readonly string SynchronizationStageId = "synchronizationstageid";
            public static readonly string SynchronizationStageTypeId = "synchronizationstagetypeid";
            public static readonly string SyncStartTime = "syncstarttime";
            public static readonly string TSql = "tsql";
        }
        #endregion
    }
}
