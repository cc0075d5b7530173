/*
 * Returns a record hierarchy through a single RecordHierarchyRoot, alongside the base service
 * response state.
 */
using System.Runtime.Serialization;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RetrieveSarRelationshipHierarchyResponse : BaseServiceResponse
    {
        [DataMember]
        public RecordHierarchyRoot RecordHierarchy { get; set; }
    }
}
