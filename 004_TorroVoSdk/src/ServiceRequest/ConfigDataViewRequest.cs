/*
 * Extends DataViewRequest with an optional tenant id, serialized as one more data member.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest {
    [DataContract]
    public class ConfigDataViewRequest : DataViewRequest {
        #region Declaration
        [DataMember]
        public Guid? TenantId { get; set; }
        #endregion
    }
}
