/*
 * Declares reading and executing a portal task, each identified by a website id and a task id.
 */
using TorroVo.Portal.Shared.Entities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IPortalTaskManager
    {
        PortalTask Get(Guid websiteId, Guid portalTaskId);

        PortalTask Execute(Guid websiteId, Guid portalTaskId);
    }
}
