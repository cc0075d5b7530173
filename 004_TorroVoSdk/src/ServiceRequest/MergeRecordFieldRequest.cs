/*
 * Data contract naming one field of one record, by field name and record id.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    [DataContract]
    public class MergeRecordFieldRequest
    {
        [DataMember]
        public string FieldName { get; set; }
        [DataMember]
        public Guid RecordId { get; set; }
    }
}
