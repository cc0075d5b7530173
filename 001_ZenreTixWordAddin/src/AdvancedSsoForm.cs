/*
 * Runs advanced SSO sign-in inside an embedded browser. On load it navigates to the sign-in URL
 * that AuthSettings builds from the redirect page address, then waits for a loaded document whose
 * address equals that redirect page. From that page it reads the value of the "SsoCookie" element
 * and passes it to SecurityManager. Once the redirect page loads, the form closes in every
 * outcome, showing numbered errors 1, 2 and 3 for a missing element, an empty value and a failed
 * authentication. AuthSettings must be assigned before the form loads.
 */
namespace ZenreTix.WordAddin
{
    using ZenreTix.WordAddin.Managers;
    using ZenreTix.WordAddin.Properties;
    using TorroVo.Sdk;
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.ServiceResponse;
    using TorroVo.Sdk.SystemEntities;
    using LorvoVia.Foundation.Extensions;
    using System;
    using System.Windows.Forms;

    public partial class AdvancedSsoForm : Form
    {
        public AdvancedSsoForm()
        {
            InitializeComponent();
        }

        public OAuthSettings AuthSettings { get; set; }

        /// <summary>
        /// Appends the ssoauth page to the stored base URL, passing the cookie name as the cn query
        /// value; it is rebuilt on each read and also used in the address check below.
        /// </summary>
        private string RedirectUrl => Settings.Default.TorroVoUrl.CombineUrl($"pages/ssoauth.aspx?cn={AuthSettings.SSOAccessTokenCookieName}");

        private void AdvancedSsoForm_Load(object sender, EventArgs e)
        {
            var url = AuthSettings.GetAdvancedSsoUrl(RedirectUrl);
            this.WebBrowserControl.Navigate(url);
        }

        private void WebBrowserControl_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted fires for every page and frame the browser loads, including the
            // provider's own pages, so only an address equal to RedirectUrl, ignoring case, goes
            // further.
            if (!e.Url.ToString().Equals(this.RedirectUrl, StringComparison.OrdinalIgnoreCase))
                return;

            var element = this.WebBrowserControl.Document.GetElementById("SsoCookie");
            if (element is null)
            {
                MessageBox.Show($"Unable to authenticate user or user does not exist in ZenreTix. Error number: 1", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }

            var ssoCookieValue = element.GetAttribute("value");
            if (ssoCookieValue.IsEmpty())
            {
                MessageBox.Show($"Unable to authenticate user or user does not exist in ZenreTix. Error number: 2", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }

            var securityManager = new SecurityManager(Properties.Settings.Default.TorroVoUrl);
            // Sends the cookie value together with the provider type, cookie name and token URL
            // taken from AuthSettings.
            var result = securityManager.AuthenticateExternalIdentityProvider(ssoCookieValue, AuthenticationProviderType.AdvancedSSO, AuthSettings.SSOAccessTokenCookieName, AuthSettings.AdvancedSSOTokenUrl);
            if (result.HasErrors)
            {
                MessageBox.Show(result.Exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }

            // A reply with no errors can still be unauthenticated; either way the form closes
            // below.
            if (!result.IsAuthenticated)
            {
                MessageBox.Show($"Unable to authenticate user or user does not exist in ZenreTix. Error number: 3", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.Close();
        }
    }
}
