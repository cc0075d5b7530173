/*
 * Returns query results keyed by name. The dictionary made here matches keys ignoring case, so
 * Accounts and accounts reach one entry. A dictionary assigned through the setter brings its own
 * comparer instead.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class ExecuteMultipleDataQueryResponse : BaseServiceResponse
    {
        public ExecuteMultipleDataQueryResponse()
        {
            ResponseCollection = new Dictionary<string, BusinessDataCollection>(StringComparer.OrdinalIgnoreCase);
        }

        [DataMember]
        public Dictionary<string, BusinessDataCollection> ResponseCollection { get; set; }
    }
}
