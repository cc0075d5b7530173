/*
 * Reads indirect relationships of a business object, in the child or the parent direction. Results
 * come as objects or as JSON for one business object, and as JSON for many objects keyed by Guid.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Json;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectIndirectRelationshipManager : IMetadataManager
    {
        List<IndirectRelationshipJson> GetChildRelationships(Guid businessObjectId);
        /// <summary>
        /// Parent relationships are fetched here by business object name, while child relationships
        /// above use the Guid.
        /// </summary>
        List<IndirectRelationshipJson> GetParentRelationships(string businessObjectName);
        string GetChildRelationshipsJson(Guid businessObjectId);
        string GetParentRelationshipsJson(Guid businessObjectId);
        /// <summary>
        /// The parameterless overloads return JSON for many business objects keyed by Guid; the
        /// overloads above return one object's string.
        /// </summary>
        Dictionary<Guid, string> GetChildRelationshipsJson();
        Dictionary<Guid, string> GetParentRelationshipsJson();
    }
}
