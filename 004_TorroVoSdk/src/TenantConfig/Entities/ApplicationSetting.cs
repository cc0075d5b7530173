/*
 * Maps one row of the "applicationsetting" table onto a serializable, cacheable object whose
 * settings are nullable typed properties. Column values come in one at a time through SetValue,
 * matched by lowercase column name, and go back out through ToBusinessData into an
 * ApplicationSettingRecord keyed by the same names. RetrieveByIdQuery and RetrieveMultipleQuery
 * both select the column list from GetFields, so that list, the switch in SetValue and the record
 * keys must be kept in step when a column is added. The ShouldSerialize methods let Json.NET omit
 * unset nullable values, OnDeserializing restores the table and key names, and the ICacheData
 * members report that no name or group index is kept.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities

{
    /// <summary>
    /// Both [Serializable] and [DataContract] are applied; with [DataContract], only members marked
    /// [DataMember] take part in data-contract serialization, and Json.NET follows the same opt-in
    /// rule.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ApplicationSetting : Sdk.SystemEntities.CachedInstance, LorvoVia.Foundation.Interface.ICacheData
    {
        /// <summary>
        /// Passed to the base constructor, used as the table in both queries, and set again in
        /// OnDeserializing.
        /// </summary>
        public const string DatabaseTableName = "applicationsetting";
        /// <summary>
        /// Must stay a const, because SetValue uses it as a case label; it is also the key column
        /// in GetFields, in the queries and in ToBusinessData.
        /// </summary>
        public const string DatabasePrimaryKeyName = "applicationsettingid";
        /// <summary>
        /// Gives the columns selected by both retrieve queries. Several listed columns, such as
        /// createdon, modifiedon and awsregion, have no property here, so SetValue passes over them
        /// and they are not carried into the object.
        /// </summary>
        private String[] GetFields()
        {
            return new[] { "adminappenabletwofactorauth","adminappurl","advancedssoidentityapiurl","advancedssotokenurl","advancedssourl",DatabasePrimaryKeyName,"applicationurl","availabilitygroupname","averageinstalltimeinminutes","awsmysqlreadernode","awsmysqlwriternode","awsregion","awss3bucketname","createdbyuser","createdon","dataimportmaxconcurrent","enablemultifactorauthfornewportal","enablemultifactorauthnewtenants","helpdocssecret","helpdocsurl","hostedzoneid","installprocessmaxconcurrent","ispendoenabled","listnerarn","loadbalancearn","loadbalancedns","maxinstalltimeinminutes","maxlistenerrules","modifiedon","noreplyemailaddress","pendoappkey","primarydatabaseservername","schedulejobmaxrequestsperrun","schedulejobmaxruntimeinseconds","schedulejobperiterationdelayinmilliseconds","schedulejobsmaxconcurrent","shelldatabaselocation","ssoaccesstokencookiename","ssoauthenticationdomain","tenanturl","usenewbackgroundservices","usenewmobileservices","usenewportalservices","versionurl"};
        }

        /// <summary>
        /// Hands the table and key names to the base class; deserialization skips this constructor,
        /// which is why OnDeserializing sets the same two names.
        /// </summary>
        public ApplicationSetting() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }








        /// <summary>
        /// String properties have no ShouldSerialize method, so Json.NET writes them even when they
        /// are null, unlike the nullable value properties below.
        /// </summary>
        [DataMember]
        public String ApplicationUrl { get; set; }


        [DataMember]
        public String CreatedByUser { get; set; }


        [DataMember]
        public String PendoAppKey { get; set; }


        [DataMember]
        public Boolean? IsPendoEnabled { get; set; }
        /// <summary>
        /// Json.NET finds this method by its name and calls it before writing IsPendoEnabled, so a
        /// null value is left out of the JSON while true and false are both written.
        /// </summary>
        public Boolean ShouldSerializeIsPendoEnabled()
        {
            return this.IsPendoEnabled == null ? false : true;
        }

        [DataMember]
        public String TenantUrl { get; set; }


        [DataMember]
        public String NoReplyEmailAddress { get; set; }


        [DataMember]
        public String AdminAppUrl { get; set; }


        [DataMember]
        public Boolean? AdminAppEnableTwoFactorAuth { get; set; }
        public Boolean ShouldSerializeAdminAppEnableTwoFactorAuth()
        {
            return this.AdminAppEnableTwoFactorAuth == null ? false : true;
        }

        [DataMember]
        public String HelpDocsSecret { get; set; }


        [DataMember]
        public String HelpDocsUrl { get; set; }


        /// <summary>
        /// Each Int32? or Boolean? property has a matching ShouldSerialize method that returns
        /// false when the value is null, so an unset limit is omitted instead of being written as
        /// null.
        /// </summary>
        [DataMember]
        public Int32? ScheduleJobsMaxConcurrent { get; set; }
        public Boolean ShouldSerializeScheduleJobsMaxConcurrent()
        {
            return this.ScheduleJobsMaxConcurrent == null ? false : true;
        }

        [DataMember]
        public Int32? DataImportMaxConcurrent { get; set; }
        public Boolean ShouldSerializeDataImportMaxConcurrent()
        {
            return this.DataImportMaxConcurrent == null ? false : true;
        }

        [DataMember]
        public Int32? InstallProcessMaxConcurrent { get; set; }
        public Boolean ShouldSerializeInstallProcessMaxConcurrent()
        {
            return this.InstallProcessMaxConcurrent == null ? false : true;
        }

        [DataMember]
        public Int32? MaxInstallTimeInMinutes { get; set; }
        public Boolean ShouldSerializeMaxInstallTimeInMinutes()
        {
            return this.MaxInstallTimeInMinutes == null ? false : true;
        }

        [DataMember]
        public Int32? AverageInstallTimeInMinutes { get; set; }
        public Boolean ShouldSerializeAverageInstallTimeInMinutes()
        {
            return this.AverageInstallTimeInMinutes == null ? false : true;
        }

        [DataMember]
        public Boolean? EnableMultiFactorAuthNewTenants { get; set; }
        public Boolean ShouldSerializeEnableMultiFactorAuthNewTenants()
        {
            return this.EnableMultiFactorAuthNewTenants == null ? false : true;
        }

        [DataMember]
        public Int32? ScheduleJobPerIterationDelayInMilliSeconds { get; set; }
        public Boolean ShouldSerializeScheduleJobPerIterationDelayInMilliSeconds()
        {
            return this.ScheduleJobPerIterationDelayInMilliSeconds == null ? false : true;
        }

        [DataMember]
        public Int32? ScheduleJobMaxRequestsPerRun { get; set; }
        public Boolean ShouldSerializeScheduleJobMaxRequestsPerRun()
        {
            return this.ScheduleJobMaxRequestsPerRun == null ? false : true;
        }

        [DataMember]
        public Int32? ScheduleJobMaxRunTimeInSeconds { get; set; }
        public Boolean ShouldSerializeScheduleJobMaxRunTimeInSeconds()
        {
            return this.ScheduleJobMaxRunTimeInSeconds == null ? false : true;
        }

        [DataMember]
        public Boolean? EnableMultiFactorAuthForNewPortal { get; set; }
        public Boolean ShouldSerializeEnableMultiFactorAuthForNewPortal()
        {
            return this.EnableMultiFactorAuthForNewPortal == null ? false : true;
        }

        [DataMember]
        public String HostedZoneId { get; set; }


        [DataMember]
        public String AdvancedSSOUrl { get; set; }


        [DataMember]
        public String AdvancedSSOIdentityApiUrl { get; set; }


        [DataMember]
        public String AdvancedSSOTokenUrl { get; set; }


        [DataMember]
        public String SSOAccessTokenCookieName { get; set; }


        [DataMember]
        public String SSOAuthenticationDomain { get; set; }


        [DataMember]
        public Boolean? UseNewBackgroundServices { get; set; }
        public Boolean ShouldSerializeUseNewBackgroundServices()
        {
            return this.UseNewBackgroundServices == null ? false : true;
        }

        [DataMember]
        public Boolean? UseNewPortalServices { get; set; }
        public Boolean ShouldSerializeUseNewPortalServices()
        {
            return this.UseNewPortalServices == null ? false : true;
        }

        [DataMember]
        public Boolean? UseNewMobileServices { get; set; }
        public Boolean ShouldSerializeUseNewMobileServices()
        {
            return this.UseNewMobileServices == null ? false : true;
        }

        [DataMember]
        public Int32? MaxListenerRules { get; set; }
        public Boolean ShouldSerializeMaxListenerRules()
        {
            return this.MaxListenerRules == null ? false : true;
        }




        /// <summary>
        /// Sets the property named by a database column. A null value returns at once, so a
        /// database null never clears a value already present. A name that matches no case is
        /// ignored without any error.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;
            // Lowercasing the name makes the match case-insensitive, so "TenantUrl" and
            // "tenanturl" both set TenantUrl.
            switch (field.ToLower())
            {
                case "applicationurl":
                    this.ApplicationUrl = (String)value;
                    break;
                case "createdbyuser":
                    this.CreatedByUser = (String)value;
                    break;
                case "pendoappkey":
                    this.PendoAppKey = (String)value;
                    break;
                case "ispendoenabled":
                    // This is an unboxing cast, so the value must be a boxed bool; any other boxed
                    // type, such as an integer 1, throws InvalidCastException.
                    this.IsPendoEnabled = (Boolean?)value;
                    break;
                case "tenanturl":
                    this.TenantUrl = (String)value;
                    break;
                case "noreplyemailaddress":
                    this.NoReplyEmailAddress = (String)value;
                    break;
                case "adminappurl":
                    this.AdminAppUrl = (String)value;
                    break;
                case "adminappenabletwofactorauth":
                    this.AdminAppEnableTwoFactorAuth = (Boolean?)value;
                    break;
                case "helpdocssecret":
                    this.HelpDocsSecret = (String)value;
                    break;
                case "helpdocsurl":
                    this.HelpDocsUrl = (String)value;
                    break;
                case "schedulejobsmaxconcurrent":
                    // Unboxing to Int32? accepts only a boxed int; a boxed long or short with the
                    // same number throws InvalidCastException instead of being converted.
                    this.ScheduleJobsMaxConcurrent = (Int32?)value;
                    break;
                case "dataimportmaxconcurrent":
                    this.DataImportMaxConcurrent = (Int32?)value;
                    break;
                case "installprocessmaxconcurrent":
                    this.InstallProcessMaxConcurrent = (Int32?)value;
                    break;
                case "maxinstalltimeinminutes":
                    this.MaxInstallTimeInMinutes = (Int32?)value;
                    break;
                case "averageinstalltimeinminutes":
                    this.AverageInstallTimeInMinutes = (Int32?)value;
                    break;
                case "enablemultifactorauthnewtenants":
                    this.EnableMultiFactorAuthNewTenants = (Boolean?)value;
                    break;
                case "schedulejobperiterationdelayinmilliseconds":
                    this.ScheduleJobPerIterationDelayInMilliSeconds = (Int32?)value;
                    break;
                case "schedulejobmaxrequestsperrun":
                    this.ScheduleJobMaxRequestsPerRun = (Int32?)value;
                    break;
                case "schedulejobmaxruntimeinseconds":
                    this.ScheduleJobMaxRunTimeInSeconds = (Int32?)value;
                    break;
                case "enablemultifactorauthfornewportal":
                    this.EnableMultiFactorAuthForNewPortal = (Boolean?)value;
                    break;
                case "hostedzoneid":
                    this.HostedZoneId = (String)value;
                    break;
                case "advancedssourl":
                    this.AdvancedSSOUrl = (String)value;
                    break;
                case "advancedssoidentityapiurl":
                    this.AdvancedSSOIdentityApiUrl = (String)value;
                    break;
                case "advancedssotokenurl":
                    this.AdvancedSSOTokenUrl = (String)value;
                    break;
                case "ssoaccesstokencookiename":
                    this.SSOAccessTokenCookieName = (String)value;
                    break;
                case "ssoauthenticationdomain":
                    this.SSOAuthenticationDomain = (String)value;
                    break;
                case "usenewbackgroundservices":
                    this.UseNewBackgroundServices = (Boolean?)value;
                    break;
                case "usenewportalservices":
                    this.UseNewPortalServices = (Boolean?)value;
                    break;
                case "usenewmobileservices":
                    this.UseNewMobileServices = (Boolean?)value;
                    break;
                case "maxlistenerrules":
                    this.MaxListenerRules = (Int32?)value;
                    break;
                // The key column sets both DataId and Id, so after loading, the two hold the same
                // identifier.
                case ApplicationSetting.DatabasePrimaryKeyName:
                    this.DataId = (Guid)ToGuid(value);
                    this.Id = (Guid)this.DataId;
                    break;

            }
        }

        /// <summary>
        /// Returns null for every field name, because no column of this table is treated as a
        /// reference to another record.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                default:
                    return null;
            }
        }

        /// <summary>
        /// Writes every property into a new record under its lowercase column name, including
        /// properties that are null, so the record always carries all these keys. The result is
        /// cast with as, so a T that an ApplicationSettingRecord cannot be converted to gives null,
        /// not an exception.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new ApplicationSettingRecord();
            record["applicationurl"] = this.ApplicationUrl;
            record["createdbyuser"] = this.CreatedByUser;
            record["pendoappkey"] = this.PendoAppKey;
            record["ispendoenabled"] = this.IsPendoEnabled;
            record["tenanturl"] = this.TenantUrl;
            record["noreplyemailaddress"] = this.NoReplyEmailAddress;
            record["adminappurl"] = this.AdminAppUrl;
            record["adminappenabletwofactorauth"] = this.AdminAppEnableTwoFactorAuth;
            record["helpdocssecret"] = this.HelpDocsSecret;
            record["helpdocsurl"] = this.HelpDocsUrl;
            record["schedulejobsmaxconcurrent"] = this.ScheduleJobsMaxConcurrent;
            record["dataimportmaxconcurrent"] = this.DataImportMaxConcurrent;
            record["installprocessmaxconcurrent"] = this.InstallProcessMaxConcurrent;
            record["maxinstalltimeinminutes"] = this.MaxInstallTimeInMinutes;
            record["averageinstalltimeinminutes"] = this.AverageInstallTimeInMinutes;
            record["enablemultifactorauthnewtenants"] = this.EnableMultiFactorAuthNewTenants;
            record["schedulejobperiterationdelayinmilliseconds"] = this.ScheduleJobPerIterationDelayInMilliSeconds;
            record["schedulejobmaxrequestsperrun"] = this.ScheduleJobMaxRequestsPerRun;
            record["schedulejobmaxruntimeinseconds"] = this.ScheduleJobMaxRunTimeInSeconds;
            record["enablemultifactorauthfornewportal"] = this.EnableMultiFactorAuthForNewPortal;
            record["hostedzoneid"] = this.HostedZoneId;
            record["advancedssourl"] = this.AdvancedSSOUrl;
            record["advancedssoidentityapiurl"] = this.AdvancedSSOIdentityApiUrl;
            record["advancedssotokenurl"] = this.AdvancedSSOTokenUrl;
            record["ssoaccesstokencookiename"] = this.SSOAccessTokenCookieName;
            record["ssoauthenticationdomain"] = this.SSOAuthenticationDomain;
            record["usenewbackgroundservices"] = this.UseNewBackgroundServices;
            record["usenewportalservices"] = this.UseNewPortalServices;
            record["usenewmobileservices"] = this.UseNewMobileServices;
            record["maxlistenerrules"] = this.MaxListenerRules;
            // The key is added only when DataId is not Guid.Empty, so an object without an
            // identifier produces a record that has no key entry at all.
            if (this.DataId != Guid.Empty)
            {
                record[ApplicationSetting.DatabasePrimaryKeyName] = this.DataId;
            }

            return record as T;
        }

        internal override Sdk.Query.DataQuery RetrieveByIdQuery(Guid id)
        {
            // Selects every column from GetFields and sets the key column and an AND filter, so
            // conditions added later are combined with AND.
            var query = new Sdk.Query.DataQuery(ApplicationSetting.DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = ApplicationSetting.DatabasePrimaryKeyName,
                Filter = new Sdk.Query.DataFilter(Sdk.Enums.LogicalOperator.And)
            };
            // Adds the only condition, key equal to id, so the query matches at most the row with
            // that identifier.
            query.AddThisTableCondition(ApplicationSetting.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Builds the same column list and empty AND filter as RetrieveByIdQuery but adds no
        /// condition, so the query is not narrowed here and asks for every row of the table.
        /// </summary>
        internal override Sdk.Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new Sdk.Query.DataQuery(ApplicationSetting.DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = ApplicationSetting.DatabasePrimaryKeyName,
                Filter = new Sdk.Query.DataFilter(Sdk.Enums.LogicalOperator.And)
            };

            return query;
        }


        /// <summary>
        /// Data-contract deserialization creates the object without running the constructor, so the
        /// base class would lack its table and key names; this callback sets them before the
        /// members are filled in.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = ApplicationSetting.DatabaseTableName;
            this.PrimaryKeyName = ApplicationSetting.DatabasePrimaryKeyName;
        }

        #region ICacheData implementation

        /// <summary>
        /// Always empty, which matches StoreByName being false.
        /// </summary>
        public string Name
        {
            get { return ""; }
        }


        /// <summary>
        /// Returns the row identifier, though StoreByGroupId1 below is false.
        /// </summary>
        public Guid CacheGroupId1
        {
            get { return this.DataId; }
        }

        /// <summary>
        /// All three Store flags are false, so the cache gets no name key or group key from this
        /// type.
        /// </summary>
        public bool StoreByName { get { return false; } }

        public bool StoreByGroupId1 { get { return false; } }

        public bool StoreByGroupId2 { get { return false; } }

        /// <summary>
        /// Returns Guid.Empty, and the field-name properties below return empty strings, in line
        /// with StoreByGroupId2 and StoreByName being false.
        /// </summary>
        public Guid CacheGroupId2 { get { return Guid.Empty; } }

        public string GroupId1Field { get { return ""; } }

        public string GroupId2Field { get { return ""; } }

        public string CacheNameField { get { return ""; } }

        #endregion
    }
}
