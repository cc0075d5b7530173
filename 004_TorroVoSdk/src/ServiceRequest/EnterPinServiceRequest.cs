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
    public class EnterPinServiceRequest : IAuthenticateRequest
    {
        /// <summary>
        /// The PIN typed by the user, checked against the PIN record identified by PinId.
        /// </summary>
        [DataMember]
        public string Pin { get; set; }
        /// <summary>
        /// The pin id
        /// </summary>
        [DataMember]
        public Guid PinId { get; set; }
        /// <summary>
        /// Stores the environment id from the client app side
        /// </summary>
        [DataMember]
        public Guid EnvironmentId { get; set; }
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
            // Only browser and device fields go into the access audit. DeviceId, DeviceName,
            // OSVersion, ScreenSize and MobileOS are sent with the request but are not copied
            // here, so adding them to the audit means adding them to this initializer.
            // IsMobileDevice stays null when the client never set it, which keeps "unknown" apart
            // from false.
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
