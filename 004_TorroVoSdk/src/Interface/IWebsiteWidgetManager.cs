/*
 * Reads published website widgets, a widget by id or component name, and a widget's component name
 * from an optional id.
 */
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteWidgetManager
    {
        List<PublishedWebsiteWidget> GetPublished();

        WebsiteWidget Get(Guid id);

        WebsiteWidget Get(string componentName);

        string GetComponentName(Guid? id);
    }
}
