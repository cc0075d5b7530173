/*
 * Runs the sign-in dialog against the server whose URL is kept in Settings.Default. On load it
 * fills the URL and username from saved settings. It then resolves the tenant and asks the server
 * which login providers are on, which decides whether password, Microsoft or SSO sign-in controls
 * are shown. A password sign-in can return a PIN id, which swaps the login panel for the PIN
 * panel. PinId and EnvironmentId carry state from that response to the resend and submit handlers,
 * and OAuthSettings carries the provider settings to the Microsoft and SSO paths. Failures show a
 * message box and leave the form open; the form closes only when a path reports success.
 */
using ZenreTix.WordAddin.Helper;
using ZenreTix.WordAddin.Managers;
using ZenreTix.WordAddin.Properties;
using TorroVo.Sdk;
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenreTix.WordAddin
{
    public partial class ConnectForm : Form
    {
        /// <summary>
        /// Set only in SwitchToPINPanel; ResendPin and btnSubmitPin_Click read .Value, so they rely
        /// on the PIN panel having been reached first, which is the only place their buttons are
        /// shown.
        /// </summary>
        private Guid? PinId;
        /// <summary>
        /// Tenant id from the same authenticate response, sent together with PinId on resend and
        /// submit.
        /// </summary>
        private Guid? EnvironmentId;
        /// <summary>
        /// Reads the setting on every access, so CheckLoginProviders sees a URL saved moments
        /// earlier by SaveConfig.
        /// </summary>
        private string Url => Settings.Default.TorroVoUrl;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so its handler can change control
        /// visibility directly.
        /// </summary>
        private readonly Timer ResendCodeButtonTimer =new Timer();
        /// <summary>
        /// Filled by CheckLoginProviders and null until then, or when the server returns nothing;
        /// handed to the Microsoft provider and to the SSO form.
        /// </summary>
        private OAuthSettings OAuthSettings { get; set; }
        public ConnectForm()
        {
            InitializeComponent();
            // ServicePointManager is process-wide, so this TLS 1.2 setting applies to every later
            // request the add-in makes, not just this form's.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // The Resend code button appears 5000 ms after the PIN panel is shown.
            ResendCodeButtonTimer.Interval = 5000;
        }

        /// <summary>
        /// The order matters: the tenant-based flag must be set before SetTenant picks its branch,
        /// and SetTenant must store EnvironmentName or EnvironmentId before CheckLoginProviders
        /// puts them into request headers. Any exception, including an invalid URL, is caught and
        /// shown only when showErrorMessageBox is true.
        /// </summary>
        private void CheckTenantSettings(bool showErrorMessageBox = true)
        {
            try
            {
                // Only a null URL stops here; other values go on, and anything the calls below
                // throw lands in the catch.
                if (Settings.Default.TorroVoUrl == null)
                {
                    return;
                }
                var manager = new SecurityManager(Settings.Default.TorroVoUrl);
                Settings.Default.UseTenantBasedUrl = manager.UseTenantBasedUrl();
                manager.DiscoverServiceUrl();
                SetTenant();
                CheckLoginProviders();
            }
            catch (System.Exception x)
            {
                if (showErrorMessageBox)
                {
                    System.Windows.Forms.MessageBox.Show(x.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }
        /// <summary>
        /// Validates the fields, then authenticates with username and password. It has three
        /// outcomes: an error or a wrong password shows a message, a PIN challenge switches panels,
        /// and only a plain successful authentication closes the form.
        /// </summary>
        private void ConnectToServer()
        {
            if (!CheckMandatory())
            {
                return;
            }
            // Saved before authenticating, so the entered URL and username persist even when
            // sign-in fails.
            SaveConfig();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            string username = txtUsername.Text.Trim();
            string password = txtPassword.Text.Trim();
            string environmentName = Settings.Default.EnvironmentName;
            try
            {
                var manager = new SecurityManager(Settings.Default.TorroVoUrl);
                AuthenticateResponse response = manager.Authenticate(username, password);
                if (response.HasErrors)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    System.Windows.Forms.MessageBox.Show(string.Format("Unable to connect to {0}.", environmentName), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                // Checked before IsAuthenticated: a response carrying a PinId needs a second step,
                // so the form stays open on the PIN panel.
                if (response.PinId.HasValue)
                {
                    this.SwitchToPINPanel(response);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                if (!response.IsAuthenticated)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    MessageBox.Show("Invalid username or password.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // Reached only when the response had no errors, no PinId and IsAuthenticated was true.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            base.Close();
        }

        /// <summary>
        /// In tenant-based mode the tenant name is parsed from the URL box and the environment id
        /// is set to Guid.Empty. Otherwise the name is "Local" and the id comes from the "TenantId"
        /// environment setting. new Uri throws on text that is not an absolute URI, and that
        /// exception reaches CheckTenantSettings' catch.
        /// </summary>
        private void SetTenant()
        {
            if (Settings.Default.UseTenantBasedUrl)
            {
                string tenantName = new Uri(txtUrl.Text).GetTenantName();
                Settings.Default.EnvironmentId = Guid.Empty;
                Settings.Default.EnvironmentName = tenantName;
            }
            else
            {
                Settings.Default.EnvironmentName = "Local";
                Settings.Default.EnvironmentId = EnvironmentSettings.GetValue<Guid>("TenantId");
            }
            this.SaveConfig();
        }

        /// <summary>
        /// Keeps the ids needed by ResendPin and btnSubmitPin_Click. It swaps the two panels, which
        /// the designer places at the same bounds, so only one is visible. It also starts the timer
        /// that reveals the Resend code button.
        /// </summary>
        private void SwitchToPINPanel(AuthenticateResponse response)
        {
            PinId = response.PinId;
            EnvironmentId = response.TenantId;
            LoginPanel.Visible = false;
            PINPanel.Visible = true;
            ResendCodeButtonTimer.Tick += ShowResendCodeButton;
            ResendCodeButtonTimer.Start();
        }

        /// <summary>
        /// Only the URL is required here. Login goes through the Azure AD provider built from the
        /// OAuthSettings loaded by CheckLoginProviders.
        /// </summary>
        private void ConnectWithMicrosoft()
        {
            if (!CheckMandatory(true))
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            SaveConfig();
            var url = txtUrl.Text.Trim();
            // Used only in the error message below.
            var environmentName = Settings.Default.UseTenantBasedUrl ? Settings.Default.EnvironmentName : "Local";
            try
            {
                var manager = new AuthProviders.AzureActiveDirectoryAuthProvider(OAuthSettings);
                // Running LoginUser through Task.Run and reading Result blocks this handler until
                // login finishes; a failure arrives in the catch below as an AggregateException.
                var response = Task.Run(async () => await manager.LoginUser(url)).Result;
                if (response.HasErrors)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show(string.Format("Unable to connect to {0}.", environmentName), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!response.IsAuthenticated)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("Invalid username or password.", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Close();
        }
        /// <summary>
        /// The URL is always required, and username and password are required unless
        /// skipUserCredentialsCheck is true. Values are trimmed first, so whitespace-only input
        /// counts as empty. Only the first missing field is reported.
        /// </summary>
        private bool CheckMandatory(bool skipUserCredentialsCheck = false)
        {
            if (string.IsNullOrEmpty(this.txtUrl.Text.Trim()))
            {
                System.Windows.Forms.MessageBox.Show("Please enter Url.", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (!skipUserCredentialsCheck)
            {
                if (string.IsNullOrEmpty(this.txtUsername.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("Please enter Username.", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtPassword.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("Please enter Password.", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Asks the server for a new code using the ids stored by SwitchToPINPanel. The success
        /// message appears only when the call neither reports errors nor throws.
        /// </summary>
        private void ResendPin()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                var manager = new SecurityManager(Settings.Default.TorroVoUrl);
                if (manager.ResendPin(this.EnvironmentId.Value, this.PinId.Value).HasErrors)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Failed to resend the code.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.MessageBox.Show("A new verification code was sent.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Writes the trimmed username and URL and persists them with Settings.Save.
        /// </summary>
        private void SaveConfig()
        {
            Settings.Default.Username = this.txtUsername.Text.Trim();
            Settings.Default.TorroVoUrl = this.txtUrl.Text.Trim();
            Settings.Default.Save();
        }

        /// <summary>
        /// First resets the controls to plain username and password sign-in, so an early return or
        /// a failed request leaves that layout. It then fetches the auth settings, sending the API
        /// key, the secret and a tenant header.
        /// </summary>
        private void CheckLoginProviders()
        {
            btnAzureLogin.Visible = lblAzure.Visible = false;
            SsoButton.Visible = false;
            btnConnect.Visible = true;
            lblUsername.Visible = true;
            lblPassword.Visible = true;
            txtUsername.Visible = true;
            txtPassword.Visible = true;
            try
            {
                if (Url.IsEmpty())
                {
                    return;
                }
                var client = new RestClient(Url);
                var headers = new Dictionary<string, string>
                {
                    {"X-API-KEY", SettingsHelper.ApplicationKey},
                    {"X-API-SECRET", SettingsHelper.ApplicationSecret}
                };
                // Mirrors SetTenant: the tenant is sent by name in tenant-based mode and by id
                // otherwise.
                if (Settings.Default.UseTenantBasedUrl)
                {
                    headers.Add("X-API-TENANT-NAME", Settings.Default.EnvironmentName);
                }
                else
                {
                    headers.Add("X-API-TENANT-ID", Settings.Default.EnvironmentId.ToString());
                }
                OAuthSettings = client.Get<OAuthSettings>("/api/auth/settings",headers);
                if (OAuthSettings == null)
                {
                    return;
                }
                // The Microsoft button and its "OR" label are shown together.
                if (OAuthSettings.IsAzureADEnabled())
                {
                    btnAzureLogin.Visible = lblAzure.Visible = true;
                }
                // Advanced SSO replaces password sign-in. The username is also hidden in
                // tenant-based mode, where the tenant name already comes from the URL.
                if (OAuthSettings.IsAdvancedSSOEnabled())
                {
                    SsoButton.Visible = true;
                    btnConnect.Visible = false;
                    lblPassword.Visible = false;
                    txtPassword.Visible = false;
                    if (Settings.Default.UseTenantBasedUrl)
                    {
                        lblUsername.Visible = false;
                        txtUsername.Visible = false;
                    }
                }
            }
            catch (Exception exception)
            {
                ShowError(exception.Message);
            }
        }
        private void ShowError(string error)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.MessageBox.Show(error, "Advanced", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// Removes itself on the first tick, so later ticks no longer reach this handler.
        /// </summary>
        private void ShowResendCodeButton(object sender, EventArgs e)
        {
            btnResendCode.Visible = true;
            ResendCodeButtonTimer.Tick -= ShowResendCodeButton;
        }
        /// <summary>
        /// Shows the running version and fills the URL. The username falls back to the current
        /// Windows account name when none is saved. The tenant check then runs without error boxes,
        /// so a bad stored URL does not interrupt opening the form.
        /// </summary>
        private void ConnectForm_Load(object sender, System.EventArgs e)
        {
            lblVersion.Text = $"Version: {VersionHelper.GetRunningVersion()}";
            txtUrl.Text = Settings.Default.TorroVoUrl;
            if (!string.IsNullOrEmpty(Settings.Default.Username))
            {
                txtUsername.Text = Settings.Default.Username;
            }
            else
            {
                txtUsername.Text = WindowsIdentity.GetCurrent().Name;
            }
            CheckTenantSettings(false);
        }

        private void btnConnect_Click(object sender, System.EventArgs e)
        {
            ConnectToServer();
        }
        private void btnAzureLogin_Click(object sender, System.EventArgs e)
        {
            ConnectWithMicrosoft();
        }
        /// <summary>
        /// Enter in the password box arrives as '\r' and starts the same sign-in as the button.
        /// </summary>
        private void ConnectForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ConnectToServer();
            }
        }

        /// <summary>
        /// Does nothing when the trimmed text equals the saved URL, so leaving the box unchanged
        /// makes no server calls. A new URL is saved, and tenant discovery reruns with errors
        /// shown.
        /// </summary>
        private void txtSolutionUrl_Leave(object sender, System.EventArgs e)
        {
            if (!(this.txtUrl.Text.Trim() == Settings.Default.TorroVoUrl))
            {
                Settings.Default.TorroVoUrl = this.txtUrl.Text.Trim();
                this.SaveConfig();
                CheckTenantSettings(true);
            }
        }
        /// <summary>
        /// Sends the PIN text as typed, without trimming. The form closes only when the response
        /// has no errors and IsAuthenticated is true.
        /// </summary>
        private void btnSubmitPin_Click(object sender, EventArgs e)
        {
            try
            {
                var manager = new SecurityManager(Settings.Default.TorroVoUrl);
                var response = manager.SubmitPin(this.textBoxPIN.Text, this.EnvironmentId.Value, this.PinId.Value);
                if (response.HasErrors)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    System.Windows.Forms.MessageBox.Show(response.Error, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                if (!response.IsAuthenticated)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    System.Windows.Forms.MessageBox.Show("Invalid PIN.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            base.Close();
        }
        private void btnResendCode_Click(object sender, EventArgs e)
        {
            this.ResendPin();
        }

        /// <summary>
        /// PinId and EnvironmentId keep their values until a later PIN response overwrites them.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.LoginPanel.Visible = true;
            this.PINPanel.Visible = false;
            this.btnResendCode.Visible = false;
        }

        /// <summary>
        /// Opens the SSO dialog modally with the loaded OAuthSettings, then closes this form only
        /// if the static SecurityManager.IsAuthenticated flag is set afterwards.
        /// </summary>
        private void SsoButton_Click(object sender, EventArgs e)
        {
            new AdvancedSsoForm
            {
                AuthSettings = OAuthSettings
            }.ShowDialog();
            if (SecurityManager.IsAuthenticated)
            {
                Cursor = Cursors.Default;
                Close();
            }
        }
    }
}
