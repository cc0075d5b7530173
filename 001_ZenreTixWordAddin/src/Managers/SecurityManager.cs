using ZenreTix.WordAddin.Helper;
using ZenreTix.WordAddin.Properties;
using TorroVo.Sdk.Contracts;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Services;
using Newtonsoft.Json.Linq;
using System;
using System.ServiceModel;

namespace ZenreTix.WordAddin.Managers
{
    /// <summary>
    /// Signs the user in to the TorroVo server. The session (service URL, token, signed-in state) is
    /// kept in statics that the ribbon and the forms read.
    /// </summary>
    public class SecurityManager
    {
        private readonly string url;

        /// <summary>
        /// The server's address, as the user typed it in the Connect dialog.
        /// </summary>
        public SecurityManager(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// The address of the server's SOAP services, set by DiscoverServiceUrl.
        /// </summary>
        public static string ServiceUrl { get; private set; }

        /// <summary>
        /// The access token of the last successful sign-in; null otherwise.
        /// </summary>
        public static string Token { get; private set; }

        /// <summary>
        /// Whether the last sign-in attempt signed the user in.
        /// </summary>
        public static bool IsAuthenticated { get; private set; }

        #region Discovery

        /// <summary>
        /// Whether the server names the tenant by the first label of its address.
        /// </summary>
        public bool UseTenantBasedUrl()
        {
            return Discover().Value<bool>("UseTenantBasedUrl");
        }

        /// <summary>
        /// Asks the server where its services are and keeps that as ServiceUrl.
        /// </summary>
        public void DiscoverServiceUrl()
        {
            ServiceUrl = Discover().Value<string>("ServiceUrl");
        }

        private JObject Discover()
        {
            return new RestClient(this.url).Get<JObject>("/api/discovery", null) ?? new JObject();
        }

        #endregion

        #region Sign-in

        /// <summary>
        /// Signs in with user name and password. A user who needs a verification code gets a
        /// response with PinId and TenantId and is not yet signed in.
        /// </summary>
        public AuthenticateResponse Authenticate(string userName, string password)
        {
            return SignIn(service => service.Authenticate(new AuthenticateRequest
            {
                UserName = userName,
                Password = password,
                ApplicationKey = SettingsHelper.ApplicationKey,
                ApplicationSecret = SettingsHelper.ApplicationSecret,
                EnvironmentId = Settings.Default.UseTenantBasedUrl ? (Guid?)null : Settings.Default.EnvironmentId,
                TenantName = Settings.Default.UseTenantBasedUrl ? Settings.Default.EnvironmentName : null
            }));
        }

        /// <summary>
        /// Completes a sign-in with the verification code sent for pinId.
        /// </summary>
        public AuthenticateResponse SubmitPin(string pin, Guid environmentId, Guid pinId)
        {
            return SignIn(service => service.ValidatePin(new EnterPinServiceRequest
            {
                Pin = pin,
                PinId = pinId,
                EnvironmentId = environmentId,
                ApplicationKey = SettingsHelper.ApplicationKey,
                ApplicationSecret = SettingsHelper.ApplicationSecret
            }));
        }

        /// <summary>
        /// Has the server send a new verification code for pinId; the previous code stops working.
        /// </summary>
        public RetrieveResponse<bool> ResendPin(Guid environmentId, Guid pinId)
        {
            return Call(service => service.ResendPin(new RequestNewPinServiceRequest
            {
                PinId = pinId,
                EnvironmentId = environmentId,
                ApplicationKey = SettingsHelper.ApplicationKey,
                ApplicationSecret = SettingsHelper.ApplicationSecret
            }));
        }

        /// <summary>
        /// Exchanges what an external identity provider handed back (the advanced SSO token or the
        /// Microsoft authorization code) for a session.
        /// </summary>
        public AuthenticateResponse AuthenticateExternalIdentityProvider(string code, AuthenticationProviderType providerType, string cookieName, string tokenUrl, string redirectUri = null)
        {
            return SignIn(service => service.AuthenticateExternalIdentityProvider(new AuthenticateExternalIdetityProviderRequest
            {
                Code = code,
                ProviderType = providerType,
                SSOAccessTokenCookieName = cookieName,
                AdvancedSSOTokenUrl = tokenUrl,
                RedirectUri = redirectUri,
                ApplicationKey = SettingsHelper.ApplicationKey,
                ApplicationSecret = SettingsHelper.ApplicationSecret,
                TenantId = Settings.Default.UseTenantBasedUrl ? (Guid?)null : Settings.Default.EnvironmentId,
                TenantName = Settings.Default.UseTenantBasedUrl ? Settings.Default.EnvironmentName : null
            }));
        }

        /// <summary>
        /// Runs a sign-in call and keeps its outcome as the session.
        /// </summary>
        private static AuthenticateResponse SignIn(Func<ISecurityService, AuthenticateResponse> operation)
        {
            var response = Call(operation);
            IsAuthenticated = !response.HasErrors && response.IsAuthenticated;
            Token = IsAuthenticated ? response.AccessToken : null;
            return response;
        }

        /// <summary>
        /// Calls the security service; a failure to reach it comes back as the response's Exception.
        /// </summary>
        private static TResponse Call<TResponse>(Func<ISecurityService, TResponse> operation) where TResponse : BaseServiceResponse, new()
        {
            ISecurityService service = null;
            try
            {
                service = ServiceChannel.Create<ISecurityService>(ServiceUrl, "SecurityService.svc");
                var response = operation(service);
                ChannelHelper.CloseChannel((ICommunicationObject)service);
                return response;
            }
            catch (Exception ex)
            {
                ChannelHelper.AbortChannel((ICommunicationObject)service);
                return new TResponse { Exception = ex.ToFaultException() };
            }
        }

        #endregion
    }
}
