/*
 * Serves advanced filters per business object as JSON and as published filter lists. It also
 * removes filters when their business object or field goes away.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Published;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectAdvancedFilterManager : IMetadataManager
    {
        /// <summary>
        /// The parameterless overload returns JSON for many business objects keyed by their Guid,
        /// while the overload below returns the string for one.
        /// </summary>
        Dictionary<Guid, string> GetJson();
        string GetJson(Guid businessObjectId);
        void DeleteByBusinessObject(Guid businessObjectId);
        void DeleteByBusinessObjectField(Guid businessObjectFieldId);
        List<PublishedAdvancedFilter> GetPublishedFilters(Guid businessObjectId);
    }
}
