using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Interface
{
    public interface IUserAuthenticationManager
    {
        /// <summary>Authenticate an existing user with username and password according to auth config setting.</summary>
        /// <param name="request">Contains user name, password and optional orginal authorization header.</param>
        /// <param name="bypassAuthentication">A special flag to allow calling authenticate from frontend to obtain user token without password.</param>
        AuthenticateResponse Authenticate(AuthenticateRequest request, bool bypassAuthentication = false);

        /// <summary>Authenticate an existing user with external iidentity proivder e.g Azure AD.</summary>
        /// <param name="request">Contains exernalToken, clientId, clientVersion</param>
        AuthenticateResponse AuthenticateExternalIdentityProvider(AuthenticateExternalIdetityProviderRequest request);

        /// <summary>Validates the PIN code.</summary>
        /// <param name="request">Contains one time pin and optional orginal authorization header.</param>
        AuthenticateResponse ValidatePin(EnterPinServiceRequest request);

        /// <summary>Refresh device token using the refresh token.</summary>
        /// <param name="request">Contains refreshToken, clientId, clientVersion and refreshTokenExpiryMinutes.</param>
        AuthenticateResponse RefreshDeviceToken(RefreshDeviceTokenRequest request);

        /// <summary>Revoke the device token and optionally the refresh token.</summary>
        /// <param name="removeToken">Revoke refresh token</param>
        void Logout(bool removeToken);

        /// <summary>Generate a six digit one-time password.</summary>
        string GenerateOneTimePassword();

        /// <summary>Request a new pin.</summary>
        /// <param name="request">Contains tempToken.</param>
        bool ResendPin(RequestNewPinServiceRequest request);
    }
}
