/*
 * Creates an email verification for a website user, from entities or from user name and website
 * id, and verifies one by id.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteUserEmailVerificationManager
    {
        void Create(WebsiteUser websiteUser, Website website);
        void Create(string userName, Guid websiteId);
        RetrieveResponse<string> Verify(Guid id, Guid websiteId);
    }
}
