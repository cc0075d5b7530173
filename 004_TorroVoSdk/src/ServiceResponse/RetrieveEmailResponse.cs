/*
 * Returns email bytes with a nullable id and the nullable record id, table name and field name of
 * the business object they relate to.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RetrieveEmailResponse : BaseServiceResponse
    {
        [DataMember]
        public Guid? Id { get; set; }

        [DataMember]
        public Guid? BusinessObjectRecordId { get; set; }

        [DataMember]
        public string BusinessObjectTableName { get; set; }

        [DataMember]
        public string BusinessObjectFieldName { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
    }
}
