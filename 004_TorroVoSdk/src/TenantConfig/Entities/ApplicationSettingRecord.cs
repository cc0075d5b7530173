/*
 * Represents one row of the applicationsetting table as a BusinessData record whose values live in
 * the base class's field store, keyed by lower-case column name. Typed properties read and write
 * that store. The HasChanged and OldValue properties expose the base change tracking for the same
 * columns. The query methods build DataQuery objects over the table, choosing between a narrower
 * column list and a wider one that also carries createdon and modifiedon. A deserialization hook
 * restores the table and key names, and HostName and IsHttps are derived from ApplicationUrl.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;

using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using System.Runtime.ExceptionServices;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.TenantConfig.Entities {
    /// <summary>
    /// Marked for both binary and data-contract serialization. Because DataContract makes
    /// data-contract serialization opt-in, only members marked DataMember take part in it, and
    /// every typed property below is marked IgnoreDataMember instead.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ApplicationSettingRecord : BusinessData {

        #region --- CONST ---
        /// <summary>
        /// Table name passed to the base constructor, set again in OnDeserializing and used by
        /// every query below. The column names elsewhere in the class are plain lower-case literals
        /// that must match columns of this table.
        /// </summary>
        public const string DatabaseTableName = "applicationsetting";
        /// <summary>
        /// Primary key column: it heads GetFields, appears in GetAllFields, is the equality filter
        /// in RetriveByIdQuery and is the final sort key in RetrieveMultipleQuery.
        /// </summary>
        public const string DatabasePrimaryKeyName = "applicationsettingid";
		#endregion

		#region --- Define Returned Fields ---
		/// <summary>
		/// Column list for the default queries: the primary key first, then the setting columns in
		/// alphabetical order. It leaves out createdon and modifiedon, so RetriveByIdQuery without
		/// formatted data and RetriveMultipleQuery do not select those two columns. A column added
		/// to this class must be added here and to GetAllFields, or these queries will not select
		/// it.
		/// </summary>
		private string[] GetFields() {
			return new string[] { DatabasePrimaryKeyName
				,"adminappenabletwofactorauth"
				,"adminappurl"
				,"advancedssoidentityapiurl"
				,"advancedssotokenurl"
				,"advancedssourl"
				,"applicationurl"
				,"averageinstalltimeinminutes"
				,"createdbyuser"
				,"dataimportmaxconcurrent"
				,"enablemultifactorauthfornewportal"
				,"enablemultifactorauthnewtenants"
				,"helpdocssecret"
				,"helpdocsurl"
				,"hostedzoneid"
				,"installprocessmaxconcurrent"
				,"ispendoenabled"
				,"maxinstalltimeinminutes"
				,"maxlistenerrules"
				,"noreplyemailaddress"
				,"pendoappkey"
				,"schedulejobmaxrequestsperrun"
				,"schedulejobmaxruntimeinseconds"
				,"schedulejobperiterationdelayinmilliseconds"
				,"schedulejobsmaxconcurrent"
				,"ssoaccesstokencookiename"
				,"ssoauthenticationdomain"
				,"tenanturl"
				,"usenewbackgroundservices"
				,"usenewmobileservices"
				,"usenewportalservices"
			};
		}
		/// <summary>
		/// Wider column list, always used by RetrieveMultipleQuery(request) and added to
		/// RetriveByIdQuery when formatted data is asked for. It holds every name from GetFields
		/// plus createdon and modifiedon, which have no typed properties in this class. Here the
		/// primary key sits in alphabetical position rather than first.
		/// </summary>
		private string[] GetAllFields() {
			return new string[] { "adminappenabletwofactorauth"
				,"adminappurl"
				,"advancedssoidentityapiurl"
				,"advancedssotokenurl"
				,"advancedssourl"
				,DatabasePrimaryKeyName
				,"applicationurl"
				,"averageinstalltimeinminutes"
				,"createdbyuser"
				,"createdon"
				,"dataimportmaxconcurrent"
				,"enablemultifactorauthfornewportal"
				,"enablemultifactorauthnewtenants"
				,"helpdocssecret"
				,"helpdocsurl"
				,"hostedzoneid"
				,"installprocessmaxconcurrent"
				,"ispendoenabled"
				,"maxinstalltimeinminutes"
				,"maxlistenerrules"
				,"modifiedon"
				,"noreplyemailaddress"
				,"pendoappkey"
				,"schedulejobmaxrequestsperrun"
				,"schedulejobmaxruntimeinseconds"
				,"schedulejobperiterationdelayinmilliseconds"
				,"schedulejobsmaxconcurrent"
				,"ssoaccesstokencookiename"
				,"ssoauthenticationdomain"
				,"tenanturl"
				,"usenewbackgroundservices"
				,"usenewmobileservices"
				,"usenewportalservices"
			};
		}
		#endregion

		#region --- CONSTRUCTERS ---

		/// <summary>
		/// The object constructor.  Initialises the business object name and primary key name for use by the business
        /// object base functionality.
		/// </summary>
		public ApplicationSettingRecord() : 
				base(DatabaseTableName, DatabasePrimaryKeyName) {
            }
        #endregion

        #region --- PROPERTIES ---
        /// <summary>
        /// Each typed property is a thin wrapper over the base field store: the getter calls
        /// GetFieldValue&lt;T&gt; with the column name and the setter assigns through the base
        /// indexer. The same column string is repeated in the field lists, the HasChanged and
        /// OldValue accessors and, for text columns, ValidateMaxLength, so renaming a column means
        /// changing every copy. IgnoreDataMember keeps these wrappers out of data-contract
        /// serialization.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationUrl {
            get { return GetFieldValue<string>("applicationurl"); }
            set { this["applicationurl"] = value; }
        }

        [IgnoreDataMember]
        public string CreatedByUser {
            get { return GetFieldValue<string>("createdbyuser"); }
            set { this["createdbyuser"] = value; }
        }

        [IgnoreDataMember]
        public string PendoAppKey {
            get { return GetFieldValue<string>("pendoappkey"); }
            set { this["pendoappkey"] = value; }
        }

        /// <summary>
        /// Boolean and integer settings use nullable types, so a column with no value reads back as
        /// null rather than false or zero. A null here also makes the matching ShouldSerialize
        /// method below return false.
        /// </summary>
        [IgnoreDataMember]
        public Boolean? IsPendoEnabled {
            get { return GetFieldValue<Boolean?>("ispendoenabled"); }
            set { this["ispendoenabled"] = value; }
        }

        [IgnoreDataMember]
        public string TenantUrl {
            get { return GetFieldValue<string>("tenanturl"); }
            set { this["tenanturl"] = value; }
        }

        [IgnoreDataMember]
        public string NoReplyEmailAddress {
            get { return GetFieldValue<string>("noreplyemailaddress"); }
            set { this["noreplyemailaddress"] = value; }
        }

        [IgnoreDataMember]
        public string AdminAppUrl {
            get { return GetFieldValue<string>("adminappurl"); }
            set { this["adminappurl"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? AdminAppEnableTwoFactorAuth {
            get { return GetFieldValue<Boolean?>("adminappenabletwofactorauth"); }
            set { this["adminappenabletwofactorauth"] = value; }
        }

        [IgnoreDataMember]
        public string HelpDocsSecret {
            get { return GetFieldValue<string>("helpdocssecret"); }
            set { this["helpdocssecret"] = value; }
        }

        [IgnoreDataMember]
        public string HelpDocsUrl {
            get { return GetFieldValue<string>("helpdocsurl"); }
            set { this["helpdocsurl"] = value; }
        }

        /// <summary>
        /// No range check is applied to any integer setting in this class; ValidateMaxLength covers
        /// text columns only, so zero or negative values are stored as given.
        /// </summary>
        [IgnoreDataMember]
        public Int32? ScheduleJobsMaxConcurrent {
            get { return GetFieldValue<Int32?>("schedulejobsmaxconcurrent"); }
            set { this["schedulejobsmaxconcurrent"] = value; }
        }

        [IgnoreDataMember]
        public Int32? DataImportMaxConcurrent {
            get { return GetFieldValue<Int32?>("dataimportmaxconcurrent"); }
            set { this["dataimportmaxconcurrent"] = value; }
        }

        [IgnoreDataMember]
        public Int32? InstallProcessMaxConcurrent {
            get { return GetFieldValue<Int32?>("installprocessmaxconcurrent"); }
            set { this["installprocessmaxconcurrent"] = value; }
        }

        [IgnoreDataMember]
        public Int32? MaxInstallTimeInMinutes {
            get { return GetFieldValue<Int32?>("maxinstalltimeinminutes"); }
            set { this["maxinstalltimeinminutes"] = value; }
        }

        [IgnoreDataMember]
        public Int32? AverageInstallTimeInMinutes {
            get { return GetFieldValue<Int32?>("averageinstalltimeinminutes"); }
            set { this["averageinstalltimeinminutes"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? EnableMultiFactorAuthNewTenants {
            get { return GetFieldValue<Boolean?>("enablemultifactorauthnewtenants"); }
            set { this["enablemultifactorauthnewtenants"] = value; }
        }

        [IgnoreDataMember]
        public Int32? ScheduleJobPerIterationDelayInMilliSeconds {
            get { return GetFieldValue<Int32?>("schedulejobperiterationdelayinmilliseconds"); }
            set { this["schedulejobperiterationdelayinmilliseconds"] = value; }
        }

        [IgnoreDataMember]
        public Int32? ScheduleJobMaxRequestsPerRun {
            get { return GetFieldValue<Int32?>("schedulejobmaxrequestsperrun"); }
            set { this["schedulejobmaxrequestsperrun"] = value; }
        }

        [IgnoreDataMember]
        public Int32? ScheduleJobMaxRunTimeInSeconds {
            get { return GetFieldValue<Int32?>("schedulejobmaxruntimeinseconds"); }
            set { this["schedulejobmaxruntimeinseconds"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? EnableMultiFactorAuthForNewPortal {
            get { return GetFieldValue<Boolean?>("enablemultifactorauthfornewportal"); }
            set { this["enablemultifactorauthfornewportal"] = value; }
        }

        /// <summary>
        /// HostedZoneId is limited to 50 characters in ValidateMaxLength.
        /// </summary>
        [IgnoreDataMember]
        public string HostedZoneId {
            get { return GetFieldValue<string>("hostedzoneid"); }
            set { this["hostedzoneid"] = value; }
        }

        [IgnoreDataMember]
        public string AdvancedSSOUrl {
            get { return GetFieldValue<string>("advancedssourl"); }
            set { this["advancedssourl"] = value; }
        }

        [IgnoreDataMember]
        public string AdvancedSSOIdentityApiUrl {
            get { return GetFieldValue<string>("advancedssoidentityapiurl"); }
            set { this["advancedssoidentityapiurl"] = value; }
        }

        [IgnoreDataMember]
        public string AdvancedSSOTokenUrl {
            get { return GetFieldValue<string>("advancedssotokenurl"); }
            set { this["advancedssotokenurl"] = value; }
        }

        [IgnoreDataMember]
        public string SSOAccessTokenCookieName {
            get { return GetFieldValue<string>("ssoaccesstokencookiename"); }
            set { this["ssoaccesstokencookiename"] = value; }
        }

        [IgnoreDataMember]
        public string SSOAuthenticationDomain {
            get { return GetFieldValue<string>("ssoauthenticationdomain"); }
            set { this["ssoauthenticationdomain"] = value; }
        }

        /// <summary>
        /// The three UseNew switches are independent nullable flags; nothing in this class relates
        /// them, so each can be null, true or false regardless of the others.
        /// </summary>
        [IgnoreDataMember]
        public Boolean? UseNewBackgroundServices {
            get { return GetFieldValue<Boolean?>("usenewbackgroundservices"); }
            set { this["usenewbackgroundservices"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? UseNewPortalServices {
            get { return GetFieldValue<Boolean?>("usenewportalservices"); }
            set { this["usenewportalservices"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? UseNewMobileServices {
            get { return GetFieldValue<Boolean?>("usenewmobileservices"); }
            set { this["usenewmobileservices"] = value; }
        }

        [IgnoreDataMember]
        public Int32? MaxListenerRules {
            get { return GetFieldValue<Int32?>("maxlistenerrules"); }
            set { this["maxlistenerrules"] = value; }
        }

        /// <summary>
        /// Each HasChanged property passes its column name to the base HasChanged, so the answer
        /// comes from the base change tracking, not from comparing the typed value here. XmlIgnore
        /// keeps these read-only flags out of XML output.
        /// </summary>
        [XmlIgnore]
        public bool ApplicationUrlHasChanged { 
            get { return HasChanged("applicationurl"); }
        }

        [XmlIgnore]
        public bool CreatedByUserHasChanged { 
            get { return HasChanged("createdbyuser"); }
        }

        [XmlIgnore]
        public bool PendoAppKeyHasChanged { 
            get { return HasChanged("pendoappkey"); }
        }

        [XmlIgnore]
        public bool IsPendoEnabledHasChanged { 
            get { return HasChanged("ispendoenabled"); }
        }

        [XmlIgnore]
        public bool TenantUrlHasChanged { 
            get { return HasChanged("tenanturl"); }
        }

        [XmlIgnore]
        public bool NoReplyEmailAddressHasChanged { 
            get { return HasChanged("noreplyemailaddress"); }
        }

        [XmlIgnore]
        public bool AdminAppUrlHasChanged { 
            get { return HasChanged("adminappurl"); }
        }

        [XmlIgnore]
        public bool AdminAppEnableTwoFactorAuthHasChanged { 
            get { return HasChanged("adminappenabletwofactorauth"); }
        }

        [XmlIgnore]
        public bool HelpDocsSecretHasChanged { 
            get { return HasChanged("helpdocssecret"); }
        }

        [XmlIgnore]
        public bool HelpDocsUrlHasChanged { 
            get { return HasChanged("helpdocsurl"); }
        }

        [XmlIgnore]
        public bool ScheduleJobsMaxConcurrentHasChanged { 
            get { return HasChanged("schedulejobsmaxconcurrent"); }
        }

        [XmlIgnore]
        public bool DataImportMaxConcurrentHasChanged { 
            get { return HasChanged("dataimportmaxconcurrent"); }
        }

        [XmlIgnore]
        public bool InstallProcessMaxConcurrentHasChanged { 
            get { return HasChanged("installprocessmaxconcurrent"); }
        }

        [XmlIgnore]
        public bool MaxInstallTimeInMinutesHasChanged { 
            get { return HasChanged("maxinstalltimeinminutes"); }
        }

        [XmlIgnore]
        public bool AverageInstallTimeInMinutesHasChanged { 
            get { return HasChanged("averageinstalltimeinminutes"); }
        }

        [XmlIgnore]
        public bool EnableMultiFactorAuthNewTenantsHasChanged { 
            get { return HasChanged("enablemultifactorauthnewtenants"); }
        }

        [XmlIgnore]
        public bool ScheduleJobPerIterationDelayInMilliSecondsHasChanged { 
            get { return HasChanged("schedulejobperiterationdelayinmilliseconds"); }
        }

        [XmlIgnore]
        public bool ScheduleJobMaxRequestsPerRunHasChanged { 
            get { return HasChanged("schedulejobmaxrequestsperrun"); }
        }

        [XmlIgnore]
        public bool ScheduleJobMaxRunTimeInSecondsHasChanged { 
            get { return HasChanged("schedulejobmaxruntimeinseconds"); }
        }

        [XmlIgnore]
        public bool EnableMultiFactorAuthForNewPortalHasChanged { 
            get { return HasChanged("enablemultifactorauthfornewportal"); }
        }

        [XmlIgnore]
        public bool HostedZoneIdHasChanged { 
            get { return HasChanged("hostedzoneid"); }
        }

        [XmlIgnore]
        public bool AdvancedSSOUrlHasChanged { 
            get { return HasChanged("advancedssourl"); }
        }

        [XmlIgnore]
        public bool AdvancedSSOIdentityApiUrlHasChanged { 
            get { return HasChanged("advancedssoidentityapiurl"); }
        }

        [XmlIgnore]
        public bool AdvancedSSOTokenUrlHasChanged { 
            get { return HasChanged("advancedssotokenurl"); }
        }

        [XmlIgnore]
        public bool SSOAccessTokenCookieNameHasChanged { 
            get { return HasChanged("ssoaccesstokencookiename"); }
        }

        [XmlIgnore]
        public bool SSOAuthenticationDomainHasChanged { 
            get { return HasChanged("ssoauthenticationdomain"); }
        }

        [XmlIgnore]
        public bool UseNewBackgroundServicesHasChanged { 
            get { return HasChanged("usenewbackgroundservices"); }
        }

        [XmlIgnore]
        public bool UseNewPortalServicesHasChanged { 
            get { return HasChanged("usenewportalservices"); }
        }

        [XmlIgnore]
        public bool UseNewMobileServicesHasChanged { 
            get { return HasChanged("usenewmobileservices"); }
        }

        [XmlIgnore]
        public bool MaxListenerRulesHasChanged { 
            get { return HasChanged("maxlistenerrules"); }
        }
        /// <summary>
        /// OldValue properties read the previous value of the same column through
        /// GetPreviousFieldValue&lt;T&gt;, using the same type as the live property, so Boolean and
        /// integer columns come back nullable. Read them together with the HasChanged flag for the
        /// same column when deciding whether a setting was edited.
        /// </summary>
        [XmlIgnore]
        public string ApplicationUrlOldValue {
            get { return GetPreviousFieldValue<string>("applicationurl"); }
        }

        [XmlIgnore]
        public string CreatedByUserOldValue {
            get { return GetPreviousFieldValue<string>("createdbyuser"); }
        }

        [XmlIgnore]
        public string PendoAppKeyOldValue {
            get { return GetPreviousFieldValue<string>("pendoappkey"); }
        }

        [XmlIgnore]
        public Boolean? IsPendoEnabledOldValue {
            get { return GetPreviousFieldValue<Boolean?>("ispendoenabled"); }
        }

        [XmlIgnore]
        public string TenantUrlOldValue {
            get { return GetPreviousFieldValue<string>("tenanturl"); }
        }

        [XmlIgnore]
        public string NoReplyEmailAddressOldValue {
            get { return GetPreviousFieldValue<string>("noreplyemailaddress"); }
        }

        [XmlIgnore]
        public string AdminAppUrlOldValue {
            get { return GetPreviousFieldValue<string>("adminappurl"); }
        }

        [XmlIgnore]
        public Boolean? AdminAppEnableTwoFactorAuthOldValue {
            get { return GetPreviousFieldValue<Boolean?>("adminappenabletwofactorauth"); }
        }

        [XmlIgnore]
        public string HelpDocsSecretOldValue {
            get { return GetPreviousFieldValue<string>("helpdocssecret"); }
        }

        [XmlIgnore]
        public string HelpDocsUrlOldValue {
            get { return GetPreviousFieldValue<string>("helpdocsurl"); }
        }

        [XmlIgnore]
        public Int32? ScheduleJobsMaxConcurrentOldValue {
            get { return GetPreviousFieldValue<Int32?>("schedulejobsmaxconcurrent"); }
        }

        [XmlIgnore]
        public Int32? DataImportMaxConcurrentOldValue {
            get { return GetPreviousFieldValue<Int32?>("dataimportmaxconcurrent"); }
        }

        [XmlIgnore]
        public Int32? InstallProcessMaxConcurrentOldValue {
            get { return GetPreviousFieldValue<Int32?>("installprocessmaxconcurrent"); }
        }

        [XmlIgnore]
        public Int32? MaxInstallTimeInMinutesOldValue {
            get { return GetPreviousFieldValue<Int32?>("maxinstalltimeinminutes"); }
        }

        [XmlIgnore]
        public Int32? AverageInstallTimeInMinutesOldValue {
            get { return GetPreviousFieldValue<Int32?>("averageinstalltimeinminutes"); }
        }

        [XmlIgnore]
        public Boolean? EnableMultiFactorAuthNewTenantsOldValue {
            get { return GetPreviousFieldValue<Boolean?>("enablemultifactorauthnewtenants"); }
        }

        [XmlIgnore]
        public Int32? ScheduleJobPerIterationDelayInMilliSecondsOldValue {
            get { return GetPreviousFieldValue<Int32?>("schedulejobperiterationdelayinmilliseconds"); }
        }

        [XmlIgnore]
        public Int32? ScheduleJobMaxRequestsPerRunOldValue {
            get { return GetPreviousFieldValue<Int32?>("schedulejobmaxrequestsperrun"); }
        }

        [XmlIgnore]
        public Int32? ScheduleJobMaxRunTimeInSecondsOldValue {
            get { return GetPreviousFieldValue<Int32?>("schedulejobmaxruntimeinseconds"); }
        }

        [XmlIgnore]
        public Boolean? EnableMultiFactorAuthForNewPortalOldValue {
            get { return GetPreviousFieldValue<Boolean?>("enablemultifactorauthfornewportal"); }
        }

        [XmlIgnore]
        public string HostedZoneIdOldValue {
            get { return GetPreviousFieldValue<string>("hostedzoneid"); }
        }

        [XmlIgnore]
        public string AdvancedSSOUrlOldValue {
            get { return GetPreviousFieldValue<string>("advancedssourl"); }
        }

        [XmlIgnore]
        public string AdvancedSSOIdentityApiUrlOldValue {
            get { return GetPreviousFieldValue<string>("advancedssoidentityapiurl"); }
        }

        [XmlIgnore]
        public string AdvancedSSOTokenUrlOldValue {
            get { return GetPreviousFieldValue<string>("advancedssotokenurl"); }
        }

        [XmlIgnore]
        public string SSOAccessTokenCookieNameOldValue {
            get { return GetPreviousFieldValue<string>("ssoaccesstokencookiename"); }
        }

        [XmlIgnore]
        public string SSOAuthenticationDomainOldValue {
            get { return GetPreviousFieldValue<string>("ssoauthenticationdomain"); }
        }

        [XmlIgnore]
        public Boolean? UseNewBackgroundServicesOldValue {
            get { return GetPreviousFieldValue<Boolean?>("usenewbackgroundservices"); }
        }

        [XmlIgnore]
        public Boolean? UseNewPortalServicesOldValue {
            get { return GetPreviousFieldValue<Boolean?>("usenewportalservices"); }
        }

        [XmlIgnore]
        public Boolean? UseNewMobileServicesOldValue {
            get { return GetPreviousFieldValue<Boolean?>("usenewmobileservices"); }
        }

        [XmlIgnore]
        public Int32? MaxListenerRulesOldValue {
            get { return GetPreviousFieldValue<Int32?>("maxlistenerrules"); }
        }
		/// <summary>
		/// ShouldSerialize followed by a property name is the convention that XmlSerializer and
		/// Json.NET check before writing that property. Returning false for a null value omits the
		/// entry instead of writing a nil or null one. Only the nullable Boolean and integer
		/// properties have such a method, and each method here mirrors exactly one of them; the
		/// string properties have none.
		/// </summary>
		public bool ShouldSerializeIsPendoEnabled() {
			return IsPendoEnabled != null;
		}

		public bool ShouldSerializeAdminAppEnableTwoFactorAuth() {
			return AdminAppEnableTwoFactorAuth != null;
		}

		public bool ShouldSerializeScheduleJobsMaxConcurrent() {
			return ScheduleJobsMaxConcurrent != null;
		}

		public bool ShouldSerializeDataImportMaxConcurrent() {
			return DataImportMaxConcurrent != null;
		}

		public bool ShouldSerializeInstallProcessMaxConcurrent() {
			return InstallProcessMaxConcurrent != null;
		}

		public bool ShouldSerializeMaxInstallTimeInMinutes() {
			return MaxInstallTimeInMinutes != null;
		}

		public bool ShouldSerializeAverageInstallTimeInMinutes() {
			return AverageInstallTimeInMinutes != null;
		}

		public bool ShouldSerializeEnableMultiFactorAuthNewTenants() {
			return EnableMultiFactorAuthNewTenants != null;
		}

		public bool ShouldSerializeScheduleJobPerIterationDelayInMilliSeconds() {
			return ScheduleJobPerIterationDelayInMilliSeconds != null;
		}

		public bool ShouldSerializeScheduleJobMaxRequestsPerRun() {
			return ScheduleJobMaxRequestsPerRun != null;
		}

		public bool ShouldSerializeScheduleJobMaxRunTimeInSeconds() {
			return ScheduleJobMaxRunTimeInSeconds != null;
		}

		public bool ShouldSerializeEnableMultiFactorAuthForNewPortal() {
			return EnableMultiFactorAuthForNewPortal != null;
		}

		public bool ShouldSerializeUseNewBackgroundServices() {
			return UseNewBackgroundServices != null;
		}

		public bool ShouldSerializeUseNewPortalServices() {
			return UseNewPortalServices != null;
		}

		public bool ShouldSerializeUseNewMobileServices() {
			return UseNewMobileServices != null;
		}

		/// <summary>
		/// MaxListenerRules follows the same rule: a record with no value for that column writes no
		/// MaxListenerRules entry.
		/// </summary>
		public bool ShouldSerializeMaxListenerRules() {
			return MaxListenerRules != null;
		}
        #endregion

        #region --- QUERIES ---
        /// <summary>
        /// Builds a single-record query without running it: it selects GetFields by default, sets
        /// the primary key name and an empty AND filter, and then adds an equality condition on the
        /// primary key for the given id.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
            DataQuery query = 
                new DataQuery(DatabaseTableName, GetFields())
                    {
                        PrimaryKeyName = DatabasePrimaryKeyName,
                        Filter      = new DataFilter(LogicalOperator.And)
                    };

            // Formatted data widens the select list with GetAllFields. The only columns this adds
            // beyond GetFields are createdon and modifiedon.
            if (includeFormattedData) {
                query.AddThisTableFields(GetAllFields());
            }
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id, null);
            return query;
        }
        
        /// <summary>
        /// Returns a query over GetFields with no condition, no order and no paging. The AND filter
        /// starts empty, so the query as returned matches every row of the table.
        /// </summary>
        public override DataQuery RetriveMultipleQuery() {
            DataQuery query = 
                new DataQuery(DatabaseTableName, GetFields())
                    {
                        PrimaryKeyName          = DatabasePrimaryKeyName,
                        Filter                  = new DataFilter(LogicalOperator.And)
                    };
            return query;
        }

        /// <summary>
        /// Request-driven variant. Unlike the two methods above, it always selects GetAllFields, so
        /// createdon and modifiedon are requested whatever the request says about formatted data.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request) {
            DataQuery query = 
                new DataQuery(DatabaseTableName, GetAllFields())
                    {
                        PrimaryKeyName          = DatabasePrimaryKeyName,
                        Filter                  = new DataFilter(LogicalOperator.And)
                    };
			bool includeFormattedData = request.IncludeFormattedData ?? false;
			// When UsePaging is true, PageNumber and RecordsPerPage are read through .Value, so
			// both must have values. For example, page 3 with 50 records per page is copied across
			// unchanged, and any offset arithmetic is left to DataQuery.
			if (request.UsePaging) {
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Caller sort options replace whatever orders the query already had. A null or empty
			// list leaves the existing orders untouched.
			if (request.SortOptions != null && request.SortOptions.Count > 0) {
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

            // Added after the caller's orders, so the primary key is always the last sort key.
            // With no caller options it becomes the only one, giving a fixed ascending-id order.
            // For example, sorting by applicationurl orders by applicationurl and then by
            // applicationsettingid.
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
            return query;
        }
        #endregion

        #region --- VALIDATION ---
		/// <summary>
		/// Checks the text columns against their length limits one at a time, in the order listed,
		/// so if a check throws, the later columns are not checked. For example, a 51-character
		/// PendoAppKey exceeds its limit of 50. Boolean and integer columns are not checked here.
		/// </summary>
		private void ValidateMaxLength() {
			ParameterHandler.ThrowIfMaxLengthExceed(ApplicationUrl, "ApplicationUrl", "Validation", 2000);
			ParameterHandler.ThrowIfMaxLengthExceed(CreatedByUser, "CreatedByUser", "Validation", 300);
			ParameterHandler.ThrowIfMaxLengthExceed(PendoAppKey, "PendoAppKey", "Validation", 50);
			ParameterHandler.ThrowIfMaxLengthExceed(TenantUrl, "TenantUrl", "Validation", 2000);
			ParameterHandler.ThrowIfMaxLengthExceed(NoReplyEmailAddress, "NoReplyEmailAddress", "Validation", 100);
			ParameterHandler.ThrowIfMaxLengthExceed(AdminAppUrl, "AdminAppUrl", "Validation", 2000);
			// HelpDocsSecret shares the 2000-character limit of ApplicationUrl, TenantUrl,
			// AdminAppUrl and HelpDocsUrl.
			ParameterHandler.ThrowIfMaxLengthExceed(HelpDocsSecret, "HelpDocsSecret", "Validation", 2000);
			ParameterHandler.ThrowIfMaxLengthExceed(HelpDocsUrl, "HelpDocsUrl", "Validation", 2000);
			ParameterHandler.ThrowIfMaxLengthExceed(HostedZoneId, "HostedZoneId", "Validation", 50);
			// The three AdvancedSSO URL columns and the two SSO columns below all use a
			// 50-character limit, not the 2000 used for the other URL columns.
			ParameterHandler.ThrowIfMaxLengthExceed(AdvancedSSOUrl, "AdvancedSSOUrl", "Validation", 50);
			ParameterHandler.ThrowIfMaxLengthExceed(AdvancedSSOIdentityApiUrl, "AdvancedSSOIdentityApiUrl", "Validation", 50);
			ParameterHandler.ThrowIfMaxLengthExceed(AdvancedSSOTokenUrl, "AdvancedSSOTokenUrl", "Validation", 50);
			ParameterHandler.ThrowIfMaxLengthExceed(SSOAccessTokenCookieName, "SSOAccessTokenCookieName", "Validation", 50);
			ParameterHandler.ThrowIfMaxLengthExceed(SSOAuthenticationDomain, "SSOAuthenticationDomain", "Validation", 50);
		}
        #endregion

        #region --- NON-REAL PROPERTIES ---
        /// <summary>
        /// Data-contract deserialization creates the object without running its constructor, so the
        /// names normally set through base(DatabaseTableName, DatabasePrimaryKeyName) would stay
        /// unset. This hook runs before members are filled and sets them again, so a deserialized
        /// record carries the same table and key names as a constructed one.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c) {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName     = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Audit hook for this record. Only SetTimeStampValues runs, driven by the operation; the
        /// user id and full name passed in are not written to any column here.
        /// </summary>
        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation) {
            SetTimeStampValues(operation);
        }

        /// <summary>
        /// If application URL is empty or null it will return false.
        /// </summary>
        public Boolean IsHttps {
            get {
                // ApplicationUrl is read through GetFieldValue on each access, so the empty check
                // and the prefix test each read the current field value.
                if(ApplicationUrl.IsEmpty()) { return false; }
                return ApplicationUrl.ToLower().StartsWith("https");
            }
        }
        /// <summary>
        /// If application URL is empty or null it will return blank
        /// </summary>
        public string HostName {
            get {
                // An empty string, not null, comes back when there is no URL, so callers can
                // compare or concatenate the result without a null check.
                if(ApplicationUrl.IsEmpty()) { return ""; }
                string host = ApplicationUrl.ToLower().Replace("https://","").Replace("http://","");
                int end = host.IndexOfAny(new[] { '/', '?', '#' });
                return end >= 0 ? host.Substring(0, end) : host;
            }
        }
        #endregion
    }
}
