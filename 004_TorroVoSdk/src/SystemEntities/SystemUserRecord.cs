/*
 * Represents a systemuser row as a field-bag record. Each typed property reads or writes the base
 * BusinessData store under a column-name key, with Guid columns read through GetGuidValue. The
 * Name and Code properties read display text and pick-list codes by the same column names.
 * RetriveByIdQuery and RetriveMultipleQuery build DataQuery objects over the columns in
 * GetFieldNames. TimeZoneInfo and CurrentCulture are resolved lazily from TimeZoneId and
 * CultureName and cached on first use. ConvertTimeFromUtc and FormatDateTime then use them to turn
 * UTC date-times into local ones and format them.
 */
using System;
using System.Runtime.Serialization;

using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class SystemUserRecord : BusinessData
    {
        /// <summary>
        /// Column-name constants for callers that work with fields by name. They are static
        /// readonly rather than const, so they cannot serve as case labels or attribute arguments.
        /// careplanreviewrelatedusers, relatedusers and professionalregistrationbodycodes are not
        /// in GetFieldNames, so queries built from that list do not request them.
        /// </summary>
        public static class Fields
        {
            public static readonly string AccountLockedOutDate = "accountlockedoutdate";
            public static readonly string AuthenticationProviderId = "authenticationproviderid";
            public static readonly string CanAuthoriseDNAR = "canauthorisednar";
            public static readonly string CanAuthoriseForm = "canauthoriseform";
            public static readonly string CanAuthoriseOnBehalfOfOthers = "canauthoriseonbehalfofothers";
            public static readonly string CanCompleteDNAR = "cancompletednar";
            public static readonly string CanWorkOffline = "canworkoffline";
            public static readonly string CarePlanReviewRelatedUsers = "careplanreviewrelatedusers";
            public static readonly string DefaultTeamId = "defaultteamid";
            public static readonly string DisableFormAutoSave = "disableformautosave";
            public static readonly string FullName = "fullname";
            public static readonly string Inactive = "inactive";
            public static readonly string IsAccountLocked = "isaccountlocked";
            public static readonly string IsLegitimateRelationshipEnabled = "islegitimaterelationshipenabled";
            public static readonly string IsManager = "ismanager";
            public static readonly string IsServiceAccount = "isserviceaccount";
            public static readonly string JobRoleTypeId = "jobroletypeid";
            public static readonly string JobTitle = "jobtitle";
            public static readonly string LanguageId = "languageid";
            public static readonly string LastPasswordChangedDate = "lastpasswordchangeddate";
            public static readonly string MainSpecialityCodeId = "mainspecialitycodeid";
            public static readonly string OwningBusinessUnitId = "owningbusinessunitid";
            public static readonly string ProfessionalRegistrationBodyCodes = "professionalregistrationbodycodes";
            public static readonly string ProfessionalRegistrationNumber = "professionalregistrationnumber";
            public static readonly string ProfessionTypeId = "professiontypeid";
            public static readonly string ProfilePhotoId = "profilephotoid";
            public static readonly string PushAppointments = "pushappointments";
            public static readonly string RecordsPerPageId = "recordsperpageid";
            public static readonly string RelatedUsers = "relatedusers";
            public static readonly string SecureEmailAddress = "secureemailaddress";
            public static readonly string StaffGroupTypeId = "staffgrouptypeid";
            public static readonly string SystemUserId = "systemuserid";
            public static readonly string TimeZoneId = "timezoneid";
            public static readonly string TraceLevelId = "tracelevelid";
            public static readonly string UserName = "username";
            public static readonly string UserNumber = "usernumber";
            public static readonly string WorkEmail = "workemail";
            public static readonly string WorkPhoneLandline = "workphonelandline";
            public static readonly string WorkPhoneMobile = "workphonemobile";
            public static readonly string WorkInMultipleTeams = "workinmultipleteams";
        }

        public const string DatabaseTableName = "systemuser";
        public const string DatabasePrimaryKeyName = "systemuserid";
        /// <summary>
        /// Backing caches for TimeZoneInfo and CurrentCulture. They are filled on first read and
        /// never cleared, so changing TimeZoneId or CultureName afterwards does not change
        /// conversion or formatting for this instance.
        /// </summary>
        private TimeZoneInfo _TimeZoneInfo;
        private System.Globalization.CultureInfo _currentCulture;

        /// <summary>
        /// Columns requested by RetriveMultipleQuery and the instance RetriveByIdQuery. The list
        /// includes password, one-time-password and lockout columns that SystemUser does not
        /// select. It does not include pin, firstname, lastname or canlogin, so those properties
        /// are not requested by these queries.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
                "accountlockedoutdate", "authenticationproviderid", "canauthorisednar", "canauthoriseform", "canauthoriseonbehalfofothers", "cancompletednar", "canworkoffline", "defaultteamid", "disableformautosave", "failedpasswordattemptcount", "fullname", "inactive", "isaccountlocked", "islegitimaterelationshipenabled", "ismanager", "isserviceaccount", "jobroletypeid", "jobtitle", "languageid", "lastfailedpasswordattemptdate", "mainspecialitycodeid", "owningbusinessunitid", "password", "professionalregistrationnumber", "professiontypeid", "profilephotoid", "pushappointments", "recordsperpageid", "secureemailaddress", "staffgrouptypeid", DatabasePrimaryKeyName, "timezoneid", "tracelevelid", "username", "usernumber", "workemail", "workphonelandline", "workphonemobile", "workinmultipleteams", "onetimepassword", "onetimepasswordexpiry", "lastpasswordchangeddate", "resynctokendatetime", "employeetypeid", "advancedid"
            };
        }

        public SystemUserRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }
        /// <summary>
        /// Each property is a typed view of the base field store. The getter converts the stored
        /// value through GetFieldValue&lt;T&gt;, or GetGuidValue for ids, and the setter writes
        /// through the indexer under the same key. [IgnoreDataMember] keeps each one out of
        /// data-contract output.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? AccountLockedOutDate { get { return GetFieldValue<DateTime?>("accountlockedoutdate"); } set { this["accountlockedoutdate"] = value; } }
        [IgnoreDataMember]
        public Guid? AuthenticationProviderId { get { return GetGuidValue("authenticationproviderid"); } set { this["authenticationproviderid"] = value; } }
        [IgnoreDataMember]
        public bool? CanWorkOffline { get { return GetFieldValue<bool?>("canworkoffline"); } set { this["canworkoffline"] = value; } }
        [IgnoreDataMember]
        public Guid? DefaultTeamId { get { return GetGuidValue("defaultteamid"); } set { this["defaultteamid"] = value; } }
        [IgnoreDataMember]
        public bool? DisableFormAutoSave { get { return GetFieldValue<bool?>("disableformautosave"); } set { this["disableformautosave"] = value; } }
        [IgnoreDataMember]
        public int? FailedPasswordAttemptCount { get { return GetFieldValue<int?>("failedpasswordattemptcount"); } set { this["failedpasswordattemptcount"] = value; } }
        [IgnoreDataMember]
        public string FullName { get { return GetFieldValue<string>("fullname"); } set { this["fullname"] = value; } }
        [IgnoreDataMember]
        public bool? Inactive { get { return GetFieldValue<bool?>("inactive"); } set { this["inactive"] = value; } }
        [IgnoreDataMember]
        public bool? IsAccountLocked { get { return GetFieldValue<bool?>("isaccountlocked"); } set { this["isaccountlocked"] = value; } }
        [IgnoreDataMember]
        public bool? IsLegitimateRelationshipEnabled { get { return GetFieldValue<bool?>("islegitimaterelationshipenabled"); } set { this["islegitimaterelationshipenabled"] = value; } }
        [IgnoreDataMember]
        public bool? IsManager { get { return GetFieldValue<bool?>("ismanager"); } set { this["ismanager"] = value; } }
        [IgnoreDataMember]
        public bool? IsServiceAccount { get { return GetFieldValue<bool?>("isserviceaccount"); } set { this["isserviceaccount"] = value; } }
        [IgnoreDataMember]
        public Guid? JobRoleTypeId { get { return GetGuidValue("jobroletypeid"); } set { this["jobroletypeid"] = value; } }
        [IgnoreDataMember]
        public string JobTitle { get { return GetFieldValue<string>("jobtitle"); } set { this["jobtitle"] = value; } }
        [IgnoreDataMember]
        public Guid? LanguageId { get { return GetGuidValue("languageid"); } set { this["languageid"] = value; } }
        [IgnoreDataMember]
        public DateTime? LastFailedPasswordAttemptDate { get { return GetFieldValue<DateTime?>("lastfailedpasswordattemptdate"); } set { this["lastfailedpasswordattemptdate"] = value; } }
        [IgnoreDataMember]
        public DateTime? LastPasswordChangedDate { get { return GetFieldValue<DateTime?>("lastpasswordchangeddate"); } set { this["lastpasswordchangeddate"] = value; } }
        [IgnoreDataMember]
        public Guid? OwningBusinessUnitId { get { return GetGuidValue("owningbusinessunitid"); } set { this["owningbusinessunitid"] = value; } }
        [IgnoreDataMember]
        public string Password { get { return GetFieldValue<string>("password"); } set { this["password"] = value; } }
        [IgnoreDataMember]
        public Guid? ProfilePhotoId { get { return GetGuidValue("profilephotoid"); } set { this["profilephotoid"] = value; } }
        [IgnoreDataMember]
        public bool? PushAppointments { get { return GetFieldValue<bool?>("pushappointments"); } set { this["pushappointments"] = value; } }
        [IgnoreDataMember]
        public int? RecordsPerPageId { get { return GetFieldValue<int?>("recordsperpageid"); } set { this["recordsperpageid"] = value; } }
        [IgnoreDataMember]
        public string SecureEmailAddress { get { return GetFieldValue<string>("secureemailaddress"); } set { this["secureemailaddress"] = value; } }        
        [IgnoreDataMember]
        public string TimeZoneId { get { return GetFieldValue<string>("timezoneid"); } set { this["timezoneid"] = value; } }
        [IgnoreDataMember]
        public int? TraceLevelId { get { return GetFieldValue<int?>("tracelevelid"); } set { this["tracelevelid"] = value; } }
        [IgnoreDataMember]
        public string UserName { get { return GetFieldValue<string>("username"); } set { this["username"] = value; } }
        [IgnoreDataMember]
        public int? UserNumber { get { return GetFieldValue<int?>("usernumber"); } set { this["usernumber"] = value; } }
        [IgnoreDataMember]
        public bool? WorkInMultipleTeams { get { return GetFieldValue<bool?>("WorkInMultipleTeams"); } set { this["WorkInMultipleTeams"] = value; } }
        [IgnoreDataMember]
        public string OneTimePassword { get { return GetFieldValue<string>("onetimepassword"); } set { this["onetimepassword"] = value; } }
        [IgnoreDataMember]
        public DateTime? OneTimePasswordExpiry { get { return GetFieldValue<DateTime?>("onetimepasswordexpiry"); } set { this["onetimepasswordexpiry"] = value; } }
        [IgnoreDataMember]
        public string WorkEmail { get { return GetFieldValue<string>("workemail"); } set { this["workemail"] = value; } }
        [IgnoreDataMember]
        public DateTime? ResyncTokenDateTime { get { return GetFieldValue<DateTime?>("resynctokendatetime"); } set { this["resynctokendatetime"] = value; } }
        [IgnoreDataMember]
        public int? EmployeeTypeId { get { return GetFieldValue<int?>("employeetypeid"); } set { this["employeetypeid"] = value; } }
        [IgnoreDataMember]
        public string Pin { get { return GetFieldValue<string>("pin"); } set { this["pin"] = value; } }
        [IgnoreDataMember]
        public string FirstName { get { return GetFieldValue<string>("firstname"); } set { this["firstname"] = value; } }
        [IgnoreDataMember]
        public string LastName { get { return GetFieldValue<string>("lastname"); } set { this["lastname"] = value; } }
        [IgnoreDataMember]
        public bool? CanLogin { get { return GetFieldValue<bool?>("canlogin"); } set { this["canlogin"] = value; } }
        [IgnoreDataMember]
        public string AdvancedId { get { return GetFieldValue<string>("advancedid"); } set { this["advancedid"] = value; } }

        /// <summary>
        /// Each *IdName property reads and writes display text for a reference column through the
        /// base's reference-name helpers. It uses the same key as the id property; for example,
        /// DefaultTeamIdName pairs with DefaultTeamId on "defaultteamid".
        /// </summary>
        [IgnoreDataMember]
        public string DefaultTeamIdName { get { return GetReferenceFieldValueName("defaultteamid"); } set { SetReferenceFieldValueName("defaultteamid", value); } }
        [IgnoreDataMember]
        public string JobRoleTypeIdName { get { return GetReferenceFieldValueName("jobroletypeid"); } set { SetReferenceFieldValueName("jobroletypeid", value); } }
        [IgnoreDataMember]
        public string LanguageIdName { get { return GetReferenceFieldValueName("languageid"); } set { SetReferenceFieldValueName("languageid", value); } }
        [IgnoreDataMember]
        public string MainSpecialityCodeIdName { get { return GetReferenceFieldValueName("mainspecialitycodeid"); } set { SetReferenceFieldValueName("mainspecialitycodeid", value); } }
        [IgnoreDataMember]
        public string OwningBusinessUnitIdName { get { return GetReferenceFieldValueName("owningbusinessunitid"); } set { SetReferenceFieldValueName("owningbusinessunitid", value); } }
        /// <summary>
        /// Read-only pick-list code for recordsperpageid. It lacks [IgnoreDataMember], but the
        /// class is a [DataContract] and this property has no [DataMember], so the data-contract
        /// serializer still skips it.
        /// </summary>
        public string RecordsPerPageIdCode { get { return GetPickListCode("recordsperpageid"); } }
        [IgnoreDataMember]
        public string TraceLevelIdName { get { return GetReferenceFieldValueName("tracelevelid"); } set { SetReferenceFieldValueName("tracelevelid", value); } }
        [IgnoreDataMember]
        public string TraceLevelIdCode { get { return GetPickListCode("tracelevelid"); } }
        
        /// <summary>
        /// These local-time and formatted variants delegate to the base with the caller's
        /// IUserSetting. They do not use this record's own TimeZoneInfo or CurrentCulture.
        /// </summary>
        public DateTime? GetLocalAccountLockedOutDate(TorroVo.Sdk.Interface.IUserSetting userSetting) { return GetLocalDateTimeValue("accountlockedoutdate", userSetting); }
        public string GetFormattedLocalAccountLockedOutDate(TorroVo.Sdk.Interface.IUserSetting userSetting) { return GetFormattedLocalDateTimeValue("accountlockedoutdate", userSetting); }
        public DateTime? GetLocalLastFailedPasswordAttemptDate(TorroVo.Sdk.Interface.IUserSetting userSetting) { return GetLocalDateTimeValue("lastfailedpasswordattemptdate", userSetting); }
        public string GetFormattedLocalLastFailedPasswordAttemptDate(TorroVo.Sdk.Interface.IUserSetting userSetting) { return GetFormattedLocalDateTimeValue("lastfailedpasswordattemptdate", userSetting); }

        /// <summary>
        /// Static builder that lets callers choose the columns. fields becomes the select list, the
        /// filter is an And group holding one condition that the key equals id, and
        /// includeDisplayNameData is copied onto the query. Called with no fields, params passes an
        /// empty array rather than null.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
            return query;
        }

        /// <summary>
        /// Selects every column in GetFieldNames, passing includeFormattedData on as
        /// IncludeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Adds no condition, so inactive users are included too, unlike
        /// SystemUser.RetrieveMultipleQuery with includeInactive false.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }

        /// <summary>
        /// Culture name, such as "en-GB", used to build CurrentCulture. It must be set before
        /// CurrentCulture, FullDateTimeFormat or FormatDateTime is first read, because
        /// CreateSpecificCulture throws ArgumentNullException for null.
        /// </summary>
        [IgnoreDataMember]
        public string CultureName { get; set; }

        [IgnoreDataMember]
        public TimeZoneInfo TimeZoneInfo
        {
            get
            {
                if (_TimeZoneInfo == null)
                {
                    // Inside this property, TimeZoneInfo.Local and
                    // TimeZoneInfo.FindSystemTimeZoneById bind to the System.TimeZoneInfo type,
                    // not to this property. An empty TimeZoneId falls back to the machine's local
                    // zone. An id the system does not know makes FindSystemTimeZoneById throw
                    // TimeZoneNotFoundException; nothing is cached in that case, so the next read
                    // tries again.
                    _TimeZoneInfo = TimeZoneId.IsEmpty() ? TimeZoneInfo.Local : TimeZoneInfo.FindSystemTimeZoneById(TimeZoneId);
                }

                return _TimeZoneInfo;
            }
        }

        [IgnoreDataMember]
        public string FullDateTimeFormat
        {
            get
            {
                // Joins the culture's short date pattern and long time pattern with a space; for
                // en-GB that gives "dd/MM/yyyy HH:mm:ss".
                return CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CurrentCulture.DateTimeFormat.LongTimePattern;
            }
        }

        [IgnoreDataMember]
        public global::System.Globalization.CultureInfo CurrentCulture
        {
            get
            {
                if (_currentCulture == null)
                {
                    // CreateSpecificCulture turns a neutral name into a specific culture, e.g.
                    // "en" becomes en-US; a specific name such as "en-GB" is used as given.
                    _currentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(CultureName);
                }

                return _currentCulture;
            }
        }

        /// <summary>
        /// Converts a UTC value into this user's zone, and null passes through as null. With
        /// checkKind true, a value whose Kind is Local or Unspecified is returned unchanged, so
        /// only values marked Utc are converted. With checkKind false, Unspecified is treated as
        /// UTC, and Local makes ConvertTimeFromUtc throw ArgumentException. Example: 12:00 UTC
        /// converted for "GMT Standard Time" during UK summer time gives 13:00.
        /// </summary>
        public DateTime? ConvertTimeFromUtc(DateTime? dateValue, bool checkKind = false)
        {
            if (dateValue.HasValue == false)
            {
                return null;
            }

            if (checkKind)
            {
                if (dateValue.Value.Kind != DateTimeKind.Utc)
                {
                    return dateValue;
                }
            }

            // The leading TimeZoneInfo is the System type's static method; the second argument is
            // this class's property, resolved and cached on first use.
            return TimeZoneInfo.ConvertTimeFromUtc(dateValue.Value, TimeZoneInfo);
        }

        /// <summary>
        /// Formats without any time-zone conversion, so callers convert first with
        /// ConvertTimeFromUtc when needed; null gives an empty string. The pattern comes from
        /// CurrentCulture, but ToString receives no format provider. The date separator standing in
        /// for "/" and the AM/PM text therefore come from the thread's current culture.
        /// </summary>
        public string FormatDateTime(DateTime? datetime)
        {
            if (datetime == null)
            {
                return "";
            }
            return datetime.Value.ToString(FullDateTimeFormat);
        }
    }
}
