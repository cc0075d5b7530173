/*
 * Returns the records touched by a bulk delete as BusinessData items, alongside the base service
 * response state.
 */
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class BulkDeleteResponse : BaseServiceResponse
    {
        [DataMember]
        public List<BusinessData> AffectedRecords { get; set; }
    }
}
