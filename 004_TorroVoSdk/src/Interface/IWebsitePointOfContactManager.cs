/*
 * Reads one website point of contact by id, or the published points of contact of a website.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsitePointOfContactManager
    {
        WebsitePointOfContact Get(Guid id);

        List<PublishedWebsitePointOfContact> GetByParentId(Guid websiteId);
    }
}
