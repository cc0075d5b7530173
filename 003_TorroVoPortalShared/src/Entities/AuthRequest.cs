/*
 * Serializable data contract carrying the client details sent with an authentication call: the
 * website id, browser, user agent, IP address and mobile device information. LoginRequest and
 * NhsLoginRequest derive from it, so these members travel with both requests.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class AuthRequest
    {
        [DataMember]
        public Guid WebsiteId
        {
            get;
            set;
        }
        [DataMember]
        public string BrowserType
        {
            get;
            set;
        }
        [DataMember]
        public string BrowserVersion
        {
            get;
            set;
        }
        [DataMember]
        public string UserAgent
        {
            get;
            set;
        }
        [DataMember]
        public string UserIPAddress
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a request that leaves it out can be told apart from one that sends false.
        /// </summary>
        [DataMember]
        public bool? IsMobileDevice
        {
            get;
            set;
        }
        [DataMember]
        public string MobileDeviceModel
        {
            get;
            set;
        }
        [DataMember]
        public string MobileDeviceManufacturer
        {
            get;
            set;
        }
    }
}
