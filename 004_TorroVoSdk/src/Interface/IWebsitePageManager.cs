/*
 * Reads and updates website pages: by id, by website, by name in published form for the current
 * user, or just a page name from an optional id; pages are published by id or without one.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsitePageManager
    {
        void Update(WebsitePageRecord record);
        WebsitePage Get(Guid id);
        PublishedWebsitePage GetPublishedByUser(Guid websiteId, string name);
        List<WebsitePage> GetByParentId(Guid websiteId);
        List<PublishedWebsitePage> GetPublishedByParentId(Guid websiteId);
        string GetName(Guid? id);
        void Publish(Guid id);
        void Publish();
    }
}
