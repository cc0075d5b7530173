/*
 * Answers access questions for website security profiles: which pages and business objects a
 * profile reaches, and whether view, view-multiple, create or update access to a business object
 * holds on a website. Profiles can also be read by id, updated, and found as a website's default.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteSecurityProfileManager
    {
        WebsiteSecurityProfile Get(Guid id);
        WebsiteSecurityProfile GetDefault(Guid websiteId);

        List<PageAccess> GetPageAccess(Guid id);

        List<BusinessObjectAccess> GetBusinessObjectAccess(Guid id);

        bool HasBusinessObjectViewAccess(Guid businessObjectId, Guid websiteId);

        /// <summary>
        /// The record-level view checks identify the business object by name, id or BusinessObject
        /// instance, and also take the record id.
        /// </summary>
        bool HasBusinessObjectViewAccess(string businessObjectName, Guid websiteId, Guid recordId);

        bool HasBusinessObjectViewAccess(Guid businessObjectId, Guid websiteId, Guid recordId);

        bool HasBusinessObjectViewAccess(BusinessObject businessObject, Guid websiteId, Guid recordId);

        bool HasBusinessObjectViewMultipleAccess(Guid businessObjectId, Guid websiteId);

        bool HasBusinessObjectCreateAccess(Guid businessObjectId, Guid websiteId);

        bool HasBusinessObjectUpdateAccess(Guid businessObjectId, Guid websiteId);

        void Update(WebsiteSecurityProfileRecord record);

        bool HasPageAccess(Guid websitePageId, Guid profileId);
    }
}
