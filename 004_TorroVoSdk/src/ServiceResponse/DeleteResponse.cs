/*
 * Reports the outcome of deleting one record, together with that record's Id.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DeleteResponse : BaseServiceResponse
    {
        [DataMember]
        public Guid Id { get; set; }
    }
}
