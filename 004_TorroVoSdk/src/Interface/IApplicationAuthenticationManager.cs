/*
 * Runs application authentication with no arguments and returns an AuthenticateResponse.
 */
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Interface
{
    public interface IApplicationAuthenticationManager
    {
        AuthenticateResponse Authenticate();
    }
}
