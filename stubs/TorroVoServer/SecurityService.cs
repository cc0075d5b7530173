// The TorroVo server stand-in (stubs/TorroVoServer): the security service the add-in signs in
// through (password, PIN with its resend, external identity provider), and the signed tokens of
// the stand-in's own advanced-SSO sign-in page.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVoServer
{
    /// <summary>The operations of the SDK's ISecurityService that the add-in calls.</summary>
    [ServiceContract(Name = "ISecurityService", Namespace = "http://schemas.lorvovia.ie/")]
    public interface ISecurityService
    {
        [OperationContract]
        AuthenticateResponse Authenticate(AuthenticateRequest request);

        [OperationContract]
        AuthenticateResponse AuthenticateExternalIdentityProvider(AuthenticateExternalIdetityProviderRequest request);

        [OperationContract]
        AuthenticateResponse ValidatePin(EnterPinServiceRequest request);

        [OperationContract]
        RetrieveResponse<bool> ResendPin(RequestNewPinServiceRequest request);
    }

    public class SecurityService : ISecurityService
    {
        public AuthenticateResponse Authenticate(AuthenticateRequest request)
        {
            if (!ServerStore.IsApplication(request.ApplicationKey, request.ApplicationSecret))
                return ServerStore.Fail(new AuthenticateResponse(), "Invalid application key or secret.", "InvalidApplication");
            var tenant = ServerStore.FindTenant(request.EnvironmentId, request.TenantName);
            if (tenant == null)
                return ServerStore.Fail(new AuthenticateResponse(), "Unknown tenant.", "UnknownTenant");

            var user = tenant.Users.FirstOrDefault(u => string.Equals(u.Username, request.UserName, StringComparison.OrdinalIgnoreCase));
            if (user == null || user.Password != request.Password)
                return new AuthenticateResponse { IsAuthenticated = false };
            if (!user.TwoFactor)
                return ServerStore.SignIn(user, tenant);

            var pinId = Guid.NewGuid();
            SendPin(pinId, new PendingPin { User = user, Tenant = tenant });
            var response = new AuthenticateResponse { IsAuthenticated = false };
            ServerStore.SetInternal(response, nameof(AuthenticateResponse.PinId), pinId);
            ServerStore.SetInternal(response, nameof(AuthenticateResponse.TenantId), tenant.Id);
            return response;
        }

        public AuthenticateResponse ValidatePin(EnterPinServiceRequest request)
        {
            if (!ServerStore.IsApplication(request.ApplicationKey, request.ApplicationSecret))
                return ServerStore.Fail(new AuthenticateResponse(), "Invalid application key or secret.", "InvalidApplication");
            if (!ServerStore.Pins.TryGetValue(request.PinId, out var pin) || pin.Tenant.Id != request.EnvironmentId || pin.Code != request.Pin)
                return ServerStore.Fail(new AuthenticateResponse { IsAuthenticated = false }, "Invalid PIN.", "InvalidPin");

            ServerStore.Pins.TryRemove(request.PinId, out _);
            return ServerStore.SignIn(pin.User, pin.Tenant);
        }

        public RetrieveResponse<bool> ResendPin(RequestNewPinServiceRequest request)
        {
            if (!ServerStore.IsApplication(request.ApplicationKey, request.ApplicationSecret))
                return ServerStore.Fail(new RetrieveResponse<bool>(), "Invalid application key or secret.", "InvalidApplication");
            if (!ServerStore.Pins.TryGetValue(request.PinId, out var pin) || pin.Tenant.Id != request.EnvironmentId)
                return ServerStore.Fail(new RetrieveResponse<bool>(), "Unknown verification request.", "InvalidPin");

            SendPin(request.PinId, pin);
            return new RetrieveResponse<bool> { Data = true };
        }

        /// <summary>
        /// The code must be a token this server's SSO sign-in page issued (see IssueSsoToken), for an
        /// identity of the request's tenant, and the tenant must offer the provider the request names
        /// (advanced SSO, or Microsoft).
        /// </summary>
        public AuthenticateResponse AuthenticateExternalIdentityProvider(AuthenticateExternalIdetityProviderRequest request)
        {
            if (!ServerStore.IsApplication(request.ApplicationKey, request.ApplicationSecret))
                return ServerStore.Fail(new AuthenticateResponse(), "Invalid application key or secret.", "InvalidApplication");
            var tenant = ServerStore.FindTenant(request.TenantId, request.TenantName);
            if (tenant == null)
                return ServerStore.Fail(new AuthenticateResponse(), "Unknown tenant.", "UnknownTenant");

            var subject = VerifySsoToken(request.Code);
            var enabled = request.ProviderType == AuthenticationProviderType.AdvancedSSO ? tenant.OAuthSettings.IsAdvancedSSOEnabled()
                : request.ProviderType == AuthenticationProviderType.AzureActiveDirectory && tenant.OAuthSettings.IsAzureADEnabled();
            var identity = subject == null || !enabled
                ? null
                : tenant.SsoIdentities.FirstOrDefault(i => string.Equals(i.Subject, subject, StringComparison.OrdinalIgnoreCase));
            var user = identity == null ? null : tenant.Users.FirstOrDefault(u => u.Id == identity.UserId);
            return user == null ? new AuthenticateResponse { IsAuthenticated = false } : ServerStore.SignIn(user, tenant);
        }

        /// <summary>A fresh code replaces any earlier one; "sending" it writes it to the console.</summary>
        private static void SendPin(Guid pinId, PendingPin pin)
        {
            pin.Code = ServerStore.RandomPin();
            ServerStore.Pins[pinId] = pin;
            Console.WriteLine($"PIN for {pin.User.Username}: {pin.Code}");
        }

        /// <summary>
        /// "&lt;payload&gt;.&lt;signature&gt;", both base64url: the payload is "&lt;subject&gt;|&lt;expiry, Unix
        /// seconds&gt;" in UTF-8, the signature its HMAC-SHA256 under the data's SsoSigningKey.
        /// </summary>
        public static string IssueSsoToken(string subject)
        {
            var expiry = DateTimeOffset.UtcNow.AddMinutes(ServerStore.Data.SsoTokenMinutes).ToUnixTimeSeconds();
            var payload = Encoding.UTF8.GetBytes(subject + "|" + expiry);
            return ServerStore.Base64Url(payload) + "." + ServerStore.Base64Url(Sign(payload));
        }

        /// <summary>The subject of a well-signed, unexpired token; null otherwise.</summary>
        private static string VerifySsoToken(string token)
        {
            var parts = (token ?? "").Split('.');
            if (parts.Length != 2)
                return null;
            try
            {
                var payload = FromBase64Url(parts[0]);
                var signature = FromBase64Url(parts[1]);
                var expected = Sign(payload);
                var diff = signature.Length ^ expected.Length;
                for (var i = 0; i < Math.Min(signature.Length, expected.Length); i++)
                    diff |= signature[i] ^ expected[i];
                var fields = Encoding.UTF8.GetString(payload).Split('|');
                if (diff != 0 || fields.Length != 2 || !long.TryParse(fields[1], out var expiry) || expiry < DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                    return null;
                return fields[0];
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private static byte[] Sign(byte[] payload)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(ServerStore.Data.SsoSigningKey)))
            {
                return hmac.ComputeHash(payload);
            }
        }

        private static byte[] FromBase64Url(string text)
        {
            var base64 = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
        }
    }
}
