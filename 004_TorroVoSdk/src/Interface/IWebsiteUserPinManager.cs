/*
 * Issues, validates and reissues website user PINs; Create and ReIssue return a Guid paired with
 * the TwoFactorAuthenticationType, and Validate returns the WebsiteUser for an id, PIN and
 * website.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteUserPinManager
    {
        Tuple<Guid, TwoFactorAuthenticationType> Create(WebsiteUser websiteUser, Website website);
        WebsiteUser Validate(Guid id, string pin, Website website);
        Tuple<Guid, TwoFactorAuthenticationType> ReIssue(ReIssuePinRequest request);
    }
}
