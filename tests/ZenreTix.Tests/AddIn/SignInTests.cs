using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Windows.Forms;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.SystemEntities;
using WordHost;
using Xunit;
using ZenreTix.WordAddin;
using ZenreTix.WordAddin.AuthProviders;
using ZenreTix.WordAddin.Managers;
using ZenreTix.WordAddin.Properties;

namespace ZenreTix.Tests.AddIn
{
    /// <summary>
    /// Starting the add-in in the Word stand-in and signing in to the server stand-in.
    /// The add-in's settings and session are statics, so these share the "AddIn" collection.
    /// </summary>
    [Collection("AddIn")]
    public class SignInTests : IClassFixture<SignInServer>
    {
        // Tenants and users of the server stand-in's data file.
        private const string Riverside = "59227301-507a-4f34-b2e2-5394dbda118b";
        /// <summary>
        /// The theory rows below check which sign-in buttons each of these two tenants shows.
        /// </summary>
        private const string Sunnyvale = "e655f6aa-8e18-460e-92e8-3592e220532f";

        private readonly SignInServer server;

        public SignInTests(SignInServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Points the add-in at the server as a local install of the tenant, as the Connect dialog saves it.
        /// </summary>
        private void UseTenant(string tenantId, string url, string userName = "")
        {
            // The settings are static and shared by every test in the process, so each test
            // rewrites all of them before it starts. With the default empty userName, the Connect
            // form fills the user box with the Windows account name, as the discovery test
            // asserts.
            Environment.SetEnvironmentVariable("TenantId", tenantId);
            Settings.Default.TorroVoUrl = url;
            Settings.Default.Username = userName;
            Settings.Default.UseTenantBasedUrl = false;
            Settings.Default.EnvironmentId = Guid.Parse(tenantId);
            Settings.Default.EnvironmentName = "Local";
            // Save persists the values, so a form created afterwards reads these settings rather
            // than those left by an earlier test.
            Settings.Default.Save();
        }

        [Fact]
        public void TheHostLoadsTheAddInWithOnlyConnectOnItsRibbon()
        {
            SignInUi.Run(() =>
            {
                using (new HostForm())
                {
                    // Before any sign-in, only Connect is visible on the ribbon, and the field and
                    // mail-merge buttons are hidden.
                    var ribbon = Globals.Ribbons.CRMRibbon;
                    Assert.Equal("Connect", ribbon.btnConnectCRM.Label);
                    Assert.True(ribbon.btnConnectCRM.Visible);
                    Assert.False(ribbon.btnShowDocumentField.Visible);
                    Assert.False(ribbon.btnShowMailMerge.Visible);
                }
            });
        }

        [Theory]
        [InlineData(Riverside, "mary.walsh", true, false, false)]
        [InlineData(Sunnyvale, "", false, true, true)]
        public void LeavingTheUrlBoxDiscoversTheTenantAndItsSignInButtons(string tenantId, string userName, bool password, bool sso, bool microsoft)
        {
            // A null URL makes the Connect form open with an empty URL box, which the first assert
            // checks.
            UseTenant(tenantId, null, userName);
            SignInUi.Run(() =>
            {
                using (new SignInUi())
                using (var form = new ConnectForm())
                {
                    form.Show();
                    var url = SignInUi.Find<TextBox>(form, "txtUrl");
                    Assert.Equal("", url.Text);
                    Assert.Equal(userName == "" ? WindowsIdentity.GetCurrent().Name : userName, SignInUi.Find<TextBox>(form, "txtUsername").Text);
                    Assert.StartsWith("Version: ", SignInUi.Find<Label>(form, "lblVersion").Text);

                    // The URL box gets focus and then loses it to the user box. Leaving the URL
                    // box is what starts discovery, and the asserts after it check the settings
                    // written from the server's answer.
                    form.ActiveControl = url;
                    url.Text = server.Url;
                    form.ActiveControl = SignInUi.Find<TextBox>(form, "txtUsername");

                    Assert.Equal(server.Url, Settings.Default.TorroVoUrl);
                    Assert.Equal("Local", Settings.Default.EnvironmentName);
                    Assert.Equal(Guid.Parse(tenantId), Settings.Default.EnvironmentId);
                    Assert.Equal(server.Url + "services/", SecurityManager.ServiceUrl);
                    // The first row shows password controls only. The second shows only the SSO
                    // and Microsoft buttons.
                    Assert.Equal(password, SignInUi.Find<Button>(form, "btnConnect").Visible);
                    Assert.Equal(password, SignInUi.Find<TextBox>(form, "txtPassword").Visible);
                    Assert.Equal(sso, SignInUi.Find<Button>(form, "SsoButton").Visible);
                    Assert.Equal(microsoft, SignInUi.Find<Button>(form, "btnAzureLogin").Visible);
                }
            });
        }

        [Theory]
        [InlineData("", "mary.walsh", "Care2024!", "Please enter Url.")]
        [InlineData("url", " ", "Care2024!", "Please enter Username.")]
        [InlineData("url", "mary.walsh", "", "Please enter Password.")]
        public void EmptyFieldsAreAskedFor(string url, string userName, string password, string message)
        {
            UseTenant(Riverside, server.Url);
            SignInUi.Run(() =>
            {
                using (var ui = new SignInUi())
                using (var form = new ConnectForm())
                {
                    form.Show();
                    // The url column is only a flag here: any non-empty value enters the real
                    // server URL. A user name of one space is treated as missing, as the second
                    // row's message shows.
                    SignInUi.Find<TextBox>(form, "txtUrl").Text = url == "" ? "" : server.Url;
                    SignInUi.Find<TextBox>(form, "txtUsername").Text = userName;
                    SignInUi.Find<TextBox>(form, "txtPassword").Text = password;
                    SignInUi.Click(form, "btnConnect");

                    // Exactly one message is expected. Each row leaves a different field empty,
                    // and the message names that field.
                    Assert.Equal(new[] { message }, ui.Messages);
                }
            });
        }

        [Fact]
        public void PasswordSignInFromTheRibbonShowsTheTemplateButtons()
        {
            UseTenant(Riverside, server.Url, "mary.walsh");
            SignInUi.Run(() =>
            {
                using (new SignInUi())
                using (var host = new HostForm())
                {
                    host.Show();
                    // The handler is registered before the click below, because that click is what
                    // opens the dialog. It fills in the password and presses Connect there.
                    SignInUi.OnShown<ConnectForm>(form =>
                    {
                        SignInUi.Find<TextBox>(form, "txtPassword").Text = "Care2024!";
                        SignInUi.Click(form, "btnConnect");
                        // A failed sign-in leaves the dialog open; the asserts below report it.
                        if (form.Visible)
                        {
                            form.Close();
                        }
                    });
                    // The ribbon's Connect button is found by its text anywhere under the window.
                    // Single fails if no button or more than one has that text.
                    Descendants(host).OfType<Button>().Single(b => b.Text == "Connect").PerformClick();

                    var ribbon = Globals.Ribbons.CRMRibbon;
                    Assert.True(SecurityManager.IsAuthenticated);
                    Assert.NotNull(SecurityManager.Token);
                    Assert.True(ribbon.btnShowDocumentField.Visible);
                    Assert.True(ribbon.btnShowMailMerge.Visible);
                }
            });
        }

        [Theory]
        [InlineData(Riverside, "Wrong#Pass1", "Invalid username or password.")]
        [InlineData("00000000-0000-0000-0000-0000000000aa", "Care2024!", "Unable to connect to Local.")]
        public void PasswordSignInFailuresKeepTheDialogOpen(string tenantId, string password, string message)
        {
            UseTenant(tenantId, server.Url, "mary.walsh");
            SignInUi.Run(() =>
            {
                using (var ui = new SignInUi())
                using (var form = new ConnectForm())
                {
                    form.Show();
                    SignInUi.Find<TextBox>(form, "txtPassword").Text = password;
                    SignInUi.Click(form, "btnConnect");

                    Assert.Equal(new[] { message }, ui.Messages);
                    // After a failed sign-in the dialog is not disposed. In the PIN test, a
                    // successful sign-in does dispose it.
                    Assert.False(form.IsDisposed);
                    Assert.False(SecurityManager.IsAuthenticated);
                }
            });
        }

        [Fact]
        public void VerificationCodeCanBeResentAndSignsIn()
        {
            // john.doyle's correct password leads to the PIN panel rather than straight to a
            // session.
            UseTenant(Riverside, server.Url, "john.doyle");
            SignInUi.Run(() =>
            {
                using (var ui = new SignInUi())
                using (var form = new ConnectForm())
                {
                    form.Show();
                    var loginPanel = SignInUi.Find<Panel>(form, "LoginPanel");
                    var pinPanel = SignInUi.Find<Panel>(form, "PINPanel");
                    var pinBox = SignInUi.Find<TextBox>(form, "textBoxPIN");
                    SignInUi.Find<TextBox>(form, "txtPassword").Text = "Shift#Lead7";
                    SignInUi.Click(form, "btnConnect");
                    // This waits until the server's console reports the PIN it sent.
                    var first = server.Pin("john.doyle");
                    Assert.True(pinPanel.Visible);
                    Assert.False(loginPanel.Visible);

                    SignInUi.Click(form, "btnBack");
                    Assert.True(loginPanel.Visible);
                    Assert.False(pinPanel.Visible);

                    SignInUi.Click(form, "btnConnect");
                    // Passing the first PIN makes this wait for the new one produced by the second
                    // Connect.
                    var second = server.Pin("john.doyle", first);
                    // The resend button is hidden right after a PIN is sent and appears only
                    // later. WaitFor polls until it shows or gives up.
                    Assert.False(SignInUi.Find<Button>(form, "btnResendCode").Visible);
                    Assert.True(SignInUi.WaitFor(() => SignInUi.Find<Button>(form, "btnResendCode").Visible));
                    SignInUi.Click(form, "btnResendCode");
                    var third = server.Pin("john.doyle", second);

                    // The second PIN is refused ("Invalid PIN.") because the resend replaced it.
                    // The third PIN then signs in and closes the form, so the two messages appear
                    // in this order.
                    pinBox.Text = second;
                    SignInUi.Click(form, "btnSubmitPin");
                    pinBox.Text = third;
                    SignInUi.Click(form, "btnSubmitPin");

                    Assert.Equal(new[] { "A new verification code was sent.", "Invalid PIN." }, ui.Messages);
                    Assert.True(form.IsDisposed);
                    Assert.True(SecurityManager.IsAuthenticated);
                }
            });
        }

        [Fact]
        public void AdvancedSsoTokenIsExchangedForASession()
        {
            SignInUi.Run(() =>
            {
                // Here UseTenant runs inside Run, and no form is opened; the manager is driven
                // directly.
                UseTenant(Sunnyvale, server.Url);
                var manager = new SecurityManager(server.Url);
                // Discovery runs before the sign-in call, as the other direct tests also do.
                manager.DiscoverServiceUrl();
                // The token comes from the server's own SSO sign-in page, for an identity of the
                // Sunnyvale tenant.
                var token = SsoToken("aoife.kelly@sunnyvale-care.example", "IdP#Aoife24");

                var result = manager.AuthenticateExternalIdentityProvider(token, AuthenticationProviderType.AdvancedSSO, "SunnyvaleSsoToken", null);

                Assert.False(result.HasErrors);
                Assert.True(result.IsAuthenticated);
                Assert.True(SecurityManager.IsAuthenticated);
                Assert.Equal("Aoife Kelly", result.UserFullName);
            });
        }

        [Fact]
        public void MicrosoftSignInExchangesTheCodeTheBrowserBrings()
        {
            SignInUi.Run(() =>
            {
                UseTenant(Sunnyvale, server.Url);
                new SecurityManager(server.Url).DiscoverServiceUrl();
                var provider = new AzureActiveDirectoryAuthProvider(new OAuthSettings());
                var redirectUri = server.Url + "pages/azureauth.aspx";

                // No code: the browser window was closed before the redirect page.
                Assert.False(provider.ExchangeCode(server.Url, null, redirectUri).IsAuthenticated);
                // The SSO page's token serves as the code the browser would bring back to the
                // redirect page.
                var result = provider.ExchangeCode(server.Url, SsoToken("aoife.kelly@sunnyvale-care.example", "IdP#Aoife24"), redirectUri);

                Assert.True(result.IsAuthenticated);
                Assert.True(SecurityManager.IsAuthenticated);
                // The access token in the answer is the one SecurityManager keeps afterwards.
                Assert.Equal(result.AccessToken, SecurityManager.Token);
            });
        }

        [Fact]
        public void SignInReportsAServerThatIsGone()
        {
            SignInUi.Run(() =>
            {
                string url;
                // A second server is started only to obtain a URL. Disposing it kills that
                // process, so the later calls reach a port where nothing listens.
                using (var other = new SignInServer())
                {
                    url = other.Url;
                    UseTenant(Riverside, url);
                    new SecurityManager(url).DiscoverServiceUrl();
                }

                // Authenticate reports the dead server through the response's Exception and leaves
                // the user signed out. Discovery against the same URL throws a WebException
                // instead.
                var response = new SecurityManager(url).Authenticate("mary.walsh", "Care2024!");
                Assert.True(response.HasErrors);
                Assert.NotNull(response.Exception.Message);
                Assert.False(SecurityManager.IsAuthenticated);
                Assert.Throws<WebException>(() => new SecurityManager(url).DiscoverServiceUrl());
            });
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // This walks the tree depth-first: each control comes before its own descendants, and
            // all levels are flattened into one sequence.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>
        /// Signs in on the server's advanced-SSO page, as the browser does, and returns the token it sets.
        /// </summary>
        private string SsoToken(string subject, string password)
        {
            var request = WebRequest.CreateHttp(server.Url + "sso/auth/signin");
            request.Method = "POST";
            // With redirects off, the sign-in page's own response is read, which carries the
            // cookie, instead of the page it redirects to.
            request.AllowAutoRedirect = false;
            request.ContentType = "application/x-www-form-urlencoded";
            using (var writer = new StreamWriter(request.GetRequestStream()))
            {
                // The form posts the organization hint, the return address, and the escaped
                // subject and password.
                writer.Write("organizationHint=sunnyvale-care&redirectUri=" + Uri.EscapeDataString(server.Url) + "&username=" + Uri.EscapeDataString(subject) + "&password=" + Uri.EscapeDataString(password));
            }
            using (var response = request.GetResponse())
            {
                // This takes the value of the first cookie. For "name=abc; path=/", splitting on
                // ';' gives "name=abc", and splitting on the first '=' only gives "abc", so any
                // '=' inside the value is kept.
                return response.Headers["Set-Cookie"].Split(';')[0].Split(new[] { '=' }, 2)[1];
            }
        }
    }
}
