/*
 * Reads website resource files by id, by website and name as a RetrieveFileResponse, or as the
 * published files of a website, and publishes one by id.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteResourceFileManager
    {
        List<PublishedWebsiteResourceFile> GetPublishedByParentId(Guid websiteId);
        RetrieveFileResponse Get(Guid websiteId, string name);
        WebsiteResourceFile Get(Guid id);
        void Publish(Guid id);
    }
}
