/*
 * Reads a website announcement by id, or the published announcements of one website.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteAnnouncementManager
    {
        WebsiteAnnouncement Get(Guid Id);
        List<PublishedWebsiteAnnouncement> GetByParentId(Guid websiteId);
    }
}
