/*
 * Holds a pin id and environment id alongside the application key and secret, the two members
 * marked IsRequired.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest {
    public class RequestNewPinServiceRequest {
        #region Declaration
        [DataMember]
        public Guid PinId { get; set; }
        [DataMember]
        public Guid EnvironmentId { get; set; }
        [DataMember(IsRequired = true)]
        public string ApplicationKey { get; set; }
        [DataMember(IsRequired = true)]
        public string ApplicationSecret { get; set; }
        #endregion
    }
}
