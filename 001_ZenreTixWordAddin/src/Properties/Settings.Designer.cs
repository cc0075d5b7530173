namespace ZenreTix.WordAddin.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The server's address; null until the user saves one.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string TorroVoUrl
        {
            get
            {
                return ((string)(this["TorroVoUrl"]));
            }
            set
            {
                this["TorroVoUrl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Username
        {
            get
            {
                return ((string)(this["Username"]));
            }
            set
            {
                this["Username"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseTenantBasedUrl
        {
            get
            {
                return ((bool)(this["UseTenantBasedUrl"]));
            }
            set
            {
                this["UseTenantBasedUrl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid EnvironmentId
        {
            get
            {
                return ((global::System.Guid)(this["EnvironmentId"]));
            }
            set
            {
                this["EnvironmentId"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EnvironmentName
        {
            get
            {
                return ((string)(this["EnvironmentName"]));
            }
            set
            {
                this["EnvironmentName"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("938aa148267d5f88520b37925b9e1829")]
        public string ApplicationKey
        {
            get
            {
                return ((string)(this["ApplicationKey"]));
            }
        }

        /// <summary>
        /// Stored encrypted; SettingsHelper.ApplicationSecret decrypts it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0XhCKwrDPxHcbUcHFzNpgvDv3H3rQR3pD8cuggO+U05Ge6/qa6Kbh9Z8qhiWgYilvPnpOxorlecHGvcdINhWcQ==")]
        public string ApplicationSecret
        {
            get
            {
                return ((string)(this["ApplicationSecret"]));
            }
        }
    }
}
