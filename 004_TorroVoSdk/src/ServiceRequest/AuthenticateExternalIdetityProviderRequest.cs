/*
 * Data contract for signing in through an external identity provider with a code, the application
 * key and secret, an optional tenant, and client browser and device details. GetAccessAudit turns
 * part of those details into a SystemUserAccessAudit, so the audit sees only the browser, agent,
 * IP, mobile and application-version fields.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.ServiceRequest
{
    [DataContract]
    public class AuthenticateExternalIdetityProviderRequest : IAuthenticateRequest
    {
        /// <summary>
        /// Members marked IsRequired make DataContractSerializer reject a message that lacks them;
        /// Code, ApplicationKey, ApplicationSecret and ProviderType are the four so marked.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Code { get; set; }

        [DataMember(IsRequired = true)]
        public string ApplicationKey { get; set; }

        [DataMember(IsRequired = true)]
        public string ApplicationSecret { get; set; }

        /// <summary>
        /// TenantId and TenantName are both optional, and nothing here checks that either one is
        /// set.
        /// </summary>
        [DataMember]
        public Guid? TenantId { get; set; }

        [DataMember]
        public string TenantName { get; set; }

        [DataMember(IsRequired = true)]
        public AuthenticationProviderType ProviderType { get; set; }

        [DataMember]
        public string RedirectUri { get; set; }

        [DataMember]
        public string DeviceId { get; set; }

        [DataMember]
        public string BrowserType { get; set; }

        [DataMember]
        public string BrowserVersion { get; set; }

        [DataMember]
        public string UserAgent { get; set; }

        [DataMember]
        public string UserIPAddress { get; set; }

        [DataMember]
        public bool? IsMobileDevice { get; set; }

        [DataMember]
        public string MobileDeviceModel { get; set; }

        [DataMember]
        public string MobileDeviceManufacturer { get; set; }

        [DataMember]
        public string ApplicationVersion { get; set; }

        [DataMember]
        public string DeviceName { get; set; }

        [DataMember]
        public string OSVersion { get; set; }

        [DataMember]
        public decimal? ScreenSize { get; set; }

        [DataMember]
        public MobileOS MobileOS { get; set; }

        [DataMember]
        public bool RetrieveSecurityData { get; set; }

        [DataMember]
        public string AdvancedSSOTokenUrl { get; set; }

        [DataMember]
        public string SSOAccessTokenCookieName { get; set; }

        /// <summary>
        /// Builds a new audit object on each call and copies eight client fields into it; DeviceId,
        /// DeviceName, OSVersion, ScreenSize, MobileOS and the SSO members are not carried over.
        /// </summary>
        public SystemUserAccessAudit GetAccessAudit()
        {
            return new SystemUserAccessAudit()
            {
                BrowserType = this.BrowserType,
                BrowserVersion = this.BrowserVersion,
                UserAgent = this.UserAgent,
                UserIPAddress = this.UserIPAddress,
                IsMobileDevice = this.IsMobileDevice,
                MobileDeviceModel = this.MobileDeviceModel,
                MobileDeviceManufacturer = this.MobileDeviceManufacturer,
                ApplicationVersion = this.ApplicationVersion
            };
        }
    }
}
