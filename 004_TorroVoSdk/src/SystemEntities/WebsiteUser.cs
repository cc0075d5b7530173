/*
 * Maps the websiteuser table onto a typed record whose properties each read or write one column by
 * string key, through BusinessData helpers and the indexer. Most columns have a plain typed
 * property. profileid is treated as a multi-lookup, with separate accessors for its display value
 * and its target table. statusid and twofactorauthenticationtypeid each expose a display name and
 * a read-only pick list code. Each date column also has a pair of methods that pass its stored
 * value through the caller's IUserSetting. GetFieldNames and Fields give the column names as
 * strings.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class WebsiteUser : BusinessData
    {
        public const string DatabaseTableName = "websiteuser";
        public const string DatabasePrimaryKeyName = "websiteuserid";
        /// <summary>
        /// Name reads and writes through this constant, while Fields.Name repeats the same text as
        /// a separate literal.
        /// </summary>
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Builds a new array on every call. Besides the typed columns, it lists createdby,
        /// createdon, modifiedby, modifiedon and validforexport, which have no typed property here.
        /// It also lists profileidname and profileidtablename as entries of their own, while
        /// ProfileIdName and ProfileIdTableName go through the multi-lookup helpers keyed by
        /// profileid.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "attachmentlimitdates",
                "createdby",
                "createdon",
                "emailverified",
                "externalid",
                "failedpasswordattemptcount",
                "failedpinattemptcount",
                "inactive",
                "isaccountlocked",
                "lastfailedpasswordattemptdate",
                "lastlogindate",
                "lastpasswordchangeddate",
                "lockedoutdate",
                "modifiedby",
                "modifiedon",
                PrimaryFieldName,
                "password",
                "profileid",
                "profileidname",
                "profileidtablename",
                "securityprofileid",
                "statusid",
                "twofactorauthenticationtypeid",
                "username",
                "useslegacypassword",
                "validforexport",
                "websiteid",
                DatabasePrimaryKeyName
            };
        }

        #region Properties

        /// <summary>
        /// Passes the table and key names to the BusinessData constructor; this class declares no
        /// instance state of its own.
        /// </summary>
        public WebsiteUser() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// IgnoreDataMember keeps each typed property out of DataContract serialization. The value
        /// is stored under its column key through the indexer.
        /// </summary>
        [IgnoreDataMember]
        public string AttachmentLimitDates
        {
            get { return GetFieldValue<string>("attachmentlimitdates"); }
            set { this["attachmentlimitdates"] = value; }
        }

        [IgnoreDataMember]
        public bool? EmailVerified
        {
            get { return GetFieldValue<bool?>("emailverified"); }
            set { this["emailverified"] = value; }
        }

        [IgnoreDataMember]
        public string ExternalId
        {
            get { return GetFieldValue<string>("externalid"); }
            set { this["externalid"] = value; }
        }

        /// <summary>
        /// The two attempt counters are plain nullable ints. Nothing in this class increments or
        /// resets them, so whatever sets them does so through the setters.
        /// </summary>
        [IgnoreDataMember]
        public int? FailedPasswordAttemptCount
        {
            get { return GetFieldValue<int?>("failedpasswordattemptcount"); }
            set { this["failedpasswordattemptcount"] = value; }
        }

        [IgnoreDataMember]
        public int? FailedPINAttemptCount
        {
            get { return GetFieldValue<int?>("failedpinattemptcount"); }
            set { this["failedpinattemptcount"] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public bool? IsAccountLocked
        {
            get { return GetFieldValue<bool?>("isaccountlocked"); }
            set { this["isaccountlocked"] = value; }
        }

        /// <summary>
        /// The date properties return the value exactly as GetFieldValue&lt;DateTime?&gt; gives it.
        /// For a value to show a user, the GetLocal and GetFormattedLocal methods below pass the
        /// same column through IUserSetting.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? LastFailedPasswordAttemptDate
        {
            get { return GetFieldValue<DateTime?>("lastfailedpasswordattemptdate"); }
            set { this["lastfailedpasswordattemptdate"] = value; }
        }

        [IgnoreDataMember]
        public DateTime? LastLoginDate
        {
            get { return GetFieldValue<DateTime?>("lastlogindate"); }
            set { this["lastlogindate"] = value; }
        }

        [IgnoreDataMember]
        public DateTime? LastPasswordChangedDate
        {
            get { return GetFieldValue<DateTime?>("lastpasswordchangeddate"); }
            set { this["lastpasswordchangeddate"] = value; }
        }

        [IgnoreDataMember]
        public DateTime? LockedOutDate
        {
            get { return GetFieldValue<DateTime?>("lockedoutdate"); }
            set { this["lockedoutdate"] = value; }
        }

        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }

        [IgnoreDataMember]
        public string Password
        {
            get { return GetFieldValue<string>("password"); }
            set { this["password"] = value; }
        }

        /// <summary>
        /// Holds only the Guid of the target row. The table that row belongs to is kept apart and
        /// read through ProfileIdTableName.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ProfileId
        {
            get { return GetGuidValue("profileid"); }
            set { this["profileid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? SecurityProfileId
        {
            get { return GetGuidValue("securityprofileid"); }
            set { this["securityprofileid"] = value; }
        }

        /// <summary>
        /// Stored as an int, not a Guid. Even so, StatusIdName and StatusIdCode below derive a
        /// display name and a pick list code from this same column.
        /// </summary>
        [IgnoreDataMember]
        public int? StatusId
        {
            get { return GetFieldValue<int?>("statusid"); }
            set { this["statusid"] = value; }
        }

        /// <summary>
        /// Like StatusId, an int column with its own Name and Code accessors further down.
        /// </summary>
        [IgnoreDataMember]
        public int? TwoFactorAuthenticationTypeId
        {
            get { return GetFieldValue<int?>("twofactorauthenticationtypeid"); }
            set { this["twofactorauthenticationtypeid"] = value; }
        }

        [IgnoreDataMember]
        public string Username
        {
            get { return GetFieldValue<string>("username"); }
            set { this["username"] = value; }
        }

        [IgnoreDataMember]
        public bool? UsesLegacyPassword
        {
            get { return GetFieldValue<bool?>("useslegacypassword"); }
            set { this["useslegacypassword"] = value; }
        }

        [IgnoreDataMember]
        public Guid? WebsiteId
        {
            get { return GetGuidValue("websiteid"); }
            set { this["websiteid"] = value; }
        }

        /// <summary>
        /// Uses the multi-lookup helpers rather than the reference-field ones, because profileid
        /// can point at rows of more than one table. Both this and ProfileIdTableName have setters,
        /// so a record filled by hand can set the id, display value and table name independently.
        /// </summary>
        [IgnoreDataMember]
        public string ProfileIdName
        {
            get { return GetMultilookupDisplayValue("profileid"); }
            set { SetMultilookupDisplayValue("profileid", value); }
        }

        [IgnoreDataMember]
        public string ProfileIdTableName
        {
            get { return GetMultilookupBusinessObjectName("profileid"); }
            set { SetMultilookupBusinessObjectName("profileid", value); }
        }

        [IgnoreDataMember]
        public string SecurityProfileIdName
        {
            get { return GetReferenceFieldValueName("securityprofileid"); }
            set { SetReferenceFieldValueName("securityprofileid", value); }
        }

        [IgnoreDataMember]
        public string StatusIdName
        {
            get { return GetReferenceFieldValueName("statusid"); }
            set { SetReferenceFieldValueName("statusid", value); }
        }

        /// <summary>
        /// Get-only: GetPickListCode derives the code from statusid, so the code changes only by
        /// changing StatusId.
        /// </summary>
        [IgnoreDataMember]
        public string StatusIdCode
        {
            get { return GetPickListCode("statusid"); }
        }

        [IgnoreDataMember]
        public string TwoFactorAuthenticationTypeIdName
        {
            get { return GetReferenceFieldValueName("twofactorauthenticationtypeid"); }
            set { SetReferenceFieldValueName("twofactorauthenticationtypeid", value); }
        }

        /// <summary>
        /// Get-only, like StatusIdCode: the pick list code is derived from the
        /// twofactorauthenticationtypeid column.
        /// </summary>
        [IgnoreDataMember]
        public string TwoFactorAuthenticationTypeIdCode
        {
            get { return GetPickListCode("twofactorauthenticationtypeid"); }
        }

        [IgnoreDataMember]
        public string WebsiteIdName
        {
            get { return GetReferenceFieldValueName("websiteid"); }
            set { SetReferenceFieldValueName("websiteid", value); }
        }

        #endregion Properties

        #region Local Datetime Properties & Methods

        /// <summary>
        /// Passes the column key and the caller's IUserSetting to GetLocalDateTimeValue. The
        /// Formatted variant below calls GetFormattedLocalDateTimeValue instead and returns a
        /// string. The same pair of methods is repeated for each of the four date columns.
        /// </summary>
        public DateTime? GetLocalLastLoginDate(Sdk.Interface.IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("lastlogindate", userSetting);
        }

        public string GetFormattedLocalLastLoginDate(Sdk.Interface.IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("lastlogindate", userSetting);
        }

        public DateTime? GetLocalLastPasswordChangedDate(Sdk.Interface.IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("lastpasswordchangeddate", userSetting);
        }

        public string GetFormattedLocalLastPasswordChangedDate(Sdk.Interface.IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("lastpasswordchangeddate", userSetting);
        }

        public DateTime? GetLocalLastFailedPasswordAttemptDate(Sdk.Interface.IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("lastfailedpasswordattemptdate", userSetting);
        }

        public string GetFormattedLocalLastFailedPasswordAttemptDate(Sdk.Interface.IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("lastfailedpasswordattemptdate", userSetting);
        }

        public DateTime? GetLocalLockedOutDate(Sdk.Interface.IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("lockedoutdate", userSetting);
        }

        public string GetFormattedLocalLockedOutDate(Sdk.Interface.IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("lockedoutdate", userSetting);
        }

        #endregion Local Datetime Properties & Methods

        #region Fields

        /// <summary>
        /// Static readonly rather than const, so these cannot be switch case labels or attribute
        /// arguments. Only columns that have a typed property appear here; the audit columns and
        /// the two profileid entries from GetFieldNames do not.
        /// </summary>
        public static class Fields
        {
            public static readonly string AttachmentLimitDates = "attachmentlimitdates";

            public static readonly string EmailVerified = "emailverified";

            public static readonly string ExternalId = "externalid";

            public static readonly string FailedPasswordAttemptCount = "failedpasswordattemptcount";

            public static readonly string FailedPINAttemptCount = "failedpinattemptcount";

            public static readonly string Inactive = "inactive";

            public static readonly string IsAccountLocked = "isaccountlocked";

            public static readonly string LastFailedPasswordAttemptDate = "lastfailedpasswordattemptdate";

            public static readonly string LastLoginDate = "lastlogindate";

            public static readonly string LastPasswordChangedDate = "lastpasswordchangeddate";

            public static readonly string LockedOutDate = "lockedoutdate";

            public static readonly string Name = "name";

            public static readonly string Password = "password";

            public static readonly string ProfileId = "profileid";

            public static readonly string SecurityProfileId = "securityprofileid";

            public static readonly string StatusId = "statusid";

            public static readonly string TwoFactorAuthenticationTypeId = "twofactorauthenticationtypeid";

            public static readonly string Username = "username";

            public static readonly string UsesLegacyPassword = "useslegacypassword";

            public static readonly string WebsiteId = "websiteid";
        }

        #endregion Fields
    }
}
