/*
 * Carries the key, secret, optional environment id and tenant name that an application sends to
 * authenticate, as a data contract whose four properties all serialize.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk
{
    [DataContract]
    public class AuthenticateApplicationRequest
    {
        /// <summary>
        /// Stores each argument exactly as given, with no checks; environmentId may be null.
        /// </summary>
        public AuthenticateApplicationRequest(string applicationKey, string applicationSecret, Guid? environmentId, string tenantName)
        {
            ApplicationKey = applicationKey;
            ApplicationSecret = applicationSecret;
            EnvironmentId = environmentId;
            TenantName = tenantName;
        }

        [DataMember]
        public string ApplicationKey { get; set; }

        [DataMember]
        public string ApplicationSecret { get; set; }

        [DataMember]
        public Guid? EnvironmentId { get; set; }

        [DataMember]
        public string TenantName { get; set; }
    }
}
