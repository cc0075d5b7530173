/*
 * Maps the websiteuseraccessaudit table onto a typed record. Each property reads or writes one
 * column by key, through BusinessData helpers and the indexer, and UserIPAddress is bound to the
 * primary field constant. Several Guid columns have a *Name property on the same key. The two date
 * columns get Local and FormattedLocal methods that apply the caller's IUserSetting. The query
 * methods build DataQuery objects over the column list from GetFieldNames.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class WebsiteUserAccessAuditRecord : BusinessData
    {
        public const string DatabaseTableName = "websiteuseraccessaudit";
        public const string DatabasePrimaryKeyName = "websiteuseraccessauditid";
        /// <summary>
        /// UserIPAddress and GetFieldNames use this constant, but Fields.UserIPAddress repeats the
        /// text as its own literal.
        /// </summary>
        public const string PrimaryFieldName = "useripaddress";

        /// <summary>
        /// Builds a new array on every call, in alphabetical order. DatabasePrimaryKeyName sorts
        /// just before websiteuserid, which is why it is not last. createdby, createdon, modifiedby
        /// and modifiedon are requested even though no typed property here reads them.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "browsertype",
                "browserversion",
                "consentpersonid",
                "createdby",
                "createdon",
                "inactive",
                "ismobiledevice",
                "logoutdatetime",
                "mobiledevicemanufacturer",
                "mobiledevicemodel",
                "modifiedby",
                "modifiedon",
                "profileid",
                "tokenexpireon",
                "useragent",
                PrimaryFieldName,
                "websiteid",
                "websitesecurityprofileid",
                DatabasePrimaryKeyName,
                "websiteuserid"
            };
        }

        #region Properties

        /// <summary>
        /// Passes the table and key names to the BusinessData constructor; this class declares no
        /// instance state of its own.
        /// </summary>
        public WebsiteUserAccessAuditRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// IgnoreDataMember keeps each typed property out of DataContract serialization. Values are
        /// kept under their column keys through the indexer.
        /// </summary>
        [IgnoreDataMember]
        public string BrowserType
        {
            get { return GetFieldValue<string>("browsertype"); }
            set { this["browsertype"] = value; }
        }

        [IgnoreDataMember]
        public string BrowserVersion
        {
            get { return GetFieldValue<string>("browserversion"); }
            set { this["browserversion"] = value; }
        }

        /// <summary>
        /// This Guid, like ProfileId, has no *Name companion here. Only websiteid,
        /// websitesecurityprofileid and websiteuserid have one.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ConsentPersonId
        {
            get { return GetGuidValue("consentpersonid"); }
            set { this["consentpersonid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public bool? IsMobileDevice
        {
            get { return GetFieldValue<bool?>("ismobiledevice"); }
            set { this["ismobiledevice"] = value; }
        }

        /// <summary>
        /// Returns the stored value unchanged. GetLocalLogoutDateTime and its formatted variant
        /// pass it through a user's settings.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? LogoutDateTime
        {
            get { return GetFieldValue<DateTime?>("logoutdatetime"); }
            set { this["logoutdatetime"] = value; }
        }

        [IgnoreDataMember]
        public string MobileDeviceManufacturer
        {
            get { return GetFieldValue<string>("mobiledevicemanufacturer"); }
            set { this["mobiledevicemanufacturer"] = value; }
        }

        [IgnoreDataMember]
        public string MobileDeviceModel
        {
            get { return GetFieldValue<string>("mobiledevicemodel"); }
            set { this["mobiledevicemodel"] = value; }
        }

        [IgnoreDataMember]
        public Guid? ProfileId
        {
            get { return GetGuidValue("profileid"); }
            set { this["profileid"] = value; }
        }

        [IgnoreDataMember]
        public DateTime? TokenExpireOn
        {
            get { return GetFieldValue<DateTime?>("tokenexpireon"); }
            set { this["tokenexpireon"] = value; }
        }

        [IgnoreDataMember]
        public string UserAgent
        {
            get { return GetFieldValue<string>("useragent"); }
            set { this["useragent"] = value; }
        }

        [IgnoreDataMember]
        public string UserIPAddress
        {
            get { return GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }

        [IgnoreDataMember]
        public Guid? WebsiteId
        {
            get { return GetGuidValue("websiteid"); }
            set { this["websiteid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? WebsiteSecurityProfileId
        {
            get { return GetGuidValue("websitesecurityprofileid"); }
            set { this["websitesecurityprofileid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? WebsiteUserId
        {
            get { return GetGuidValue("websiteuserid"); }
            set { this["websiteuserid"] = value; }
        }

        /// <summary>
        /// The *Name properties read or set the display name kept for a reference column, keyed by
        /// the same column as the Guid property above.
        /// </summary>
        [IgnoreDataMember]
        public string WebsiteIdName
        {
            get { return GetReferenceFieldValueName("websiteid"); }
            set { SetReferenceFieldValueName("websiteid", value); }
        }

        [IgnoreDataMember]
        public string WebsiteSecurityProfileIdName
        {
            get { return GetReferenceFieldValueName("websitesecurityprofileid"); }
            set { SetReferenceFieldValueName("websitesecurityprofileid", value); }
        }

        [IgnoreDataMember]
        public string WebsiteUserIdName
        {
            get { return GetReferenceFieldValueName("websiteuserid"); }
            set { SetReferenceFieldValueName("websiteuserid", value); }
        }

        #endregion Properties

        #region Local Datetime Properties & Methods

        /// <summary>
        /// Each Local method passes the column key and the caller's IUserSetting to
        /// GetLocalDateTimeValue. The Formatted variant calls GetFormattedLocalDateTimeValue and
        /// returns a string.
        /// </summary>
        public DateTime? GetLocalLogoutDateTime(Sdk.Interface.IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("logoutdatetime", userSetting);
        }

        public string GetFormattedLocalLogoutDateTime(Sdk.Interface.IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("logoutdatetime", userSetting);
        }

        public DateTime? GetLocalTokenExpireOn(Sdk.Interface.IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("tokenexpireon", userSetting);
        }

        public string GetFormattedLocalTokenExpireOn(Sdk.Interface.IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("tokenexpireon", userSetting);
        }

        #endregion Local Datetime Properties & Methods

        #region Query Methods

        /// <summary>
        /// Builds a query for the single row whose key equals id: an And filter set in the
        /// initializer, followed by an equality condition on the key. RetriveByIdQuery(id, false,
        /// "useripaddress", "tokenexpireon") asks for just those two columns, without display
        /// names.
        /// </summary>
        public static Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var result = new Query.DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };

            result.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return result;
        }

        /// <summary>
        /// Passes includeFormattedData on as includeDisplayNameData and requests every column from
        /// GetFieldNames.
        /// </summary>
        public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Adds no filter or condition, so the query carries only the table, the full column list
        /// and the key name.
        /// </summary>
        public override Query.DataQuery RetriveMultipleQuery()
        {
            return new Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }

        #endregion Query Methods

        #region Fields

        /// <summary>
        /// Static readonly, not const, so these cannot be switch case labels or attribute
        /// arguments.
        /// </summary>
        public static class Fields
        {
            public static readonly string BrowserType = "browsertype";

            public static readonly string BrowserVersion = "browserversion";

            public static readonly string ConsentPersonId = "consentpersonid";

            public static readonly string Inactive = "inactive";

            public static readonly string IsMobileDevice = "ismobiledevice";

            public static readonly string LogoutDateTime = "logoutdatetime";

            public static readonly string MobileDeviceManufacturer = "mobiledevicemanufacturer";

            public static readonly string MobileDeviceModel = "mobiledevicemodel";

            public static readonly string ProfileId = "profileid";

            public static readonly string TokenExpireOn = "tokenexpireon";

            public static readonly string UserAgent = "useragent";

            public static readonly string UserIPAddress = "useripaddress";

            public static readonly string WebsiteId = "websiteid";

            public static readonly string WebsiteSecurityProfileId = "websitesecurityprofileid";

            public static readonly string WebsiteUserId = "websiteuserid";
        }

        #endregion Fields
    }
}
