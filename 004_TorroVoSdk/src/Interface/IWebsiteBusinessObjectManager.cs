/*
 * Lists the business objects available to a website's pages, optionally only the secure ones.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteBusinessObjectManager
    {
        List<BusinessObjectForWebsitePage> GetByParentId(Guid websiteId, bool isSecureOnly = false);
    }
}
