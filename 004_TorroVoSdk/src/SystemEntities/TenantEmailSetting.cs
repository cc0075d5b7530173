/*
 * Exposes a tenant's email settings by reading named system settings through the injected
 * ISystemSettingManager. Every property except SmtpPassword asks the manager again on each access.
 * The password is fetched and, if the setting is not flagged IsEncrypted, decrypted once; the
 * result is kept in a field for later reads.
 */
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Extensions;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class TenantEmailSetting : IEmailSetting
    {
        private readonly ISystemSettingManager _systemSettingManager;
        private string _SmtpPassword;

        /// <summary>
        /// The manager must be present, because every getter calls it.
        /// </summary>
        public TenantEmailSetting(ISystemSettingManager systemSettingManager)
        {
            _systemSettingManager = systemSettingManager;
        }
        public string Office365ClientId { get { return _systemSettingManager.GetValue<string>("Email.Office365.ClientId"); } }
        public string Office365TenantId { get { return _systemSettingManager.GetValue<string>("Email.Office365.TenantId"); } }
        public string Office365Secret { get { return _systemSettingManager.GetValue<string>("Email.Office365.Secret"); } }
        public string Office365CustomHeaders { get { return _systemSettingManager.GetValue<string>("Email.Office365.CustomHeaders"); } }

        public int? SmtpPort { get { return _systemSettingManager.GetValue<int?>("EmailManager.Port"); } }
        public string SmtpHostAddress { get { return _systemSettingManager.GetValue<string>("EmailManager.SmtpHostAddress"); } }
        public string SmtpUserName { get { return _systemSettingManager.GetValue<string>("EmailManager.UserName"); } }
        public bool SmtpEnableSsl { get { return _systemSettingManager.GetValue<bool>("EmailManager.UseSSL"); } }
        public string SmtpPassword
        {
            get
            {
                // The cache counts as filled only when non-empty, so an empty stored or decrypted
                // password leads to a fresh lookup on every read.
                if (_SmtpPassword.IsEmpty())
                {
                    var setting = _systemSettingManager.GetByName("EmailManager.Password");
                    // When no setting named EmailManager.Password exists, the still-empty field is
                    // returned and nothing is cached.
                    if (setting == null) return _SmtpPassword;

                    // Settings flagged IsEncrypted are decrypted by GetValue, and only unflagged ones
                    // go through Decrypt here. A null flag counts as false.
                    _SmtpPassword = setting.IsEncrypted.GetValueOrDefault() ? setting.GetValue<string>() : LorvoVia.Foundation.Encryption.Encryptor.Decrypt(setting.GetValue<string>());
                }
                return _SmtpPassword;
            }
        }
    }
}
