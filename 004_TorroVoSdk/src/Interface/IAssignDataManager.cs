/*
 * Declares an assign operation driven by an AssignRequest, and a lookup of the relationship
 * hierarchy for a business object id.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IAssignDataManager
    {
        AssignResponse Assign(AssignRequest request);
        AssignRelationshipHierarchy RetrieveRelationshipsForAssign(Guid businessObjectId);
    }
}
