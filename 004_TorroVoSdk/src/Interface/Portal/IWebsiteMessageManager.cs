/*
 * Lists a website's portal messages and creates a new message, reporting the outcome as a
 * CreateResponse.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.ServiceResponse;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface.Portal
{
    public interface IWebsiteMessageManager
    {
        List<PortalMessage> GetByParentId(System.Guid websiteId);
        CreateResponse Create(PortalMessage message);
    }
}
