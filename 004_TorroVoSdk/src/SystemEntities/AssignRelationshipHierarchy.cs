/*
 * Serializable root of the assign relationship tree; adds no members.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class AssignRelationshipHierarchy : AssignRelationshipHierarchyItem
    {
    }
}
