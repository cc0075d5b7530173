/*
 * Starts an on-demand workflow for a website, by workflow id or with a parameterised request,
 * returning a PortalTask.
 */
using TorroVo.Portal.Shared.Entities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteOnDemandWorkflowManager
    {
        PortalTask Execute(Guid websiteId, Guid onDemandWorkflowId);
        PortalTask ExecuteWithParameters(Guid websiteId, WorkflowRequest request);
    }
}
