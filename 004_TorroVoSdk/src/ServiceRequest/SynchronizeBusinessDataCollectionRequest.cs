/*
 * Data contract naming a business object and the record ids to synchronize; DataContractSerializer
 * requires both members.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    [DataContract]
    public class SynchronizeBusinessDataCollectionRequest {
        [DataMember(IsRequired=true)]
        public string BusinessObjectName { get; set; }

        [DataMember(IsRequired=true)]
        public System.Guid[] Ids { get; set; }
    }
}
