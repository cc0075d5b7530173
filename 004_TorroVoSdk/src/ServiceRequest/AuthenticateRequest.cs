using System;
using System.Linq;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the data needed to Authenticate the staff username and password.
    /// </summary>
    [DataContract]
    public class AuthenticateRequest : IAuthenticateRequest
    {
        /// <summary>
        /// Stores the username since this is an enumerated set of users,
        /// we can allow this to be mandatory.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string UserName { get; set; }
        /// <summary>
        /// Stores the password of the user
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Password { get; set; }
        /// <summary>
        /// Stores the ApplicationKey
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ApplicationKey { get; set; }
        /// <summary>
        /// Stores the ApplicationSecret
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ApplicationSecret { get; set; }
        /// <summary>
        /// Since the API endpoints are same for one tenant
        /// the database alias name will be different since 
        /// multiple tenants may use the same environment (Live/SIT/UAT/Training)
        /// and hence can be anonymous
        /// </summary>
        [DataMember]
        public Guid? EnvironmentId { get; set; }

        /// <summary>
        /// Stores the tenant name from the client app side to allow multiple tenants on one app
        /// using the same back system
        /// </summary>
        [DataMember]
        public string TenantName { get; set; }
        /// <summary>
        /// Stores the device id getting authentication
        /// </summary>
        [DataMember]
        public string DeviceId { get; set; }
        /// <summary>
        /// Stores the browser type that was used by the one logging in
        /// </summary>
        [DataMember]
        public string BrowserType { get; set; }
        /// <summary>
        /// Stores the browser version that was used by the one logging in
        /// </summary>
        [DataMember]
        public string BrowserVersion { get; set; }
        /// <summary>
        /// Stores the user agent data that was used by the one logging in
        /// </summary>
        [DataMember]
        public string UserAgent { get; set; }
        /// <summary>
        /// Stores the IP address of the one logging in
        /// </summary>
        [DataMember]
        public string UserIPAddress { get; set; }
        /// <summary>
        /// Flags whether the user is using a mobile device browser
        /// </summary>
        [DataMember]
        public bool? IsMobileDevice { get; set; } = null;
        /// <summary>
        /// Stores the model of the mobile device used for accessing
        /// the system
        /// </summary>
        [DataMember]
        public string MobileDeviceModel { get; set; }
        /// <summary>
        /// Stores the manufacturer of the device that was used for accessing
        /// the system
        /// </summary>
        [DataMember]
        public string MobileDeviceManufacturer { get; set; }
        /// <summary>
        /// Stores the mobile application name if any
        /// that was used by the user for accessing the system
        /// </summary>
        [DataMember]
        public string ApplicationVersion { get; set; }
        /// <summary>
        /// Stores the device name of the device used by the user
        /// for accessing the system
        /// </summary>
        [DataMember]
        public string DeviceName { get; set; }
        /// <summary>
        /// Stores the operating system version of the device
        /// used by the user for accessing the system
        /// </summary>
        [DataMember]
        public string OSVersion { get; set; }
        /// <summary>
        /// Stores the size of the screen of the device
        /// used by the user for accessing the system
        /// </summary>
        [DataMember]
        public decimal? ScreenSize { get; set; }
        /// <summary>
        /// Stores the mobile operating system name of the device
        /// used by the user for accessing the system
        /// </summary>
        [DataMember]
        public MobileOS MobileOS { get; set; }
        /// <summary>
        /// Contains Boolean value indicating whether
        /// to fetch one-time password
        /// </summary>
        [DataMember]
        public bool? UseOneTimePassword { get; set; }
        /// <summary>
        /// Stores the boolean value indicating whether
        /// to return user security data
        /// </summary>
        [DataMember]
        public bool RetrieveSecurityData { get; set; }

        /// <summary>
        /// Returns the details of the access of the current user
        /// </summary>
        /// <returns>Details of the access of the user</returns>
        public SystemUserAccessAudit GetAccessAudit()
        {
            // Builds the access audit from the browser and device details only. Credentials,
            // tenant and environment are never copied into it, and neither are DeviceId,
            // DeviceName, OSVersion, ScreenSize, MobileOS or UseOneTimePassword, even though the
            // client sends them. To audit any of these, add them to this initializer and to the
            // matching one in the PIN request so both sign-in paths record the same data.
            // IsMobileDevice is passed through as nullable, so a client that never reported it is
            // recorded as unknown rather than as a desktop browser.
            return new SystemUserAccessAudit
            {
                BrowserType = BrowserType,
                BrowserVersion = BrowserVersion,
                UserAgent = UserAgent,
                UserIPAddress = UserIPAddress,
                IsMobileDevice = IsMobileDevice,
                MobileDeviceModel = MobileDeviceModel,
                MobileDeviceManufacturer = MobileDeviceManufacturer,
                ApplicationVersion = ApplicationVersion
            };
        }
    }
}
