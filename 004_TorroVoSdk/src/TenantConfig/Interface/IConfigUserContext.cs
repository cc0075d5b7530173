/*
 * The signed-in config user's token: identity, expiry and validity flags. RoleId is the only
 * settable member.
 */
using System;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IConfigUserContext
    {
        string UserFullName { get; }
        Guid UserId { get; }
        DateTime ExpireOn { get; }
        Guid TokenId { get; }
        bool HasExpired { get; }
        bool IsValid { get; }        
        Guid? RoleId { get; set; }
    }
}
