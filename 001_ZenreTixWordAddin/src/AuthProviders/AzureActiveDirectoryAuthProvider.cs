using ZenreTix.WordAddin.Managers;
using ZenreTix.WordAddin.Properties;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Extensions;
using System.Threading;
using System.Threading.Tasks;

namespace ZenreTix.WordAddin.AuthProviders
{
    /// <summary>
    /// Sign in with Microsoft: the user signs in to Azure Active Directory in an embedded browser, and
    /// the authorization code it hands back is exchanged with the server for a session.
    /// </summary>
    public class AzureActiveDirectoryAuthProvider
    {
        /// <summary>
        /// The server's page Azure sends the browser back to, with the code in its query.
        /// </summary>
        private const string RedirectPage = "pages/azureauth.aspx";

        private readonly OAuthSettings settings;

        public AzureActiveDirectoryAuthProvider(OAuthSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Signs the user in to the server at url. On success SecurityManager holds the session.
        /// </summary>
        public async Task<AuthenticateResponse> LoginUser(string url)
        {
            var redirectUri = url.CombineUrl(RedirectPage);
            // The state names the tenant as the other sign-ins do: by name for tenant-based URLs,
            // else by id.
            var address = Settings.Default.UseTenantBasedUrl
                ? this.settings.GetAzureUrl(string.Empty, redirectUri, Settings.Default.EnvironmentName)
                : this.settings.GetAzureUrl(string.Empty, redirectUri, Settings.Default.EnvironmentId);
            var code = await SignInInBrowser(address, redirectUri);
            return ExchangeCode(url, code, redirectUri);
        }

        /// <summary>
        /// Shows the sign-in page in its own window, on a thread of its own, as the caller waits; the
        /// task gives the code read on the redirect page, or null when the window is closed first.
        /// </summary>
        private static Task<string> SignInInBrowser(string address, string redirectUri)
        {
            var result = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            var thread = new Thread(() =>
            {
                using (var form = new AzureSignInForm(address, redirectUri))
                {
                    form.ShowDialog();
                    result.SetResult(form.Code);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return result.Task;
        }

        /// <summary>
        /// Exchanges the authorization code through the security service; no code means the user
        /// did not sign in.
        /// </summary>
        internal AuthenticateResponse ExchangeCode(string url, string code, string redirectUri)
        {
            if (code.IsEmpty())
            {
                return new AuthenticateResponse();
            }
            var manager = new SecurityManager(url);
            return manager.AuthenticateExternalIdentityProvider(code, AuthenticationProviderType.AzureActiveDirectory, null, null, redirectUri);
        }
    }
}
