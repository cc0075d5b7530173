using System;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the data needed to reset password for the user
    /// </summary>
    [DataContract]
    public class ResetPasswordServiceRequest
    {
        /// <summary>
        /// The new password of the user
        /// </summary>
        [DataMember]
        public string NewPassword { get; set; }
        /// <summary>
        /// The Id in the database of the reset password operation
        /// </summary>
        [DataMember]
        public Guid ResetPasswordId { get; set; }
        /// <summary>
        /// We would know which tenant the reset password operation
        /// belongs to by that of the tenant where the API was accessed from.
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
