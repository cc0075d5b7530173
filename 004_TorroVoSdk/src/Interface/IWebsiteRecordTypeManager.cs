using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Json;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Describes which record types a portal website exposes, and the settings for each one.
    /// </summary>
    public interface IWebsiteRecordTypeManager
    {
        /// <summary>
        /// Returns the record types for the given website id.
        /// </summary>
        List<WebsiteRecordTypeJson> GetByParentId(Guid websiteId);

        /// <summary>Retrieve a single website record type.</summary>
        WebsiteRecordTypeJson Get(Guid websiteId, Guid businessObjectId);

        /// <summary>Check if the given record type is secure (either in published or unpublished mode).</summary>
        bool IsSecure(Guid websiteId, Guid businessObjectId);

        /// <summary>Check if the given record type has been enabled (either in published or unpublished mode).</summary>
        bool Exists(Guid websiteId, Guid businessObjectId);

        /// <summary>Retrieve all website record types with schemas and settings from the published or unpublished resources.</summary>
        Dictionary<Guid, string> GetJson();

        /// <summary>Retrieve website record type in json format from the published or unpublished resources.</summary>
        string GetJson(Guid websiteId);
    }
}
