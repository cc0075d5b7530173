/*
 * Lower-case database names for the columns of the application settings table, with maximum
 * lengths for some of its text columns. The strings name columns only; they hold no setting
 * values.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class ApplicationSettingProperties
    {
        /// <summary>
        /// Table and primary key names, used in the same way as the const pair in the load balancer
        /// entity.
        /// </summary>
        public static readonly string DatabaseTableName = "applicationsetting";
        public static readonly string DatabasePrimaryKeyName = "applicationsettingid";

        /// <summary>
        /// Each constant is a column name, spelled exactly as stored, and is used as a key when
        /// reading or writing a field.
        /// </summary>
        public static readonly string ApplicationUrl = "applicationurl";
        public static readonly string CreatedByUser = "createdbyuser";
        public static readonly string PendoAppKey = "pendoappkey";
        public static readonly string IsPendoEnabled = "ispendoenabled";
        public static readonly string TenantUrl = "tenanturl";
        public static readonly string NoReplyEmailAddress = "noreplyemailaddress";
        public static readonly string AdminAppUrl = "adminappurl";
        public static readonly string AdminAppEnableTwoFactorAuth = "adminappenabletwofactorauth";
        public static readonly string HelpDocsSecret = "helpdocssecret";
        public static readonly string HelpDocsUrl = "helpdocsurl";
        /// <summary>
        /// These columns name counts, limits and time spans for scheduling, imports and installs;
        /// the unit is part of the column name.
        /// </summary>
        public static readonly string ScheduleJobsMaxConcurrent = "schedulejobsmaxconcurrent";
        public static readonly string DataImportMaxConcurrent = "dataimportmaxconcurrent";
        public static readonly string InstallProcessMaxConcurrent = "installprocessmaxconcurrent";
        public static readonly string MaxInstallTimeInMinutes = "maxinstalltimeinminutes";
        public static readonly string AverageInstallTimeInMinutes = "averageinstalltimeinminutes";
        public static readonly string EnableMultiFactorAuthNewTenants = "enablemultifactorauthnewtenants";
        public static readonly string ScheduleJobPerIterationDelayInMilliSeconds = "schedulejobperiterationdelayinmilliseconds";
        public static readonly string ScheduleJobMaxRequestsPerRun = "schedulejobmaxrequestsperrun";
        public static readonly string ScheduleJobMaxRunTimeInSeconds = "schedulejobmaxruntimeinseconds";
        public static readonly string EnableMultiFactorAuthForNewPortal = "enablemultifactorauthfornewportal";
        public static readonly string HostedZoneId = "hostedzoneid";
        public static readonly string AdvancedSSOUrl = "advancedssourl";
        public static readonly string AdvancedSSOIdentityApiUrl = "advancedssoidentityapiurl";
        public static readonly string AdvancedSSOTokenUrl = "advancedssotokenurl";
        public static readonly string SSOAccessTokenCookieName = "ssoaccesstokencookiename";
        public static readonly string SSOAuthenticationDomain = "ssoauthenticationdomain";
        /// <summary>
        /// Switch columns for the newer background, portal and mobile services.
        /// </summary>
        public static readonly string UseNewBackgroundServices = "usenewbackgroundservices";
        public static readonly string UseNewPortalServices = "usenewportalservices";
        public static readonly string UseNewMobileServices = "usenewmobileservices";
        public static readonly string MaxListenerRules = "maxlistenerrules";

        /// <summary>
        /// Each limit pairs with the column of the same prefix. Columns with no entry, such as the
        /// flags and counts, have no length limit here.
        /// </summary>
        public static readonly int ApplicationUrl_MaxLength = 2000;
        public static readonly int CreatedByUser_MaxLength = 300;
        public static readonly int PendoAppKey_MaxLength = 50;
        public static readonly int TenantUrl_MaxLength = 2000;
        public static readonly int NoReplyEmailAddress_MaxLength = 100;
        public static readonly int AdminAppUrl_MaxLength = 2000;
        public static readonly int HelpDocsSecret_MaxLength = 2000;
        public static readonly int HelpDocsUrl_MaxLength = 2000;
        /// <summary>
        /// The hosted zone, SSO and cookie columns share a 50-character limit.
        /// </summary>
        public static readonly int HostedZoneId_MaxLength = 50;
        public static readonly int AdvancedSSOUrl_MaxLength = 50;
        public static readonly int AdvancedSSOIdentityApiUrl_MaxLength = 50;
        public static readonly int AdvancedSSOTokenUrl_MaxLength = 50;
        public static readonly int SSOAccessTokenCookieName_MaxLength = 50;
        public static readonly int SSOAuthenticationDomain_MaxLength = 50;
    }
}
