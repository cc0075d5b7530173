using System;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the data needed to check if the
    /// pin is still not expired
    /// </summary>
    public class CheckPinValidityServiceRequest
    {
        /// <summary>
        /// The pin id
        /// </summary>
        [DataMember]
        public Guid PinId { get; set; }
        /// <summary>
        /// Stores the id of the tenant from
        /// the client application side
        /// </summary>
        [DataMember]
        public Guid TenantId { get; set; }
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
    }
}
