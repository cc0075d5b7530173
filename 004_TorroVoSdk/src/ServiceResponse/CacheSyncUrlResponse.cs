/*
 * Returns a list of CacheSyncUrl entries; [Serializable] allows runtime serialization as well as
 * the data contract.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class CacheSyncUrlResponse : BaseServiceResponse
    {
        [DataMember]
        public List<CacheSyncUrl> Urls { get; set; }
    }
}
