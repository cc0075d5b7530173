/*
 * Defines the BusinessData record for the systemuseraccessaudit table, holding user, application,
 * device, browser, address and logout columns as typed properties over named keys. Unlike the
 * dashboard, setting and chart types, there is no cached counterpart here, and this class builds
 * its queries from its own GetFieldNames. Three Name properties carry display names beside the
 * reference ids, and two helpers give LogoutDateTime converted for a given user setting. The
 * create and update validation overrides pass straight to the base class.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// PrimaryFieldName here is useripaddress rather than a name column.
    /// </summary>
    [DataContract]
    public class SystemUserAccessAudit : BusinessData
    {
        #region Static Variables
        /// <summary>テーブル名</summary>
        public const string DatabaseTableName = "systemuseraccessaudit";
        /// <summary>主キー名</summary>
        public const string DatabasePrimaryKeyName = "systemuseraccessauditid";
        /// <summary>主要フィールド名</summary>
        public const string PrimaryFieldName = "useripaddress";
        /// <summary>フィールド一覧</summary>
        public static string[] GetFieldNames()
        {
            // A new array per call: the table's thirteen own columns, the four created and
            // modified columns from BusinessData and the primary key, eighteen in all; unlike the
            // setting and dashboard lists it has no ValidForExport entry.
            return new[]
            {
                Fields.ApplicationId,
                Fields.ApplicationVersion,
                Fields.BrowserType,
                Fields.BrowserVersion,
                BusinessData.Fields.CreatedBy,
                BusinessData.Fields.CreatedOn,                
                Fields.Inactive,
                Fields.IsMobileDevice,
                Fields.LogoutDateTime,
                Fields.MobileDeviceManufacturer,
                Fields.MobileDeviceModel,
                BusinessData.Fields.ModifiedBy,
                BusinessData.Fields.ModifiedOn,
                DatabasePrimaryKeyName,
                Fields.SystemUserId,
                Fields.UserAgent,
                Fields.UserDeviceId,                
                Fields.UserIPAddress
            };
        }
        /// <summary>
        /// Lowercase keys for the thirteen table columns; each one appears in GetFieldNames, and
        /// the typed properties below read and write under these keys.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationId = "applicationid";
            public static readonly string ApplicationVersion = "applicationversion";
            public static readonly string BrowserType = "browsertype";
            public static readonly string BrowserVersion = "browserversion";
            public static readonly string Inactive = "inactive";
            public static readonly string IsMobileDevice = "ismobiledevice";
            public static readonly string LogoutDateTime = "logoutdatetime";
            public static readonly string MobileDeviceManufacturer = "mobiledevicemanufacturer";
            public static readonly string MobileDeviceModel = "mobiledevicemodel";
            public static readonly string SystemUserId = "systemuserid";
            public static readonly string UserAgent = "useragent";
            public static readonly string UserDeviceId = "userdeviceid";
            public static readonly string UserIPAddress = "useripaddress";
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemUserAccessAudit()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Mapping Property
        /// <summary>アプリケーションID</summary>
        [IgnoreDataMember]
        public Guid? ApplicationId
        {
            // Reference ids read through GetGuidValue, as SystemUserId and UserDeviceId do below.
            get { return this.GetGuidValue(Fields.ApplicationId); }
            set { this[Fields.ApplicationId] = value; }
        }
        /// <summary>アプリケーションバージョン</summary>
        [IgnoreDataMember]
        public string ApplicationVersion
        {
            get { return this.GetFieldValue<string>(Fields.ApplicationVersion); }
            set { this[Fields.ApplicationVersion] = value; }
        }
        /// <summary>ブラウザタイプ</summary>
        [IgnoreDataMember]
        public string BrowserType
        {
            get { return this.GetFieldValue<string>(Fields.BrowserType); }
            set { this[Fields.BrowserType] = value; }
        }
        /// <summary>ブラウザバージョン</summary>
        [IgnoreDataMember]
        public string BrowserVersion
        {
            get { return this.GetFieldValue<string>(Fields.BrowserVersion); }
            set { this[Fields.BrowserVersion] = value; }
        }
        /// <summary>無効</summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            // Stored and fetched like any column; none of the queries built here filter on it.
            get { return this.GetFieldValue<bool?>(Fields.Inactive); }
            set { this[Fields.Inactive] = value; }
        }
        /// <summary>仕様端末フラグ</summary>
        [IgnoreDataMember]
        public bool? IsMobileDevice
        {
            // Read as bool? under the ismobiledevice key; the two mobile device text columns below
            // are separate keys and are read on their own.
            get { return this.GetFieldValue<bool?>(Fields.IsMobileDevice); }
            set { this[Fields.IsMobileDevice] = value; }
        }
        /// <summary>ログアウト日時</summary>
        [IgnoreDataMember]
        public DateTime? LogoutDateTime
        {
            // Returns the stored value as it is; GetLocalLogoutDateTime and
            // GetFormattedLocalLogoutDateTime give the view converted for a user setting.
            get { return this.GetFieldValue<DateTime?>(Fields.LogoutDateTime); }
            set { this[Fields.LogoutDateTime] = value; }
        }
        /// <summary>モバイル端末製造会社</summary>
        [IgnoreDataMember]
        public string MobileDeviceManufacturer
        {
            get { return this.GetFieldValue<string>(Fields.MobileDeviceManufacturer); }
            set { this[Fields.MobileDeviceManufacturer] = value; }
        }
        /// <summary>モバイル端末製造モデル</summary>
        [IgnoreDataMember]
        public string MobileDeviceModel
        {
            get { return this.GetFieldValue<string>(Fields.MobileDeviceModel); }
            set { this[Fields.MobileDeviceModel] = value; }
        }
        /// <summary>ユーザーID</summary>
        [IgnoreDataMember]
        public Guid? SystemUserId
        {
            get { return this.GetGuidValue(Fields.SystemUserId); }
            set { this[Fields.SystemUserId] = value; }
        }
        /// <summary>ユーザーエージェント</summary>
        [IgnoreDataMember]
        public string UserAgent
        {
            get { return this.GetFieldValue<string>(Fields.UserAgent); }
            set { this[Fields.UserAgent] = value; }
        }
        /// <summary>ユーザーデバイス情報の登録先ID</summary>
        [IgnoreDataMember]
        public Guid? UserDeviceId
        {
            // A Guid under the userdeviceid key, read through GetGuidValue; its display name is
            // reached through UserDeviceIdName.
            get { return this.GetGuidValue(Fields.UserDeviceId); }
            set { this[Fields.UserDeviceId] = value; }
        }
        /// <summary>ユーザーが使用しているIPアドレス</summary>
        [IgnoreDataMember]
        public string UserIPAddress
        {
            // A plain string column, and the one named by PrimaryFieldName.
            get { return this.GetFieldValue<string>(Fields.UserIPAddress); }
            set { this[Fields.UserIPAddress] = value; }
        }
        #endregion

        #region Referenced Property
        /// <summary>
        /// IgnoreDataMember keeps this out of serialization; the display name is held by the base
        /// class against the ApplicationId key, with no column of its own in GetFieldNames.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.ApplicationId); }
            set { this.SetReferenceFieldValueName(Fields.ApplicationId, value); }
        }
        /// <summary>
        /// Same arrangement, keyed on SystemUserId.
        /// </summary>
        [IgnoreDataMember]
        public string SystemUserIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.SystemUserId); }
            set { this.SetReferenceFieldValueName(Fields.SystemUserId, value); }
        }
        /// <summary>
        /// Same arrangement, keyed on UserDeviceId.
        /// </summary>
        [IgnoreDataMember]
        public string UserDeviceIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.UserDeviceId); }
            set { this.SetReferenceFieldValueName(Fields.UserDeviceId, value); }
        }
        #endregion

        /// <summary>
        /// Passes the logout key and userSetting to the base helper and returns its converted
        /// value; the raw LogoutDateTime is left untouched.
        /// </summary>
        public DateTime? GetLocalLogoutDateTime(IUserSetting userSetting)
        {
            return this.GetLocalDateTimeValue(Fields.LogoutDateTime, userSetting);
        }
        /// <summary>
        /// Same conversion through the base helper, returned as a formatted string instead of a
        /// DateTime?.
        /// </summary>
        public string GetFormattedLocalLogoutDateTime(IUserSetting userSetting)
        {
            return this.GetFormattedLocalDateTimeValue(Fields.LogoutDateTime, userSetting);
        }
        /// <summary>
        /// The caller chooses the columns; the And filter holds only the primary key condition, and
        /// includeDisplayNameData is set on the query as given.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return query;
        }
        /// <summary>
        /// Forwards to the static overload with all eighteen columns, passing includeFormattedData
        /// as includeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// No condition is set, so the query covers every audit row, inactive ones included.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            return query;
        }
        /// <summary>
        /// Delegates entirely to the base create validation, so this record is checked by the same
        /// rules as other BusinessData.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
        }

        /// <summary>
        /// Delegates entirely to the base update validation in the same way.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
        }
    }
}
