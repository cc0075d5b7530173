/*
 * Returns one CRUD result per key, in a dictionary that, as created here, ignores case when
 * matching keys.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class ExecuteMultipleResponse : BaseServiceResponse
    {
        public ExecuteMultipleResponse()
        {
            ResponseCollection = new Dictionary<string, CRUDResponse>(StringComparer.OrdinalIgnoreCase);
        }

        [DataMember]
        public Dictionary<string, CRUDResponse> ResponseCollection { get; set; }
    }
}
