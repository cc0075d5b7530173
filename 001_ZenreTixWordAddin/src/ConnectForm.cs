/*
 * Drives the sign-in dialog. On load it fills the URL and username, then CheckTenantSettings asks
 * the server whether tenant-based URLs apply, stores the tenant, and fetches OAuth settings to
 * choose between password fields and the SSO button. Password sign-in either closes the form,
 * shows an error, or swaps to the PIN panel, keeping the returned pin and tenant ids for SubmitPin
 * and ResendPin. SSO opens AdvancedSsoForm and closes when the static
 * SecurityManager.IsAuthenticated reports success. Settings.Default is shared state written by
 * several methods, so SetTenant must run before CheckLoginProviders, whose request headers read
 * what it stores.
 */
#region Using Directives

using ZenreTix.WordAddin.Helper;
using ZenreTix.WordAddin.Managers;
using ZenreTix.WordAddin.Properties;
using TorroVo.Sdk;
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Principal;
using System.Windows.Forms;
#endregion

namespace ZenreTix.WordAddin
{
    /// <summary>
    /// Represents the form which provides the interface to connect to Care Business Management.
    /// </summary>
    public partial class ConnectForm : Form
    {
        #region Private Fields

        /// <summary>
        /// The pin identifier
        /// </summary>
        private Guid? PinId = null;

        /// <summary>
        /// The envrionment identifier
        /// </summary>
        private Guid? EnvironmentId = null;

        /// <summary>
        /// The resend code button timer
        /// </summary>
        private readonly Timer ResendCodeButtonTimer = new Timer();
        #endregion

        #region Public ConnectForm Constructor

        /// <summary>
        /// Public ConnectForm Constructor
        /// </summary>
        public ConnectForm()
        {
            this.InitializeComponent();
            // ServicePointManager.SecurityProtocol is process-wide, so this replaces the enabled
            // protocols with TLS 1.2 alone for every later connection the process opens, not just
            // this form's.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Timer for ResendCode Button
            ResendCodeButtonTimer.Interval = 5000;
        }
        #endregion

        /// <summary>
        /// Filled by CheckLoginProviders from the server; it stays null until then or when the
        /// request returns nothing, and SsoButton_Click hands it to AdvancedSsoForm.
        /// </summary>
        private OAuthSettings OAuthSettings { get; set; }
        #region Private Methods

