/*
 * Data contract naming one record to delete by id and business object name, with a metadata-mode
 * flag, component type and optional tenant id.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest {
    [DataContract]
    public class DeleteRecordRequest {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string BusinessObjectName { get; set; }
        [DataMember]
        public bool MetadataMode { get; set; }
        [DataMember]
        public ProductComponentType ComponentType { get; set; }
        [DataMember]
        public Guid? TenantId { get; set; }
    }
}
