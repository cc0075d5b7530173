/*
 * Asks for auth settings using application credentials plus a tenant given either by id or by
 * name. Validate checks both credentials, then checks the tenant name only when no tenant id is
 * present.
 */
using LorvoVia.Foundation.Exceptions;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest {
    [DataContract]
    public class RetrieveAuthSettingsRequest {

        #region Declaration
        [DataMember]
        public string ApplicationKey { get; set; }
        [DataMember]
        public string ApplicationSecret { get; set; }
        [DataMember]
        public Guid? TenantId { get; set; }
        [DataMember]
        public string TenantName { get; set; }
        #endregion

        #region Validation
        public void Validate() {
            ParameterHandler.ThrowIfEmpty(ApplicationKey, "ApplicationKey", "RetrieveAuthSettingsRequest");
            ParameterHandler.ThrowIfEmpty(ApplicationSecret, "ApplicationSecret", "RetrieveAuthSettingsRequest");

            // When TenantId has a value the name is not checked at all, so a request with both set
            // passes on the id alone.
            if(TenantId.HasValue == false) {
                ParameterHandler.ThrowIfEmpty(TenantName, "TenantName", "RetrieveAuthSettingsRequest");
            }
        }
        #endregion
    }
}