        /// <summary>
        /// Check TenantState Settings
        /// </summary>
        /// <param name="showErrorMessageBox"></param>
        private void CheckTenantSettings(bool showErrorMessageBox = true)
        {
            // Any failure in discovery, tenant setup or provider lookup lands in the catch; the
            // load handler passes false so a bad saved URL does not raise a box at startup.
            try
            {
                // Only null is skipped here; an empty URL still reaches SecurityManager, while
                // CheckLoginProviders makes its own empty check.
                if (Settings.Default.TorroVoUrl != null)
                {
                    SecurityManager securityManager = new SecurityManager(Settings.Default.TorroVoUrl);
                    // Stored first because SetTenant and CheckLoginProviders both branch on
                    // UseTenantBasedUrl.
                    Settings.Default.UseTenantBasedUrl = securityManager.UseTenantBasedUrl();
                    securityManager.DiscoverServiceUrl();
                    SetTenant();
                    CheckLoginProviders();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (showErrorMessageBox)
                {
                    MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// connect to server
        /// </summary>
        private void ConnectToServer()
        {
            if (!CheckMandatory())
            {
                return;
            }

            // Saving before authenticating keeps the URL and username even when sign-in fails.
            this.SaveConfig();
            this.Cursor = Cursors.WaitCursor;

            var username = this.txtUsername.Text.Trim();
            // The password is trimmed too, so leading or trailing spaces are never sent.
            var password = this.txtPassword.Text.Trim();
            string envName = Settings.Default.EnvironmentName;

            try
            {
                // Authenticate User
                SecurityManager securityManager = new SecurityManager(Settings.Default.TorroVoUrl);
                var response = securityManager.Authenticate(username, password);
                if (response.HasErrors)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show($"Unable to connect to {envName}.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // A pin id means a second verification step. It is checked before
                    // IsAuthenticated, so such a reply switches panels instead of reporting bad
                    // credentials.
                    if (response.PinId.HasValue)
                    {
                        this.SwitchToPINPanel(response);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    if (!response.IsAuthenticated)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show($"Invalid username or password.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only when authentication succeeded without a pin step.
            this.Cursor = Cursors.Default;
            this.Close();
        }

        /// <summary>
        /// Set Tenant
        /// </summary>
        private void SetTenant()
        {
            // Tenant-based mode takes the tenant name from the entered URL and clears the id;
            // otherwise the name is "Local" and the id comes from the "TenantId" environment
            // setting.
            if (Settings.Default.UseTenantBasedUrl)
            {
                // new Uri throws on relative or malformed text; the exception ends up in
                // CheckTenantSettings' catch.
                string tenant = new Uri(this.txtUrl.Text).GetTenantName();
                Settings.Default.EnvironmentId = Guid.Empty;
                Settings.Default.EnvironmentName = tenant;
            }
            else
            {
                Settings.Default.EnvironmentName = "Local";
                Settings.Default.EnvironmentId = EnvironmentSettings.GetValue<Guid>("TenantId");
            }
            
            this.SaveConfig();
        }

        /// <summary>
        /// Switches to pin panel.
        /// </summary>
        /// <param name="response">The response.</param>
        private void SwitchToPINPanel(TorroVo.Sdk.ServiceResponse.AuthenticateResponse response)
        {
            // Kept for ResendPin and btnSubmitPin_Click, which read them through .Value.
            PinId = response.PinId;
            EnvironmentId = response.TenantId;
            this.LoginPanel.Visible = false;
            this.PINPanel.Visible = true;
            // The handler removes itself on its first tick, so the resend button appears about
            // five seconds after the PIN panel is shown.
            this.ResendCodeButtonTimer.Tick += this.ShowResendCodeButton;
            this.ResendCodeButtonTimer.Start();
        }

        /// <summary>
        /// check for mendatory fields
        /// </summary>
        /// <returns></returns>
        private bool CheckMandatory(bool skipUserCredentialsCheck = false)
        {
            // The URL is always required; with skipUserCredentialsCheck true, the username and
            // password checks are skipped.
            if (string.IsNullOrEmpty(this.txtUrl.Text.Trim()))
            {
                MessageBox.Show("Please enter Url.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (skipUserCredentialsCheck == false)
            {
                if (string.IsNullOrEmpty(this.txtUsername.Text.Trim()))
                {
                    MessageBox.Show("Please enter Username.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtPassword.Text.Trim()))
                {
                    MessageBox.Show("Please enter Password.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Resends the pin.
        /// </summary>
        private void ResendPin()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                SecurityManager securityManager = new SecurityManager(Settings.Default.TorroVoUrl);
                // Relies on the ids stored by SwitchToPINPanel; a null id makes .Value throw,
                // which the catch below reports.
                var result = securityManager.ResendPin(EnvironmentId.Value, PinId.Value);

                if (result.HasErrors)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Failed to resend the code.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.Cursor = Cursors.Default;
            MessageBox.Show($"A new verification code was sent.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Save config
        /// </summary>
        private void SaveConfig()
        {
            // Both values are written from the text boxes and saved to disk at once, so any caller
            // persists the current URL and username together.
            Settings.Default.Username = this.txtUsername.Text.Trim();
            Settings.Default.TorroVoUrl = this.txtUrl.Text.Trim();
            Settings.Default.Save();
        }

        /// <summary>
        /// Checks the login providers.
        /// </summary>
        private void CheckLoginProviders()
        {
            // Resetting to the password layout on each call lets a change to a URL without SSO
            // bring the fields back.
            SsoButton.Visible = false;
            btnConnect.Visible = true;

            this.lblUsername.Visible = true;
            this.lblPassword.Visible = true;
            this.txtUsername.Visible = true;
            this.txtPassword.Visible = true;

            try
            {
                // An empty URL leaves the password layout in place.
                if (Settings.Default.TorroVoUrl.IsEmpty())
                    return;

                var client = new RestClient(Settings.Default.TorroVoUrl);
                // Headers carry the application credentials from SettingsHelper plus the tenant:
                // its name in tenant-based mode, its id otherwise, matching what SetTenant stored.
                var additionalHeaders = new Dictionary<string, string>()
                {
                    { "X-API-KEY" , SettingsHelper.ApplicationKey },
                    { "X-API-SECRET" , SettingsHelper.ApplicationSecret },
                };
                if (Settings.Default.UseTenantBasedUrl)
                {
                    additionalHeaders.Add("X-API-TENANT-NAME", Settings.Default.EnvironmentName);
                }
                else
                {
                    additionalHeaders.Add("X-API-TENANT-ID", Settings.Default.EnvironmentId.ToString());
                }
                // A null reply keeps the password layout and leaves OAuthSettings null.
                OAuthSettings = client.Get<OAuthSettings>("/api/auth/settings", additionalHeaders);
                if (OAuthSettings is null)
                    return;

                // With SSO enabled, the password is hidden; the username stays visible only when
                // URLs are not tenant-based.
                if (OAuthSettings.IsAdvancedSSOEnabled())
                {
                    SsoButton.Visible = true;
                    btnConnect.Visible = false;

                    this.lblPassword.Visible = false;
                    this.txtPassword.Visible = false;
                    if (Settings.Default.UseTenantBasedUrl)
                    {
                        this.lblUsername.Visible = false;
                        this.txtUsername.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are caught here, so they are shown even when CheckTenantSettings was
                // called with showErrorMessageBox false.
                ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="error">The error.</param>
        private void ShowError(string error)
        {
            this.Cursor = Cursors.Default;
            MessageBox.Show(error, "Advanced", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// show Resend Code Button.
        /// </summary>
        private void ShowResendCodeButton(object sender, EventArgs e)
        {
            // Shows the resend button, then detaches itself so later ticks do nothing to the
            // button.
            this.btnResendCode.Visible = true;
            this.ResendCodeButtonTimer.Tick -= this.ShowResendCodeButton;
        }
        #endregion

        #region Event Trigger Methods

        /// <summary>
        /// Event to fire when the form is first loaded.
        /// </summary>
        /// <param name="sender">Form object</param>
        /// <param name="e">Event Args</param>
        private void ConnectForm_Load(object sender, EventArgs e)
        {
            this.lblVersion.Text = "Version: " + VersionHelper.GetRunningVersion();
            this.txtUrl.Text = Settings.Default.TorroVoUrl;
            if (!string.IsNullOrEmpty(Settings.Default.Username))
                this.txtUsername.Text = Settings.Default.Username;
            else
                this.txtUsername.Text = WindowsIdentity.GetCurrent().Name;
            // False suppresses message boxes from CheckTenantSettings' own catch during startup.
            this.CheckTenantSettings(false);
        }

        /// <summary>
        /// Event to fire when the btn Connect is clicked.
        /// </summary>
        /// <param name="sender">Button object</param>
        /// <param name="e">Event Args</param>        
        private void btnConnect_Click(object sender, EventArgs e)
        {
            this.ConnectToServer();
        }

        /// <summary>
        /// Handle Key Down Events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar is '\r' for Enter, so pressing Enter in the password box signs in like the
            // button.
            if (e.KeyChar == '\r')
            {
                this.ConnectToServer();
            }
        }

        /// <summary>
        /// Event to fire when the txtSolutionUrl is Left.
        /// </summary>
        /// <param name="sender">TextBox object</param>
        /// <param name="e">Event Args</param>      
        private void txtSolutionUrl_Leave(object sender, EventArgs e)
        {
            // Server checks run again only when the trimmed URL differs from the stored one.
            if (this.txtUrl.Text.Trim() == Settings.Default.TorroVoUrl)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            Settings.Default.TorroVoUrl = this.txtUrl.Text.Trim();
            this.SaveConfig();
            // Called with the default, so errors after a URL edit are shown.
            this.CheckTenantSettings();
            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Submits the pin.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSubmitPin_Click(object sender, EventArgs e)
        {
            try
            {
                SecurityManager securityManager = new SecurityManager(Settings.Default.TorroVoUrl);
                // The PIN text is sent untrimmed; a null stored id makes .Value throw, which the
                // catch below reports.
                var response = securityManager.SubmitPin(this.textBoxPIN.Text, EnvironmentId.Value, PinId.Value);
                // Server errors show the reply's own message, and a rejected PIN shows "Invalid
                // PIN"; both keep the panel open for another try.
                if (response.HasErrors)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(response.Error, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (!response.IsAuthenticated)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show($"Invalid PIN.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.Cursor = Cursors.Default;
            this.Close();
        }

        /// <summary>
        /// Events the fire when resend code button is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnResendCode_Click(object sender, EventArgs e)
        {
            this.ResendPin();
        }

        /// <summary>
        /// Go back from PIN code information.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Hiding the resend button means it waits for a timer tick again the next time the PIN
            // panel opens.
            this.LoginPanel.Visible = true;
            this.PINPanel.Visible = false;
            this.btnResendCode.Visible = false;
        }

        /// <summary>
        /// Trigger advacned sso method.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SsoButton_Click(object sender, EventArgs e)
        {
            var advancedSso = new AdvancedSsoForm()
            {
                AuthSettings = this.OAuthSettings
            };
            advancedSso.ShowDialog();

            // Success is read from the static SecurityManager flag, since AdvancedSsoForm returns
            // no result of its own.
            if (SecurityManager.IsAuthenticated)
            {
                this.Cursor = Cursors.Default;
                this.Close();
            }
        }
    }
}
