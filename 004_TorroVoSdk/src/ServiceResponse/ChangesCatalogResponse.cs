/*
 * Maps string keys to lists of Guid ids; each key appears at most once, and its list may hold many
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class ChangesCatalogResponse : BaseServiceResponse
    {
        [DataMember]
        public Dictionary<string, List<Guid>> ChangesList { get; set; }
    }
}
