using System;
using System.Linq;
using System.Windows.Forms;

namespace ZenreTix.WordAddin.AuthProviders
{
    /// <summary>
    /// The Microsoft sign-in page in an embedded browser. It closes on the redirect page, keeping the
    /// code Azure put in that page's query.
    /// </summary>
    public class AzureSignInForm : Form
    {
        private readonly WebBrowser WebBrowserControl = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
        private readonly string address;
        private readonly string redirectUri;

        public AzureSignInForm(string address, string redirectUri)
        {
            this.address = address;
            this.redirectUri = redirectUri;
            this.Text = "Sign in with Microsoft";
            this.ClientSize = new System.Drawing.Size(808, 630);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(this.WebBrowserControl);
            this.WebBrowserControl.DocumentCompleted += WebBrowserControl_DocumentCompleted;
            this.Load += (sender, e) => this.WebBrowserControl.Navigate(this.address);
        }

        /// <summary>
        /// The authorization code, once the redirect page has loaded.
        /// </summary>
        public string Code { get; private set; }

        private void WebBrowserControl_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Every page of the sign-in flow completes here; only the redirect page is handled.
            if (!e.Url.GetLeftPart(UriPartial.Path).Equals(this.redirectUri, StringComparison.OrdinalIgnoreCase))
                return;

            this.Code = e.Url.Query.TrimStart('?').Split('&')
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .Where(pair => pair.Length == 2 && pair[0] == "code")
                .Select(pair => Uri.UnescapeDataString(pair[1]))
                .FirstOrDefault();
            this.Close();
        }
    }
}
