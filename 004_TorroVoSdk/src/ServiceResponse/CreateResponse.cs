/*
 * Reports the outcome of creating one record, with the new record's Id when one is returned.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class CreateResponse : BaseServiceResponse
    {
        [DataMember]
        public Guid? Id { get; set; }
    }
}
