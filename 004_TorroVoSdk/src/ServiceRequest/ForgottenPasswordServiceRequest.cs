using System;
using System.Linq;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the data needed to allow user to reset their
    /// forgotten password
    /// </summary>
    [DataContract]
    public class ForgottenPasswordServiceRequest
    {
        /// <summary>
        /// The username which the user will use to login with.
        /// We will only allow the use to enter any username
        /// for security purposes but the actual triggering of the
        /// email will be determined on the service end to prevent
        /// users identification by using different usernames.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Username { get; set; }
        /// <summary>
        /// The environment id from different environment app side
        /// </summary>
        [DataMember]
        public Guid? EnvironmentId { get; set; }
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
        /// The tenant name from different tenant app side
        /// </summary>
        [DataMember]
        public string TenantName { get; set; }
    }
}
