/*
 * Asks for a user's tenants using application credentials and a user name. Validate hands each of
 * the three strings to ParameterHandler.ThrowIfEmpty in the order key, secret, user name, along
 * with its property name and the class name.
 */
using LorvoVia.Foundation.Exceptions;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest {
    [DataContract]
    public class RetrieveUserTenants {
        #region Declaration
        [DataMember]
        public string ApplicationKey { get; set; }
        [DataMember]
        public string ApplicationSecret { get; set; }
        [DataMember]
        public string UserName { get; set; }
        #endregion

        #region Validation
        public void Validate() {
            ParameterHandler.ThrowIfEmpty(ApplicationKey, "ApplicationKey", "RetrieveUserTenants");
            ParameterHandler.ThrowIfEmpty(ApplicationSecret, "ApplicationSecret", "RetrieveUserTenants");
            ParameterHandler.ThrowIfEmpty(UserName, "UserName", "RetrieveUserTenants");
        }
        #endregion
    }
}
