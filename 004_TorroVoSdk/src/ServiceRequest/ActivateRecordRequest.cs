/*
 * Data contract naming one record to activate by id, with its business object name, component type
 * and an optional tenant id.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest {
    [DataContract]
    public class ActivateRecordRequest {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string BusinessObjectName { get; set; }
        [DataMember]
        public ProductComponentType ComponentType { get; set; }
        [DataMember]
        public Guid? TenantId { get; set; }
    }
}
