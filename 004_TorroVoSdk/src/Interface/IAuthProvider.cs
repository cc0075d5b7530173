/*
 * Single-method contract that decides whether an AuthProviderContext authenticates, answering true
 * or false.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IAuthProvider
    {
        bool Authenticate(AuthProviderContext context);
    }
}
