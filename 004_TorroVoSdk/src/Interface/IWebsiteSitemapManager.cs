/*
 * Updates and reads a website sitemap by id, and reads the published sitemap of a website.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteSitemapManager
    {
        void Update(WebsiteSitemapRecord record);
        WebsiteSitemap Get(Guid websiteSitemapid);
        PublishedWebsiteSitemap GetPublishedByWebsite(Guid websiteId);
    }
}
