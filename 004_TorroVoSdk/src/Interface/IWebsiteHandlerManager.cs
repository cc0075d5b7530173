/*
 * Runs a handler on one website with a request and returns its response.
 */
using TorroVo.Portal.Shared.Entities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteHandlerManager
    {
        ExecuteWebsiteHandlerResponse ExecuteHandler(Guid websiteId, ExecuteWebsiteHandlerRequest request);
    }
}
