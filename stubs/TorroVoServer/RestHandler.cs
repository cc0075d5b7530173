// The TorroVo server stand-in (stubs/TorroVoServer): the REST routes (service discovery, a
// tenant's sign-in settings) and the pages of its advanced-SSO sign-in.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;

namespace TorroVoServer
{
    public class RestHandler
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string serverUrl;

        public RestHandler(string serverUrl)
        {
            this.serverUrl = serverUrl;
            this.listener.Prefixes.Add(serverUrl);
        }

        public void Start()
        {
            this.listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    var context = this.listener.GetContext();
                    Task.Run(() => this.Handle(context));
                }
            });
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            try
            {
                switch (request.HttpMethod + " " + request.Url.AbsolutePath.ToLowerInvariant())
                {
                    case "GET /api/discovery":
                        var hostLabel = request.Url.Host.Split('.')[0];
                        var tenantBased = ServerStore.Data.Tenants.Any(t => string.Equals(t.Name, hostLabel, StringComparison.OrdinalIgnoreCase));
                        Reply(context, 200, "application/json", JsonConvert.SerializeObject(new { ServiceUrl = this.serverUrl + "services/", UseTenantBasedUrl = tenantBased }));
                        break;
                    case "GET /api/auth/settings":
                        AuthSettings(context);
                        break;
                    case "GET /sso/auth/discover":
                        Reply(context, 200, "text/html", SignInPage(request.QueryString["organizationHint"], request.QueryString["redirectUri"], ""));
                        break;
                    case "POST /sso/auth/signin":
                        SsoSignIn(context);
                        break;
                    case "GET /pages/ssoauth.aspx":
                        var cookie = request.Cookies[request.QueryString["cn"] ?? ""];
                        Reply(context, 200, "text/html", $"<html><body><input type=\"hidden\" id=\"SsoCookie\" value=\"{WebUtility.HtmlEncode(cookie?.Value ?? "")}\" /></body></html>");
                        break;
                    default:
                        Reply(context, 404, "text/plain", "Not found.");
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                Reply(context, 500, "text/plain", ex.Message);
            }
        }

        /// <summary>The OAuthSettings of the tenant the headers name, for the application the key and secret name.</summary>
        private static void AuthSettings(HttpListenerContext context)
        {
            var headers = context.Request.Headers;
            if (!ServerStore.IsApplication(headers["X-API-KEY"], headers["X-API-SECRET"]))
            {
                Reply(context, 401, "text/plain", "Invalid application key or secret.");
                return;
            }
            Guid.TryParse(headers["X-API-TENANT-ID"], out var tenantId);
            var tenant = ServerStore.FindTenant(tenantId, headers["X-API-TENANT-NAME"]);
            if (tenant == null)
                Reply(context, 404, "text/plain", "Unknown tenant.");
            else
                Reply(context, 200, "application/json", JsonConvert.SerializeObject(tenant.OAuthSettings));
        }

        /// <summary>
        /// The identity provider's sign-in: a known identity of the organization gets a signed token
        /// in the organization's SSO cookie and is sent back to the redirect address.
        /// </summary>
        private static void SsoSignIn(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var form = HttpUtility.ParseQueryString(body);
            var organization = form["organizationHint"];
            var tenant = ServerStore.Data.Tenants.FirstOrDefault(t => t.OAuthSettings.IsAdvancedSSOEnabled() && t.OAuthSettings.AdvancedSSOUniqueOrgName == organization);
            var identity = tenant?.SsoIdentities.FirstOrDefault(i => string.Equals(i.Subject, form["username"], StringComparison.OrdinalIgnoreCase) && i.Password == form["password"]);
            if (identity == null)
            {
                Reply(context, 401, "text/html", SignInPage(organization, form["redirectUri"], "Invalid user name or password."));
                return;
            }
            context.Response.Headers.Add("Set-Cookie", $"{tenant.OAuthSettings.SSOAccessTokenCookieName}={SecurityService.IssueSsoToken(identity.Subject)}; Path=/");
            context.Response.Redirect(form["redirectUri"]);
            context.Response.Close();
        }

        private static string SignInPage(string organization, string redirectUri, string message)
        {
            return "<html><body><form method=\"post\" action=\"/sso/auth/signin\">"
                + $"<p>{WebUtility.HtmlEncode(message)}</p>"
                + $"<input type=\"hidden\" name=\"organizationHint\" value=\"{WebUtility.HtmlEncode(organization)}\" />"
                + $"<input type=\"hidden\" name=\"redirectUri\" value=\"{WebUtility.HtmlEncode(redirectUri)}\" />"
                + "<input name=\"username\" /> <input type=\"password\" name=\"password\" /> <input type=\"submit\" value=\"Sign in\" />"
                + "</form></body></html>";
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
