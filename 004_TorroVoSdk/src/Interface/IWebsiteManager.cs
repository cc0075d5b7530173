/*
 * Reads a website by id, its published form and resource version, finds a website id by name, and
 * publishes by id or without one.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteManager
    {
        Website Get(Guid id);
        Guid GetId(string name);
        PublishedWebsite GetPublished(Guid id);
        string GetResourceVersion(Guid id);
        void Publish(Guid id);
        void Publish();
    }
}
