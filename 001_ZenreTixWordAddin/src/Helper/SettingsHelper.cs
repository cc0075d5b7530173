using ZenreTix.WordAddin.Properties;
using LorvoVia.Foundation.Encryption;

namespace ZenreTix.WordAddin.Helper
{
    /// <summary>
    /// Reads values from the application settings on each access; nothing is cached here.
    /// </summary>
    public static class SettingsHelper
    {
        /// <summary>
        /// Application key, can be empty as it is not encrypted
        /// 
        /// </summary>
        public static string ApplicationKey => Settings.Default.ApplicationKey;

        /// <summary>
        /// Client secret
        /// 
        /// </summary>
        public static string ApplicationSecret => Encryptor.Decrypt(Settings.Default.ApplicationSecret);
    }
}
