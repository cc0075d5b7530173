using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Database entity of Website
	/// </summary>
	[DataContract]
	public class WebsiteRecord : BusinessData
	{
		/// <summary>
		/// Passed to the base constructor and to every DataQuery built here. Changing it redirects
		/// all reads and writes of this entity.
		/// </summary>
		public const string DatabaseTableName = "website";
		/// <summary>
		/// The primary key column. It is used both for the id condition in RetriveByIdQuery and as
		/// the query's PrimaryKeyName.
		/// </summary>
		public const string DatabasePrimaryKeyName = "websiteid";
		/// <summary>
		/// The same value as Fields.Name. GetFieldNames() refers to this constant, so the two must
		/// stay equal.
		/// </summary>
		public const string PrimaryFieldName = "name";

        /// <summary>
		/// Database fields of entity
		/// </summary>
		/// <returns></returns>		
        public static string[] GetFieldNames()
        {
            // A new array is built on each call, so a caller may change the result without
            // affecting other callers. The names run in alphabetical order. PrimaryFieldName and
            // DatabasePrimaryKeyName sit at the places their values take in that order. Both query
            // builders below read from this list, so a column left out here is never selected by
            // them.
            return new string[] { 
                "accountlockoutduration", 
                "accountlockoutthreshold", 
                "applicationid", 
                "authenticationtypeid", 
                "defaultpinreceivingmethodid", 
                "defaulttextcolour", 
                "displayfooter", 
                "displayname", 
                "displayprivacypolicy", 
                "emailverificationrequired", 
                "enableaccountlocking", 
                "enabletwofactorauthentication", 
                "enforcepasswordhistory", 
                "footercontactemail", 
                "footercontactphoneandtimings", 
                "footercorporatewebsiteurl", 
                "footerfacebooklink", 
                "footerinstagramlink", 
                "footertwitterlink", 
                "footeryoutubelink", 
                "headerbackcolour", 
                "hidefeedback", 
                "hideloginregistration", 
                "homeimage", 
                "homepage", 
                "inactive", 
                "legacyvalidationkey", 
                "logo", 
                "maximumpasswordage", 
                "maxinvalidpinattemptallowed", 
                "memberhomepage", 
                "minimumlowercaseletters", 
                "minimumnumericcharacters", 
                "minimumpasswordage", 
                "minimumpasswordlength", 
                "minimumspecialcharacters", 
                "minimumuppercaseletters", 
                PrimaryFieldName, 
                "nhsloginapipath", 
                "nhsloginclientid", 
                "nhsloginencryptionkey", 
                "nhslogintoconsumerportalredirecturl", 
                "numberofpindigits", 
                "passwordresetexpirein", 
                "pinexpirein", 
                "portaltypeid", 
                "recaptchasecretkey", 
                "recaptchasitekey", 
                "recordsperpage", 
                "recordtypesjson", 
                "registrationdataformname", 
                "resetaccountlockoutcounterafter", 
                "resourcefileversion", 
                "robotsecuritytypeid", 
                "script", 
                "sessiontimeout", 
                "specialcharactersallowed", 
                "ssoaudienceuri", 
                "ssoemailclaimname", 
                "ssoentityid", 
                "ssoproviderurl", 
                "ssosignaturecertificate", 
                "stylesheet", 
                "userapprovalrequired", 
                "userrecordtypeid", 
                "validforconsent", 
                "version", 
                DatabasePrimaryKeyName, 
                "websiteurl" };
        }


		/// <summary>
		/// Create entity instance
		/// </summary>
		public WebsiteRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }


        /// <summary>
		/// Database field names
		/// </summary>
        public static class Fields 
        {
            /// <summary>
            /// These are static readonly rather than const. They cannot be used as switch case
            /// labels or attribute arguments, and their values are bound at run time rather than
            /// copied into calling assemblies. Each value must match the literal used by the
            /// property of the same name and the entry in GetFieldNames(). Renaming a column means
            /// changing all three places.
            /// </summary>
            public static readonly string AccountLockoutDuration = "accountlockoutduration";
            public static readonly string AccountLockoutThreshold = "accountlockoutthreshold";
            public static readonly string ApplicationId = "applicationid";
            public static readonly string AuthenticationTypeId = "authenticationtypeid";
            public static readonly string DefaultPinReceivingMethodId = "defaultpinreceivingmethodid";
            public static readonly string DefaultTextColour = "defaulttextcolour";
            public static readonly string DisplayFooter = "displayfooter";
            public static readonly string DisplayName = "displayname";
            public static readonly string DisplayPrivacyPolicy = "displayprivacypolicy";
            public static readonly string EmailVerificationRequired = "emailverificationrequired";
            public static readonly string EnableAccountLocking = "enableaccountlocking";
            public static readonly string EnableTwoFactorAuthentication = "enabletwofactorauthentication";
            public static readonly string EnforcePasswordHistory = "enforcepasswordhistory";
            public static readonly string FooterContactEmail = "footercontactemail";
            public static readonly string FooterContactPhoneAndTimings = "footercontactphoneandtimings";
            public static readonly string FooterCorporateWebsiteUrl = "footercorporatewebsiteurl";
            public static readonly string FooterFacebookLink = "footerfacebooklink";
            public static readonly string FooterInstagramLink = "footerinstagramlink";
            public static readonly string FooterTwitterLink = "footertwitterlink";
            public static readonly string FooterYouTubeLink = "footeryoutubelink";
            public static readonly string HeaderBackColour = "headerbackcolour";
            public static readonly string HideFeedback = "hidefeedback";
            public static readonly string HideLoginRegistration = "hideloginregistration";
            public static readonly string HomeImage = "homeimage";
            public static readonly string HomePage = "homepage";
            /// <summary>
            /// This name also appears in GetFieldNames(). No typed property below reads or writes
            /// it.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string LegacyValidationKey = "legacyvalidationkey";
            public static readonly string Logo = "logo";
            public static readonly string MaximumPasswordAge = "maximumpasswordage";
            public static readonly string MaxInvalidPinAttemptAllowed = "maxinvalidpinattemptallowed";
            public static readonly string MemberHomePage = "memberhomepage";
            public static readonly string MinimumLowerCaseLetters = "minimumlowercaseletters";
            public static readonly string MinimumNumericCharacters = "minimumnumericcharacters";
            public static readonly string MinimumPasswordAge = "minimumpasswordage";
            public static readonly string MinimumPasswordLength = "minimumpasswordlength";
            public static readonly string MinimumSpecialCharacters = "minimumspecialcharacters";
            public static readonly string MinimumUppercaseLetters = "minimumuppercaseletters";
            public static readonly string Name = "name";
            public static readonly string NHSLoginAPIPath = "nhsloginapipath";
            public static readonly string NHSLoginClientID = "nhsloginclientid";
            public static readonly string NHSLoginEncryptionKey = "nhsloginencryptionkey";
            public static readonly string NHSLoginToConsumerPortalRedirectURL = "nhslogintoconsumerportalredirecturl";
            public static readonly string NumberOfPinDigits = "numberofpindigits";
            public static readonly string PasswordResetExpireIn = "passwordresetexpirein";
            public static readonly string PinExpireIn = "pinexpirein";
            public static readonly string PortalTypeId = "portaltypeid";
            public static readonly string ReCaptchaSecretKey = "recaptchasecretkey";
            public static readonly string ReCaptchaSiteKey = "recaptchasitekey";
            public static readonly string RecordsPerPage = "recordsperpage";
            public static readonly string RecordTypesJson = "recordtypesjson";
            public static readonly string RegistrationDataFormName = "registrationdataformname";
            public static readonly string ResetAccountLockoutCounterAfter = "resetaccountlockoutcounterafter";
            public static readonly string ResourceFileVersion = "resourcefileversion";
            public static readonly string RobotSecurityTypeId = "robotsecuritytypeid";
            public static readonly string Script = "script";
            public static readonly string SessionTimeout = "sessiontimeout";
            public static readonly string SpecialCharactersAllowed = "specialcharactersallowed";
            public static readonly string SsoAudienceUri = "ssoaudienceuri";
            public static readonly string SsoEmailClaimName = "ssoemailclaimname";
            public static readonly string SsoEntityId = "ssoentityid";
            public static readonly string SsoProviderUrl = "ssoproviderurl";
            public static readonly string SsoSignatureCertificate = "ssosignaturecertificate";
            public static readonly string StyleSheet = "stylesheet";
            public static readonly string UserApprovalRequired = "userapprovalrequired";
            public static readonly string UserRecordTypeId = "userrecordtypeid";
            public static readonly string ValidForConsent = "validforconsent";
            public static readonly string Version = "version";
            public static readonly string WebsiteUrl = "websiteurl"; 
        }


        /// <summary>
		/// Account Lockout Duration attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? AccountLockoutDuration { get { return GetFieldValue<int?>("accountlockoutduration"); } set { this["accountlockoutduration"] = value; } }
        /// <summary>
		/// Account Lockout Threshold attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? AccountLockoutThreshold { get { return GetFieldValue<int?>("accountlockoutthreshold"); } set { this["accountlockoutthreshold"] = value; } }
        /// <summary>
		/// Application attribute.
		/// </summary>
        [IgnoreDataMember]
        public Guid? ApplicationId { get { return GetGuidValue("applicationid"); } set { this["applicationid"] = value; } }
        /// <summary>
		/// Authentication Type attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? AuthenticationTypeId { get { return GetFieldValue<int?>("authenticationtypeid"); } set { this["authenticationtypeid"] = value; } }
        /// <summary>
		/// Default Pin Receiving Method attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? DefaultPinReceivingMethodId { get { return GetFieldValue<int?>("defaultpinreceivingmethodid"); } set { this["defaultpinreceivingmethodid"] = value; } }
        /// <summary>
		/// Default Text Colour attribute.
		/// </summary>
        [IgnoreDataMember]
        public string DefaultTextColour { get { return GetFieldValue<string>("defaulttextcolour"); } set { this["defaulttextcolour"] = value; } }
        /// <summary>
		/// Display Footer attribute.
		/// </summary>
        [IgnoreDataMember]
        public bool? DisplayFooter { get { return GetFieldValue<bool?>("displayfooter"); } set { this["displayfooter"] = value; } }
        /// <summary>
		/// Display Website Name attribute.
		/// </summary>
        [IgnoreDataMember]
        public string DisplayName { get { return GetFieldValue<string>("displayname"); } set { this["displayname"] = value; } }
        /// <summary>
		/// Display Privacy Policy attribute.
		/// </summary>
        [IgnoreDataMember]
        public bool? DisplayPrivacyPolicy { get { return GetFieldValue<bool?>("displayprivacypolicy"); } set { this["displayprivacypolicy"] = value; } }
        /// <summary>
		/// Email Verification Required attribute.
		/// </summary>
        [IgnoreDataMember]
        public bool? EmailVerificationRequired { get { return GetFieldValue<bool?>("emailverificationrequired"); } set { this["emailverificationrequired"] = value; } }
        /// <summary>
		/// Enable Account Locking attribute.
		/// </summary>
        [IgnoreDataMember]
        public bool? EnableAccountLocking { get { return GetFieldValue<bool?>("enableaccountlocking"); } set { this["enableaccountlocking"] = value; } }
        /// <summary>
		/// Enable Two Factor Authentication attribute.
		/// </summary>
        [IgnoreDataMember]
        public bool? EnableTwoFactorAuthentication { get { return GetFieldValue<bool?>("enabletwofactorauthentication"); } set { this["enabletwofactorauthentication"] = value; } }
        /// <summary>
		/// Enforce Password History attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? EnforcePasswordHistory { get { return GetFieldValue<int?>("enforcepasswordhistory"); } set { this["enforcepasswordhistory"] = value; } }
        /// <summary>
		/// Website Email attribute.
		/// </summary>
        [IgnoreDataMember]
        public string FooterContactEmail { get { return GetFieldValue<string>("footercontactemail"); } set { this["footercontactemail"] = value; } }
        /// <summary>
		/// Website Phone And Timings attribute.
		/// </summary>
        [IgnoreDataMember]
        public string FooterContactPhoneAndTimings { get { return GetFieldValue<string>("footercontactphoneandtimings"); } set { this["footercontactphoneandtimings"] = value; } }
        /// <summary>
		/// Website Footer Corporate Website Url attribute.
		/// </summary>
        [IgnoreDataMember]
        public string FooterCorporateWebsiteUrl { get { return GetFieldValue<string>("footercorporatewebsiteurl"); } set { this["footercorporatewebsiteurl"] = value; } }
        /// <summary>
		/// Website Facebook attribute.
		/// </summary>
        [IgnoreDataMember]
        public string FooterFacebookLink { get { return GetFieldValue<string>("footerfacebooklink"); } set { this["footerfacebooklink"] = value; } }
        /// <summary>
		/// Website Instagram attribute.
		/// </summary>
        [IgnoreDataMember]
        public string FooterInstagramLink { get { return GetFieldValue<string>("footerinstagramlink"); } set { this["footerinstagramlink"] = value; } }
        /// <summary>
		/// Website Twitter attribute.
		/// </summary>
        [IgnoreDataMember]
        public string FooterTwitterLink { get { return GetFieldValue<string>("footertwitterlink"); } set { this["footertwitterlink"] = value; } }
        /// <summary>
		/// Website YouTube attribute.
		/// </summary>
        [IgnoreDataMember]
        public string FooterYouTubeLink { get { return GetFieldValue<string>("footeryoutubelink"); } set { this["footeryoutubelink"] = value; } }
        /// <summary>
		/// Header Back Colour attribute.
		/// </summary>
        [IgnoreDataMember]
        public string HeaderBackColour { get { return GetFieldValue<string>("headerbackcolour"); } set { this["headerbackcolour"] = value; } }
        /// <summary>
		/// Hide Feedback attribute.
		/// </summary>
        [IgnoreDataMember]
        public bool? HideFeedback { get { return GetFieldValue<bool?>("hidefeedback"); } set { this["hidefeedback"] = value; } }
        /// <summary>
		/// Hide Login Registration attribute.
		/// </summary>
        [IgnoreDataMember]
        public bool? HideLoginRegistration { get { return GetFieldValue<bool?>("hideloginregistration"); } set { this["hideloginregistration"] = value; } }
        /// <summary>
		/// Home Image attribute.
		/// </summary>
        [IgnoreDataMember]
        public string HomeImage { get { return GetFieldValue<string>("homeimage"); } set { this["homeimage"] = value; } }
        /// <summary>
		/// Home Page attribute.
		/// </summary>
        [IgnoreDataMember]
        public string HomePage { get { return GetFieldValue<string>("homepage"); } set { this["homepage"] = value; } }
        /// <summary>
		/// Legacy Validation Key attribute.
		/// </summary>
        [IgnoreDataMember]
        public string LegacyValidationKey { get { return GetFieldValue<string>("legacyvalidationkey"); } set { this["legacyvalidationkey"] = value; } }
        /// <summary>
		/// Logo attribute.
		/// </summary>
        [IgnoreDataMember]
        public string Logo { get { return GetFieldValue<string>("logo"); } set { this["logo"] = value; } }
        /// <summary>
		/// Maximum Password Age attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? MaximumPasswordAge { get { return GetFieldValue<int?>("maximumpasswordage"); } set { this["maximumpasswordage"] = value; } }
        /// <summary>
		/// Maximum no. of invalid Pin attempts allowed attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? MaxInvalidPinAttemptAllowed { get { return GetFieldValue<int?>("maxinvalidpinattemptallowed"); } set { this["maxinvalidpinattemptallowed"] = value; } }
        /// <summary>
		/// Member Home Page attribute.
		/// </summary>
        [IgnoreDataMember]
        public string MemberHomePage { get { return GetFieldValue<string>("memberhomepage"); } set { this["memberhomepage"] = value; } }
        /// <summary>
		/// Minimum Lower Case Letters attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? MinimumLowerCaseLetters { get { return GetFieldValue<int?>("minimumlowercaseletters"); } set { this["minimumlowercaseletters"] = value; } }
        /// <summary>
		/// Minimum Numeric Characters attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? MinimumNumericCharacters { get { return GetFieldValue<int?>("minimumnumericcharacters"); } set { this["minimumnumericcharacters"] = value; } }
        /// <summary>
		/// Minimum Password Age attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? MinimumPasswordAge { get { return GetFieldValue<int?>("minimumpasswordage"); } set { this["minimumpasswordage"] = value; } }
        /// <summary>
		/// Minimum Password Length attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? MinimumPasswordLength { get { return GetFieldValue<int?>("minimumpasswordlength"); } set { this["minimumpasswordlength"] = value; } }
        /// <summary>
		/// Minimum Special Characters attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? MinimumSpecialCharacters { get { return GetFieldValue<int?>("minimumspecialcharacters"); } set { this["minimumspecialcharacters"] = value; } }
        /// <summary>
		/// Minimum Upper Case Letters attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? MinimumUppercaseLetters { get { return GetFieldValue<int?>("minimumuppercaseletters"); } set { this["minimumuppercaseletters"] = value; } }
        /// <summary>
		/// Website Name attribute.
		/// </summary>
        [IgnoreDataMember]
        public string Name { get { return GetFieldValue<string>("name"); } set { this["name"] = value; } }
        /// <summary>
		/// NHS Login API Path attribute.
		/// </summary>
        [IgnoreDataMember]
        public string NHSLoginAPIPath { get { return GetFieldValue<string>("nhsloginapipath"); } set { this["nhsloginapipath"] = value; } }
        /// <summary>
		/// NHS Login Client ID attribute.
		/// </summary>
        [IgnoreDataMember]
        public string NHSLoginClientID { get { return GetFieldValue<string>("nhsloginclientid"); } set { this["nhsloginclientid"] = value; } }
        /// <summary>
		/// NHS Login Encryption Key attribute.
		/// </summary>
        [IgnoreDataMember]
        public Guid? NHSLoginEncryptionKey { get { return GetGuidValue("nhsloginencryptionkey"); } set { this["nhsloginencryptionkey"] = value; } }
        /// <summary>
		/// NHS Login to Consumer Portal Redirect URL attribute.
		/// </summary>
        [IgnoreDataMember]
        public string NHSLoginToConsumerPortalRedirectURL { get { return GetFieldValue<string>("nhslogintoconsumerportalredirecturl"); } set { this["nhslogintoconsumerportalredirecturl"] = value; } }
        /// <summary>
		/// No. of Pin Digits attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? NumberOfPinDigits { get { return GetFieldValue<int?>("numberofpindigits"); } set { this["numberofpindigits"] = value; } }
        /// <summary>
		/// Password Reset Process Expiry attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? PasswordResetExpireIn { get { return GetFieldValue<int?>("passwordresetexpirein"); } set { this["passwordresetexpirein"] = value; } }
        /// <summary>
		/// Pin Expiry attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? PinExpireIn { get { return GetFieldValue<int?>("pinexpirein"); } set { this["pinexpirein"] = value; } }
        /// <summary>
		/// Portal Type attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? PortalTypeId { get { return GetFieldValue<int?>("portaltypeid"); } set { this["portaltypeid"] = value; } }
        /// <summary>
		/// Re-Captcha Secret Key attribute.
		/// </summary>
        [IgnoreDataMember]
        public string ReCaptchaSecretKey { get { return GetFieldValue<string>("recaptchasecretkey"); } set { this["recaptchasecretkey"] = value; } }
        /// <summary>
		/// Re-Captcha Site Key attribute.
		/// </summary>
        [IgnoreDataMember]
        public string ReCaptchaSiteKey { get { return GetFieldValue<string>("recaptchasitekey"); } set { this["recaptchasitekey"] = value; } }
        /// <summary>
		/// Records Per Page attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? RecordsPerPage { get { return GetFieldValue<int?>("recordsperpage"); } set { this["recordsperpage"] = value; } }
        /// <summary>
		/// Record Types Json attribute.
		/// </summary>
        [IgnoreDataMember]
        public string RecordTypesJson { get { return GetFieldValue<string>("recordtypesjson"); } set { this["recordtypesjson"] = value; } }
        /// <summary>
		/// Registration Data Form Name attribute.
		/// </summary>
        [IgnoreDataMember]
        public string RegistrationDataFormName { get { return GetFieldValue<string>("registrationdataformname"); } set { this["registrationdataformname"] = value; } }
        /// <summary>
		/// Reset Account Lockout Counter After attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? ResetAccountLockoutCounterAfter { get { return GetFieldValue<int?>("resetaccountlockoutcounterafter"); } set { this["resetaccountlockoutcounterafter"] = value; } }
        /// <summary>
		/// Resource File Version attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? ResourceFileVersion { get { return GetFieldValue<int?>("resourcefileversion"); } set { this["resourcefileversion"] = value; } }
        /// <summary>
		/// Robot Security Type attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? RobotSecurityTypeId { get { return GetFieldValue<int?>("robotsecuritytypeid"); } set { this["robotsecuritytypeid"] = value; } }
        /// <summary>
		/// Script attribute.
		/// </summary>
        [IgnoreDataMember]
        public string Script { get { return GetFieldValue<string>("script"); } set { this["script"] = value; } }
        /// <summary>
		/// Session Timeout attribute.
		/// </summary>
        [IgnoreDataMember]
        public int? SessionTimeout { get { return GetFieldValue<int?>("sessiontimeout"); } set { this["sessiontimeout"] = value; } }
        /// <summary>
		/// Array of Special Characters Allowed attribute.
		/// </summary>
        [IgnoreDataMember]
        public string SpecialCharactersAllowed { get { return GetFieldValue<string>("specialcharactersallowed"); } set { this["specialcharactersallowed"] = value; } }
        /// <summary>
		/// SSO Audience Uri attribute.
		/// </summary>
        [IgnoreDataMember]
        public string SsoAudienceUri { get { return GetFieldValue<string>("ssoaudienceuri"); } set { this["ssoaudienceuri"] = value; } }
        /// <summary>
		/// SSO Email Claim Name attribute.
		/// </summary>
        [IgnoreDataMember]
        public string SsoEmailClaimName { get { return GetFieldValue<string>("ssoemailclaimname"); } set { this["ssoemailclaimname"] = value; } }
        /// <summary>
		/// SSO Entity ID attribute.
		/// </summary>
        [IgnoreDataMember]
        public string SsoEntityId { get { return GetFieldValue<string>("ssoentityid"); } set { this["ssoentityid"] = value; } }
        /// <summary>
		/// SSO Sign In URL attribute.
		/// </summary>
        [IgnoreDataMember]
        public string SsoProviderUrl { get { return GetFieldValue<string>("ssoproviderurl"); } set { this["ssoproviderurl"] = value; } }
        /// <summary>
		/// SSO Signature Certificate attribute.
		/// </summary>
        [IgnoreDataMember]
        public Guid? SsoSignatureCertificate { get { return GetGuidValue("ssosignaturecertificate"); } set { this["ssosignaturecertificate"] = value; } }
        /// <summary>
		/// Style Sheet attribute.
		/// </summary>
        [IgnoreDataMember]
        public string StyleSheet { get { return GetFieldValue<string>("stylesheet"); } set { this["stylesheet"] = value; } }
        /// <summary>
		/// User Approval Required attribute.
		/// </summary>
        [IgnoreDataMember]
        public bool? UserApprovalRequired { get { return GetFieldValue<bool?>("userapprovalrequired"); } set { this["userapprovalrequired"] = value; } }
        /// <summary>
		/// User Record Type attribute.
		/// </summary>
        [IgnoreDataMember]
        public Guid? UserRecordTypeId { get { return GetGuidValue("userrecordtypeid"); } set { this["userrecordtypeid"] = value; } }
        /// <summary>
		/// Valid For Consent attribute.
		/// </summary>
        [IgnoreDataMember]
        public bool? ValidForConsent { get { return GetFieldValue<bool?>("validforconsent"); } set { this["validforconsent"] = value; } }
        /// <summary>
		/// Version attribute.
		/// </summary>
        [IgnoreDataMember]
        public string Version { get { return GetFieldValue<string>("version"); } set { this["version"] = value; } }
        /// <summary>
		/// Website URL attribute.
		/// </summary>
        [IgnoreDataMember]
        public string WebsiteUrl { get { return GetFieldValue<string>("websiteurl"); } set { this["websiteurl"] = value; } }

        /// <summary>
        /// Display value of Application attribute.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationIdName
        {
            // The getter and setter work on the display text kept for the reference. The setter
            // does not change the stored ApplicationId value itself.
            get { return GetReferenceFieldValueName("applicationid"); }
            set { SetReferenceFieldValueName("applicationid", value); }
        }
        /// <summary>
        /// Display value of Authentication Type attribute.
        /// </summary>
        [IgnoreDataMember]
        public string AuthenticationTypeIdName
        {
            // This is the display text for the pick list value. AuthenticationTypeId holds the
            // stored number, and AuthenticationTypeIdCode gives the raw code. Setting this name
            // leaves the stored number unchanged.
            get { return GetReferenceFieldValueName("authenticationtypeid"); }
            set { SetReferenceFieldValueName("authenticationtypeid", value); }
        }
        /// <summary>
        /// Raw value of Authentication Type attribute.
        /// </summary>
        [IgnoreDataMember]
        public string AuthenticationTypeIdCode { get { return GetPickListCode("authenticationtypeid"); } }
        /// <summary>
        /// Display value of Default Pin Receiving Method attribute.
        /// </summary>
        [IgnoreDataMember]
        public string DefaultPinReceivingMethodIdName
        {
            // This is display text only. Setting it does not change DefaultPinReceivingMethodId.
            get { return GetReferenceFieldValueName("defaultpinreceivingmethodid"); }
            set { SetReferenceFieldValueName("defaultpinreceivingmethodid", value); }
        }
        /// <summary>
        /// Raw value of Default Pin Receiving Method attribute.
        /// </summary>
        [IgnoreDataMember]
        public string DefaultPinReceivingMethodIdCode { get { return GetPickListCode("defaultpinreceivingmethodid"); } }
        /// <summary>
        /// Display value of Portal Type attribute.
        /// </summary>
        [IgnoreDataMember]
        public string PortalTypeIdName
        {
            // This is display text only. Setting it does not change PortalTypeId.
            get { return GetReferenceFieldValueName("portaltypeid"); }
            set { SetReferenceFieldValueName("portaltypeid", value); }
        }
        /// <summary>
        /// Raw value of Portal Type attribute.
        /// </summary>
        [IgnoreDataMember]
        public string PortalTypeIdCode { get { return GetPickListCode("portaltypeid"); } }
        /// <summary>
        /// Display value of Robot Security Type attribute.
        /// </summary>
        [IgnoreDataMember]
        public string RobotSecurityTypeIdName
        {
            // This is display text only. Setting it does not change RobotSecurityTypeId.
            get { return GetReferenceFieldValueName("robotsecuritytypeid"); }
            set { SetReferenceFieldValueName("robotsecuritytypeid", value); }
        }
        /// <summary>
        /// Raw value of Robot Security Type attribute.
        /// </summary>
        [IgnoreDataMember]
        public string RobotSecurityTypeIdCode { get { return GetPickListCode("robotsecuritytypeid"); } }
        /// <summary>
        /// Display value of User Record Type attribute.
        /// </summary>
        [IgnoreDataMember]
        public string UserRecordTypeIdName
        {
            // UserRecordTypeId is read as a Guid, so this name is the display text of a referenced
            // record rather than of a pick list. Unlike the pick-list fields, it has no Code
            // counterpart.
            get { return GetReferenceFieldValueName("userrecordtypeid"); }
            set { SetReferenceFieldValueName("userrecordtypeid", value); }
        }

        /// <summary>
		/// Create retrieve query by id.
		/// </summary>
		/// <param name="id">Entity ID to query.</param>
        /// <param name="includeDisplayNameData">Flag to get referenced primary fields and pick list value</param>
        /// <param name="fields">Fields get included in query</param>
        /// <returns>A query for getting this entity by id</returns>	
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The field list is passed through as given, so an empty params array builds a query
            // with no named fields. Pass GetFieldNames() when every column is wanted, as the
            // instance overload does.
            DataQuery query = new DataQuery(DatabaseTableName, fields);

            // Setting the key name tells the query which column identifies a record.
            // RetriveMultipleQuery sets the same value.
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            // The filter combines its conditions with And. Any condition a caller adds later
            // narrows the single-id match further instead of widening it.
            query.Filter = new Query.DataFilter(Enums.LogicalOperator.And);

            // Matching on the primary key means at most one website row can come back for a given
            // id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            // The display name data comes back alongside the requested fields. The Name and Code
            // properties read from that data.
            query.IncludeDisplayNameData = includeDisplayNameData;

            return query;
        }
        /// <summary>
		/// Create retrieve query by id.
		/// </summary>
		/// <param name="id">Entity ID to query.</param>
        /// <param name="includeFormattedData">Flag to format field based on configuration</param>
        /// <returns>A query for getting this entity by id</returns>	
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // The flag arrives here as includeFormattedData and is passed on as
            // includeDisplayNameData. Both names refer to the same query setting.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
		/// Create retrieve query by multiple condition.
		/// </summary>
        /// <returns>A query for querying entity</returns>	
        public override DataQuery RetriveMultipleQuery()
        {
            // No filter is set here, so the query as returned covers every website row. Callers
            // must add their own conditions before running it.
            DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            
            return query;
        }


	}
}
