/*
 * Reads a website's localized strings by id, by name, by a list of names, by name prefix or all at
 * once, and publishes strings either by id or through the overload without an id.
 */
using TorroVo.Portal.Shared.Entities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteLocalizedStringManager
    {
        String Get(Guid? id, string defaultText = "");
        String Get(Guid websiteId, string name, string defaultText = "");
        List<PublishedLocalizedString> GetMultiple(Guid websiteId, List<string> names);
        List<PublishedLocalizedString> GetAll(Guid websiteId);
        List<PublishedLocalizedString> GetStartsWith(Guid websiteId, string nameStartWith);
        void Publish(Guid id);
        void Publish();
    }
}
