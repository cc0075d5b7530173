/*
 * Reports the Guid of one removed item with the base service response state.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RemoveResponse : BaseServiceResponse
    {
        [DataMember]
        public Guid Id { get; set; }
    }
}
