/*
 * Returns a list of business object Guid ids on top of the base service response state.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DataChangeIdsResponse : BaseServiceResponse
    {
        [DataMember]
        public List<Guid> BusinessObjectIds { get; set; }
    }
}
