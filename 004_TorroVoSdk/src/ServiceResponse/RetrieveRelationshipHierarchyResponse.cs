/*
 * Returns an assign relationship hierarchy through its single AssignRelationshipHierarchy root,
 * alongside the base service response state.
 */
using TorroVo.Sdk.SystemEntities;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RetrieveRelationshipHierarchyResponse : BaseServiceResponse
    {
        [DataMember]
        public AssignRelationshipHierarchy Root { get; set; }
    }
}
