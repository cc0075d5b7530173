/*
 * Lists a website's splash screens and returns the portal response for one splash screen by id.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteSplashScreenManager
    {
        List<WebsiteSplashScreen> GetByWebsite(Guid websiteId);

        PortalSplashScreenResponse GetSplashScreen(Guid websiteSplashScreenId);
    }
}
