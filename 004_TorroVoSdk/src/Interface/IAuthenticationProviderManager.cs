/*
 * Looks up authentication provider settings by id, by type or as the default, and hands out
 * IAuthProvider instances whose Authenticate call makes the actual check. The id-based lookup for
 * IAuthProvider accepts a null id and a one-time-password flag, as GetOrDefault also accepts a
 * null id.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Security;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IAuthenticationProviderManager
    {
        AuthenticationProvider Get(Guid id);
        AuthenticationProvider Get(AuthenticationProviderType providerType);
        AuthenticationProvider GetDefault();
        IAuthProvider GetIAuthProvider(Guid? authenticationProviderId, bool useOneTimePassword);
        IAuthProvider GetIAuthProvider(AuthenticationProviderType providerType);
        AuthProviderPasswordComplexityRules GetPasswordComplexityRules();
        AuthenticationProvider GetOrDefault(Guid? id);
    }
}
