/*
 * Reads a named website setting, returned as the caller's chosen type T.
 */
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteSettingManager
    {
        T GetByName<T>(Guid websiteId, string name);
    }
}
