/*
 * Declares registration and a per-website email check, both returning MessageResponse.
 */
using TorroVo.Portal.Shared.Entities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IPortalRegistrationManager
    {
        MessageResponse Create(RegistrationRequest request);

        MessageResponse CheckEmailAddress(Guid websiteId, string email);
    }
}
