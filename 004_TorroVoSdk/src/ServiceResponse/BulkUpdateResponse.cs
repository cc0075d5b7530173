/*
 * Returns the records touched by a bulk update as a list of business data, along with the shared
 * error state.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class BulkUpdateResponse : BaseServiceResponse
    {
        [DataMember]
        public List<TorroVo.Sdk.SystemEntities.BusinessData> Data { get; set; }
    }
}
