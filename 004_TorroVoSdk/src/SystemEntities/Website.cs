/*
 * Maps one row of the website table to a cached object and back again. SetValue fills the typed
 * properties from column name and value pairs, RetrieveByIdQuery and RetrieveMultipleQuery build
 * the queries that select those columns, and ToBusinessData copies the properties into a
 * WebsiteRecord keyed by the same lowercase names. The certificate and key getters load file
 * contents through an IFileManager on first use and keep the bytes on the instance. RecordTypes
 * parses RecordTypesJson once and then keeps the list. The column name strings in SetValue and
 * ToBusinessData have to match each other, or a value read in is not written back out under the
 * same key.
 */
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using _Json = TorroVo.Sdk.SystemEntities.Json;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Only members marked DataMember are part of the data contract. The byte caches, the parsed
    /// list and the ICacheData properties are left out, so a copy made through that serializer
    /// carries no fetched bytes and no parsed list.
    /// </summary>
    [DataContract()]
    public class Website : CachedInstance, ICacheData
    {
        /// <summary>
        /// The only non-empty cache group value for a website is its own Id. A null Id gives
        /// Guid.Empty through GetValueOrDefault.
        /// </summary>
        public Guid CacheGroupId1
        {
            get { return this.Id.GetValueOrDefault(); }
        }

        /// <summary>
        /// All three StoreBy flags are false here and the three field name properties return empty
        /// strings, so Id is the only value this class gives the cache.
        /// </summary>
        public bool StoreByName
        {
            get { return false; }
        }

        public bool StoreByGroupId1
        {
            get { return false; }
        }

        public bool StoreByGroupId2
        {
            get { return false; }
        }

        public Guid CacheGroupId2
        {
            get { return Guid.Empty; }
        }

        public string GroupId1Field
        {
            get { return ""; }
        }

        public string GroupId2Field
        {
            get { return ""; }
        }

        public string CacheNameField
        {
            get { return ""; }
        }

        /// <summary>
        /// Holds the fetched certificate bytes. It is null until the first successful call of
        /// GetSsoSignatureCertificate, or an empty array after a failed fetch.
        /// </summary>
        private byte[] SsoValidationCertificate { get; set; }

        /// <summary>
        /// Returns no bytes when no certificate file is set. Otherwise the file is fetched until it
        /// is read, and then reused for the life of this cached instance.
        /// </summary>
        public byte[] GetSsoSignatureCertificate(IFileManager fileManager)
        {
            // A null file id stops the method before any fetch, and nothing is stored. Setting the
            // id later therefore still allows a fetch on the next call.
            if (!this.SsoSignatureCertificate.HasValue)
            {
                return Array.Empty<byte>();
            }

            // A failed fetch stores an empty array, which is fetched again on the next call. Once
            // bytes are held, a later change to SsoSignatureCertificate is not picked up.
            if (this.SsoValidationCertificate == null || this.SsoValidationCertificate.Length == 0)
            {
                // GetFileData returns an empty array on error. That is why the check above treats
                // a zero length the same as null: both lead to another fetch.
                this.SsoValidationCertificate = this.GetFileData(fileManager, this.SsoSignatureCertificate);
            }

            return this.SsoValidationCertificate;
        }

        /// <summary>
        /// Holds the fetched key file bytes, with the same null and empty states as
        /// SsoValidationCertificate.
        /// </summary>
        private byte[] NhsLoginPrivateKeyPem { get; set; }

        /// <summary>
        /// Follows the same rules as GetSsoSignatureCertificate. It returns no bytes when no key
        /// file id is set, and a failed fetch is tried again on the next call.
        /// </summary>
        public byte[] GetNhsLoginPrivateKey(IFileManager fileManager)
        {
            if (!this.NHSLoginEncryptionKey.HasValue)
            {
                return Array.Empty<byte>();
            }

            // For example, the first call fetches the file. If the response has errors, an empty
            // array is stored, the second call sees length 0 and fetches again, and once bytes
            // arrive every later call returns them without calling fileManager.
            if (this.NhsLoginPrivateKeyPem == null || this.NhsLoginPrivateKeyPem.Length == 0)
            {
                this.NhsLoginPrivateKeyPem = this.GetFileData(fileManager, this.NHSLoginEncryptionKey);
            }

            return this.NhsLoginPrivateKeyPem;
        }

        /// <summary>
        /// Shared by both byte getters. It asks for the file by id with FileType.Database and turns
        /// any error response into an empty array instead of throwing.
        /// </summary>
        private byte[] GetFileData(IFileManager fileManager, Guid? fileId)
        {
            var response = fileManager.GetFile(new RetrieveFileRequest { FileId = fileId, FileType = FileType.Database });

            // When there are no errors, response.Data is returned as it is. If that is null, the
            // caller's cache stays null and the next call fetches again.
            if (!response.HasErrors)
            {
                return response.Data;
            }

            return Array.Empty<byte>();
        }

        /// <summary>
        /// Null means the list has not been built yet. Once it is set, the getter no longer looks
        /// at RecordTypesJson.
        /// </summary>
        private List<_Json.WebsiteRecordTypeJson> _RecordTypes = null;

        public List<_Json.WebsiteRecordTypeJson> RecordTypes
        {
            get
            {
                // RecordTypesJson is parsed only on the first read. If RecordTypesJson changes
                // afterwards, this list does not change.
                if (this._RecordTypes == null && this.RecordTypesJson.IsNotEmpty())
                {
                    this._RecordTypes = JsonSerializer.Deserialize<List<_Json.WebsiteRecordTypeJson>>(this.RecordTypesJson);
                }

                // With no JSON, an empty list is created and cached. Because it is cached,
                // RecordTypesJson set after this first read is never parsed unless the setter is
                // first given null.
                if (this._RecordTypes == null)
                {
                    _RecordTypes = new List<_Json.WebsiteRecordTypeJson>();
                }

                return this._RecordTypes;
            }
            // Assigning a list does not update RecordTypesJson, and ToBusinessData writes
            // RecordTypesJson, not this list. Assigning null makes the next read parse
            // RecordTypesJson again.
            set
            {
                this._RecordTypes = value;
            }
        }

        /// <summary>
        /// These constants are also used as switch labels in SetValue and as keys in
        /// ToBusinessData. They must stay lowercase, because SetValue lowercases the incoming field
        /// name before matching. For example, "WebsiteId" becomes "websiteid" and matches
        /// DatabasePrimaryKeyName.
        /// </summary>
        public const string DatabaseTableName = "website";
        public const string DatabasePrimaryKeyName = "websiteid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Passes this table's name and primary key column to CachedInstance.
        /// </summary>
        public Website() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// Every property is nullable. A column that SetValue never receives, or receives as null,
        /// leaves its property null.
        /// </summary>
        [DataMember()] public int? AccountLockoutDuration { get; set; }
        [DataMember()] public int? AccountLockoutThreshold { get; set; }
        [DataMember()] public Guid? ApplicationId { get; set; }
        [DataMember()] public int? AuthenticationTypeId { get; set; }
        [DataMember()] public int? DefaultPinReceivingMethodId { get; set; }
        [DataMember()] public string DefaultTextColour { get; set; }
        [DataMember()] public bool? DisplayFooter { get; set; }
        [DataMember()] public string DisplayName { get; set; }
        [DataMember()] public bool? DisplayPrivacyPolicy { get; set; }
        [DataMember()] public bool? EmailVerificationRequired { get; set; }
        [DataMember()] public bool? EnableAccountLocking { get; set; }
        [DataMember()] public bool? EnableTwoFactorAuthentication { get; set; }
        [DataMember()] public int? EnforcePasswordHistory { get; set; }
        [DataMember()] public string FooterContactEmail { get; set; }
        [DataMember()] public string FooterContactPhoneAndTimings { get; set; }
        [DataMember()] public string FooterCorporateWebsiteUrl { get; set; }
        [DataMember()] public string FooterFacebookLink { get; set; }
        [DataMember()] public string FooterInstagramLink { get; set; }
        [DataMember()] public string FooterTwitterLink { get; set; }
        [DataMember()] public string FooterYouTubeLink { get; set; }
        [DataMember()] public string HeaderBackColour { get; set; }
        [DataMember()] public bool? HideFeedback { get; set; }
        [DataMember()] public bool? HideLoginRegistration { get; set; }
        [DataMember()] public string HomeImage { get; set; }
        [DataMember()] public string HomePage { get; set; }
        [DataMember()] public string LegacyValidationKey { get; set; }
        [DataMember()] public string Logo { get; set; }
        [DataMember()] public int? MaximumPasswordAge { get; set; }
        [DataMember()] public int? MaxInvalidPinAttemptAllowed { get; set; }
        [DataMember()] public string MemberHomePage { get; set; }
        [DataMember()] public int? MinimumLowerCaseLetters { get; set; }
        [DataMember()] public int? MinimumNumericCharacters { get; set; }
        [DataMember()] public int? MinimumPasswordAge { get; set; }
        [DataMember()] public int? MinimumPasswordLength { get; set; }
        [DataMember()] public int? MinimumSpecialCharacters { get; set; }
        [DataMember()] public int? MinimumUppercaseLetters { get; set; }
        [DataMember()] public string Name { get; set; }
        [DataMember()] public string NHSLoginAPIPath { get; set; }
        [DataMember()] public string NHSLoginClientID { get; set; }
        /// <summary>
        /// This is a file id, not key material. The bytes come from GetNhsLoginPrivateKey, which
        /// fetches the file with this id.
        /// </summary>
        [DataMember()] public Guid? NHSLoginEncryptionKey { get; set; }
        [DataMember()] public string NHSLoginToConsumerPortalRedirectURL { get; set; }
        [DataMember()] public int? NumberOfPinDigits { get; set; }
        [DataMember()] public int? PasswordResetExpireIn { get; set; }
        [DataMember()] public int? PinExpireIn { get; set; }
        [DataMember()] public int? PortalTypeId { get; set; }
        [DataMember()] public string ReCaptchaSecretKey { get; set; }
        [DataMember()] public string ReCaptchaSiteKey { get; set; }
        [DataMember()] public int? RecordsPerPage { get; set; }
        /// <summary>
        /// This is the raw JSON behind RecordTypes, and it is the value ToBusinessData writes back
        /// to the record.
        /// </summary>
        [DataMember()] public string RecordTypesJson { get; set; }

        [DataMember()] public string RegistrationDataFormName { get; set; }
        [DataMember()] public int? ResetAccountLockoutCounterAfter { get; set; }
        [DataMember()] public int? ResourceFileVersion { get; set; }
        [DataMember()] public int? RobotSecurityTypeId { get; set; }
        [DataMember()] public string Script { get; set; }
        [DataMember()] public int? SessionTimeout { get; set; }
        [DataMember()] public string SpecialCharactersAllowed { get; set; }
        [DataMember()] public string SsoAudienceUri { get; set; }
        [DataMember()] public string SsoEmailClaimName { get; set; }
        [DataMember()] public string SsoEntityId { get; set; }
        [DataMember()] public string SsoProviderUrl { get; set; }
        /// <summary>
        /// This is a file id read by GetSsoSignatureCertificate, not the certificate itself.
        /// </summary>
        [DataMember()] public Guid? SsoSignatureCertificate { get; set; }
        [DataMember()] public string StyleSheet { get; set; }
        [DataMember()] public bool? UserApprovalRequired { get; set; }
        [DataMember()] public Guid? UserRecordTypeId { get; set; }
        [DataMember()] public bool? ValidForConsent { get; set; }
        [DataMember()] public string Version { get; set; }
        [DataMember()] public string WebsiteUrl { get; set; }


        /// <summary>
        /// Builds a single-row lookup: the columns WebsiteRecord.GetFieldNames lists, with an And
        /// filter holding one equality condition on websiteid.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(Website.DatabaseTableName, WebsiteRecord.GetFieldNames())
            {
                PrimaryKeyName = Website.DatabasePrimaryKeyName,
                Filter = new DataFilter(Sdk.Enums.LogicalOperator.And)
            };

            query.AddThisTableCondition(Website.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Inactive websites are left out unless includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // It selects the same columns as RetrieveByIdQuery, with no id condition.
            var query = new DataQuery(Website.DatabaseTableName, WebsiteRecord.GetFieldNames())
            {
                PrimaryKeyName = Website.DatabasePrimaryKeyName
            };
            // The "inactive" column is filtered on here even though SetValue maps no such field.
            if (!includeInactive)
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // A null value returns early, so a null column never clears a value already set on
            // this instance.
            if (value == null) { return; }

            // The field name is compared in lower case, so matching ignores case. A name not
            // listed falls to default and is ignored without error.
            switch (field.ToLower())
            {
                // The (int?) and (bool?) casts unbox the object. The value must be a boxed int or
                // bool, because a boxed long or a string would throw InvalidCastException at the
                // cast.
                case "accountlockoutduration": this.AccountLockoutDuration = (int?)value; break;
                case "accountlockoutthreshold": this.AccountLockoutThreshold = (int?)value; break;
                // The Guid columns go through ToGuid instead of a direct cast. These are
                // applicationid, nhsloginencryptionkey, ssosignaturecertificate, userrecordtypeid
                // and the primary key.
                case "applicationid": this.ApplicationId = ToGuid(value); break;
                case "authenticationtypeid": this.AuthenticationTypeId = (int?)value; break;
                case "defaultpinreceivingmethodid": this.DefaultPinReceivingMethodId = (int?)value; break;
                case "defaulttextcolour": this.DefaultTextColour = (string)value; break;
                case "displayfooter": this.DisplayFooter = (bool?)value; break;
                case "displayname": this.DisplayName = (string)value; break;
                case "displayprivacypolicy": this.DisplayPrivacyPolicy = (bool?)value; break;
                case "emailverificationrequired": this.EmailVerificationRequired = (bool?)value; break;
                case "enableaccountlocking": this.EnableAccountLocking = (bool?)value; break;
                case "enabletwofactorauthentication": this.EnableTwoFactorAuthentication = (bool?)value; break;
                case "enforcepasswordhistory": this.EnforcePasswordHistory = (int?)value; break;
                case "footercontactemail": this.FooterContactEmail = (string)value; break;
                case "footercontactphoneandtimings": this.FooterContactPhoneAndTimings = (string)value; break;
                case "footercorporatewebsiteurl": this.FooterCorporateWebsiteUrl = (string)value; break;
                case "footerfacebooklink": this.FooterFacebookLink = (string)value; break;
                case "footerinstagramlink": this.FooterInstagramLink = (string)value; break;
                case "footertwitterlink": this.FooterTwitterLink = (string)value; break;
                case "footeryoutubelink": this.FooterYouTubeLink = (string)value; break;
                case "headerbackcolour": this.HeaderBackColour = (string)value; break;
                case "hidefeedback": this.HideFeedback = (bool?)value; break;
                case "hideloginregistration": this.HideLoginRegistration = (bool?)value; break;
                case "homeimage": this.HomeImage = (string)value; break;
                case "homepage": this.HomePage = (string)value; break;
                case "legacyvalidationkey": this.LegacyValidationKey = (string)value; break;
                case "logo": this.Logo = (string)value; break;
                case "maximumpasswordage": this.MaximumPasswordAge = (int?)value; break;
                case "maxinvalidpinattemptallowed": this.MaxInvalidPinAttemptAllowed = (int?)value; break;
                case "memberhomepage": this.MemberHomePage = (string)value; break;
                case "minimumlowercaseletters": this.MinimumLowerCaseLetters = (int?)value; break;
                case "minimumnumericcharacters": this.MinimumNumericCharacters = (int?)value; break;
                case "minimumpasswordage": this.MinimumPasswordAge = (int?)value; break;
                case "minimumpasswordlength": this.MinimumPasswordLength = (int?)value; break;
                case "minimumspecialcharacters": this.MinimumSpecialCharacters = (int?)value; break;
                case "minimumuppercaseletters": this.MinimumUppercaseLetters = (int?)value; break;
                // Matches "name" through the constant. Changing PrimaryFieldName changes which
                // column fills Name, both here and in ToBusinessData.
                case Website.PrimaryFieldName: this.Name = (string)value; break;
                case "nhsloginapipath": this.NHSLoginAPIPath = (string)value; break;
                case "nhsloginclientid": this.NHSLoginClientID = (string)value; break;
                case "nhsloginencryptionkey": this.NHSLoginEncryptionKey = this.ToGuid(value); break;
                case "nhslogintoconsumerportalredirecturl": this.NHSLoginToConsumerPortalRedirectURL = (string)value; break;
                case "numberofpindigits": this.NumberOfPinDigits = (int?)value; break;
                case "passwordresetexpirein": this.PasswordResetExpireIn = (int?)value; break;
                case "pinexpirein": this.PinExpireIn = (int?)value; break;
                case "portaltypeid": this.PortalTypeId = (int?)value; break;
                case "recaptchasecretkey": this.ReCaptchaSecretKey = (string)value; break;
                case "recaptchasitekey": this.ReCaptchaSiteKey = (string)value; break;
                case "recordsperpage": this.RecordsPerPage = (int?)value; break;
                case "recordtypesjson": this.RecordTypesJson = (string)value; break;
                case "registrationdataformname": this.RegistrationDataFormName = (string)value; break;
                case "resetaccountlockoutcounterafter": this.ResetAccountLockoutCounterAfter = (int?)value; break;
                case "resourcefileversion": this.ResourceFileVersion = (int?)value; break;
                case "robotsecuritytypeid": this.RobotSecurityTypeId = (int?)value; break;
                case "script": this.Script = (string)value; break;
                case "sessiontimeout": this.SessionTimeout = (int?)value; break;
                case "specialcharactersallowed": this.SpecialCharactersAllowed = (string)value; break;
                case "ssoaudienceuri": this.SsoAudienceUri = (string)value; break;
                case "ssoemailclaimname": this.SsoEmailClaimName = (string)value; break;
                case "ssoentityid": this.SsoEntityId = (string)value; break;
                case "ssoproviderurl": this.SsoProviderUrl = (string)value; break;
                case "ssosignaturecertificate": this.SsoSignatureCertificate = ToGuid(value); break;
                case "stylesheet": this.StyleSheet = (string)value; break;
                case "userapprovalrequired": this.UserApprovalRequired = (bool?)value; break;
                case "userrecordtypeid": this.UserRecordTypeId = this.ToGuid(value); break;
                case "validforconsent": this.ValidForConsent = (bool?)value; break;
                case "version": this.Version = (string)value; break;
                case "websiteurl": this.WebsiteUrl = (string)value; break;
                // The primary key sets both DataId and Id. Its .Value requires ToGuid to return a
                // non-null Guid for this value.
                case Website.DatabasePrimaryKeyName: this.DataId = this.ToGuid(value).Value; this.Id = this.DataId; break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes every property, including nulls, under its lowercase column name. This differs
        /// from SetValue, which skips nulls, so the record has an entry for each listed column.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            WebsiteRecord businessEntity = new WebsiteRecord();
            businessEntity["accountlockoutduration"] = this.AccountLockoutDuration;
            businessEntity["accountlockoutthreshold"] = this.AccountLockoutThreshold;
            businessEntity["applicationid"] = this.ApplicationId;
            businessEntity["authenticationtypeid"] = this.AuthenticationTypeId;
            businessEntity["defaultpinreceivingmethodid"] = this.DefaultPinReceivingMethodId;
            businessEntity["defaulttextcolour"] = this.DefaultTextColour;
            businessEntity["displayfooter"] = this.DisplayFooter;
            businessEntity["displayname"] = this.DisplayName;
            businessEntity["displayprivacypolicy"] = this.DisplayPrivacyPolicy;
            businessEntity["emailverificationrequired"] = this.EmailVerificationRequired;
            businessEntity["enableaccountlocking"] = this.EnableAccountLocking;
            businessEntity["enabletwofactorauthentication"] = this.EnableTwoFactorAuthentication;
            businessEntity["enforcepasswordhistory"] = this.EnforcePasswordHistory;
            businessEntity["footercontactemail"] = this.FooterContactEmail;
            businessEntity["footercontactphoneandtimings"] = this.FooterContactPhoneAndTimings;
            businessEntity["footercorporatewebsiteurl"] = this.FooterCorporateWebsiteUrl;
            businessEntity["footerfacebooklink"] = this.FooterFacebookLink;
            businessEntity["footerinstagramlink"] = this.FooterInstagramLink;
            businessEntity["footertwitterlink"] = this.FooterTwitterLink;
            businessEntity["footeryoutubelink"] = this.FooterYouTubeLink;
            businessEntity["headerbackcolour"] = this.HeaderBackColour;
            businessEntity["hidefeedback"] = this.HideFeedback;
            businessEntity["hideloginregistration"] = this.HideLoginRegistration;
            businessEntity["homeimage"] = this.HomeImage;
            businessEntity["homepage"] = this.HomePage;
            businessEntity["legacyvalidationkey"] = this.LegacyValidationKey;
            businessEntity["logo"] = this.Logo;
            businessEntity["maximumpasswordage"] = this.MaximumPasswordAge;
            businessEntity["maxinvalidpinattemptallowed"] = this.MaxInvalidPinAttemptAllowed;
            businessEntity["memberhomepage"] = this.MemberHomePage;
            businessEntity["minimumlowercaseletters"] = this.MinimumLowerCaseLetters;
            businessEntity["minimumnumericcharacters"] = this.MinimumNumericCharacters;
            businessEntity["minimumpasswordage"] = this.MinimumPasswordAge;
            businessEntity["minimumpasswordlength"] = this.MinimumPasswordLength;
            businessEntity["minimumspecialcharacters"] = this.MinimumSpecialCharacters;
            businessEntity["minimumuppercaseletters"] = this.MinimumUppercaseLetters;
            businessEntity[Website.PrimaryFieldName] = this.Name;
            businessEntity["nhsloginapipath"] = this.NHSLoginAPIPath;
            businessEntity["nhsloginclientid"] = this.NHSLoginClientID;
            businessEntity["nhsloginencryptionkey"] = this.NHSLoginEncryptionKey;
            businessEntity["nhslogintoconsumerportalredirecturl"] = this.NHSLoginToConsumerPortalRedirectURL;
            businessEntity["numberofpindigits"] = this.NumberOfPinDigits;
            businessEntity["passwordresetexpirein"] = this.PasswordResetExpireIn;
            businessEntity["pinexpirein"] = this.PinExpireIn;
            businessEntity["portaltypeid"] = this.PortalTypeId;
            businessEntity["recaptchasecretkey"] = this.ReCaptchaSecretKey;
            businessEntity["recaptchasitekey"] = this.ReCaptchaSiteKey;
            businessEntity["recordsperpage"] = this.RecordsPerPage;
            businessEntity["recordtypesjson"] = this.RecordTypesJson;
            businessEntity["registrationdataformname"] = this.RegistrationDataFormName;
            businessEntity["resetaccountlockoutcounterafter"] = this.ResetAccountLockoutCounterAfter;
            businessEntity["resourcefileversion"] = this.ResourceFileVersion;
            businessEntity["robotsecuritytypeid"] = this.RobotSecurityTypeId;
            businessEntity["script"] = this.Script;
            businessEntity["sessiontimeout"] = this.SessionTimeout;
            businessEntity["specialcharactersallowed"] = this.SpecialCharactersAllowed;
            businessEntity["ssoaudienceuri"] = this.SsoAudienceUri;
            businessEntity["ssoemailclaimname"] = this.SsoEmailClaimName;
            businessEntity["ssoentityid"] = this.SsoEntityId;
            businessEntity["ssoproviderurl"] = this.SsoProviderUrl;
            businessEntity["ssosignaturecertificate"] = this.SsoSignatureCertificate;
            businessEntity["stylesheet"] = this.StyleSheet;
            businessEntity["userapprovalrequired"] = this.UserApprovalRequired;
            businessEntity["userrecordtypeid"] = this.UserRecordTypeId;
            businessEntity["validforconsent"] = this.ValidForConsent;
            businessEntity["version"] = this.Version;
            businessEntity["websiteurl"] = this.WebsiteUrl;

            // An instance that never received websiteid keeps DataId as Guid.Empty, and then no
            // primary key entry is written.
            if (this.DataId != Guid.Empty)
            {
                businessEntity[Website.DatabasePrimaryKeyName] = this.DataId;
            }

            // The as cast gives null when T cannot hold a WebsiteRecord. Callers must ask for a
            // compatible type.
            return businessEntity as T;
        }
    }
}
