/*
 * Data contract describing one audit entry to create: an integer operation code, the table and
 * record it concerns, a record title and free-text comments.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    [DataContract]
    public class CreateAuditRequest
    {
        [DataMember]
        public int Operation { get; set; }
        [DataMember]
        public string TableName { get; set; }
        [DataMember]
        public string RecordTitle { get; set; }
        [DataMember]
        public string Comments { get; set; }
        [DataMember]
        public Guid RecordId { get; set; }
    }
}
