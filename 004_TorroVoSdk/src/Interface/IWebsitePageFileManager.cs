/*
 * Attaches files to a published page from its WebsitePage and a resource version, and returns page
 * JSON either as a Guid-keyed dictionary or for one page id.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.SystemEntities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsitePageFileManager
    {
        void AppendFiles(PublishedWebsitePage page, WebsitePage websitePage, string resourceVersion);
        Dictionary<Guid, string> GetJson();
        string GetJson(Guid pageId);
    }
}
