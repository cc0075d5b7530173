using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Extensions;
using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    /// <summary>
    /// Mail settings for the admin app, read from environment variables. Office 365 values are
    /// always null, so mail goes over SMTP only.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AdminAppEmailSetting : IEmailSetting
    {
        #region IEmailSetting Members
        public string Office365ClientId => null;
        public string Office365TenantId => null;
        public string Office365Secret => null;
        public string Office365CustomHeaders => null;
        /// <summary>
        /// Configured email SMTP port for smtp client
        /// </summary>
        public int? SmtpPort => EnvironmentSettings.GetValue<int?>("TORROVO_SMTP_PORT");

        /// <summary>
        /// Configured email host address for smtp client
        /// </summary>
        public string SmtpHostAddress => EnvironmentSettings.GetValue<string>("TORROVO_SMTP_HOST");

        /// <summary>
        /// Configured email user name address for smtp client
        /// </summary>
        public string SmtpUserName => EnvironmentSettings.GetValue<string>("TORROVO_SMTP_USER");

        /// <summary>
        /// Configured email SSL enabled setting for smtp client
        /// </summary>
        public bool SmtpEnableSsl => EnvironmentSettings.GetValue<bool>("TORROVO_SMTP_SSL");

        /// <summary>
        /// Cached after the first non-empty read. An empty value is read again on each call, so a
        /// password set later is still picked up.
        /// </summary>
        private string _SmtpPassword;
        /// <summary>
        /// Configured email password for smtp client
        /// </summary>
        public string SmtpPassword
        {
            get
            {
                if (_SmtpPassword.IsEmpty()) _SmtpPassword = EnvironmentSettings.GetValue<string>("TORROVO_SMTP_PASSWORD");
                return _SmtpPassword;
            }
        }
        #endregion
    }
}
