using LorvoVia.Foundation.Helpers;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace LorvoVia.Foundation.Services
{
    /// <summary>
    /// Encapsulates settings used to configure WCF proxy service clients.
    /// </summary>
    public class ServiceProxySettings
    {
        /// <summary>
        /// Gets or sets a System.TimeSpan value that specifies the minimum amount of time that this binding waits for receiving an incoming request before generating a System.TimeoutException. The default is 1 minute.
        /// </summary>
        public TimeSpan ReceiveTimeout { get; set; }

        /// <summary>
        /// Gets or sets the interval of time provided for an open operation to complete before timing out.
        /// </summary>
        public TimeSpan OpenTimeout { get; set; }

        /// <summary>
        /// Gets or sets a System.TimeSpan value that specifies the amount of time an operation waits for a response to a message before timing out and generating a System.TimeoutException.
        /// </summary>
        public TimeSpan SendTimeout { get; set; }

        /// <summary>
        /// Gets or sets a System.TimeSpan value that specifies the interval of time used to perform a close operation before timing out.
        /// </summary>
        public TimeSpan CloseTimeout { get; set; }

        /// <summary>
        /// Gets or sets the size, in bytes, of the buffer manager pool for this binding.
        /// </summary>
        public Int32 MaxBufferPoolSize { get; set; }

        /// <summary>
        /// Gets or sets the maximum size, in bytes, for a buffer that is used to process a message.
        /// </summary>
        public Int32 MaxBufferSize { get; set; }

        /// <summary>
        /// Gets/sets the maximum size, in bytes, for a message that has been processed by the binding.
        /// </summary>
        public Int32 MaxReceivedMessageSize { get; set; }

        /// <summary>
        /// Gets/sets the maximum number of connections that an implementation can pool at any one time. The default is 100.
        /// </summary>
        public Int32 MaxConnections { get; set; }

        /// <summary>
        /// Gets/sets the maximum depth of the System.Xml.XmlDictionaryReader class that is used to process the message. The default is 32.
        /// </summary>
        public Int32 MaxDepth { get; set; }

        /// <summary>
        /// Gets/sets the maximum number of elements that an array aggregates when the message (of the array) is read by using the System.Xml.XmlDictionaryReader class.
        /// </summary>
        public Int32 MaxArrayLength { get; set; }

        /// <summary>
        /// Gets/sets the service call in or out of memory for when the data bound is passed between client and service.
        /// </summary>
        public Int32 MaxStringContentLength { get; set; }

        /// <summary>
        /// Gets/sets the maximum number of bytes that are returned when a read operation on the System.Xml.XmlDictionaryReader class is performed.
        /// </summary>
        public Int32 MaxBytesPerRead { get; set; }

        /// <summary>
        /// Gets/sets the maximum number of total characters (sum of all strings) that can be stored in the DataContractSerializer or the System.Xml.XmlDictionaryReader table, which is used by the System.ServiceModel.Channels.XmlBinaryReaderSession class to store strings already read from a binary format.
        /// </summary>
        public Int32 MaxNameTableCharCount { get; set; }

        /// <summary>
        /// Gets/sets a value that indicates whether the request message is buffered or streamed.
        /// </summary>
        public TransferMode TransferMode { get; set; }

        /// <summary>
        /// Defaults used when no setting overrides them: a 1 minute receive and close timeout, a 10
        /// minute open and send timeout, and limits mostly at Int32.MaxValue.
        /// </summary>
        public ServiceProxySettings()
        {
            ReceiveTimeout = TimeSpan.FromMinutes(1);
            OpenTimeout = TimeSpan.FromMinutes(10);
            SendTimeout = TimeSpan.FromMinutes(10);
            CloseTimeout = TimeSpan.FromMinutes(1);
            MaxBufferPoolSize = 102400000;
            MaxBufferSize = Int32.MaxValue;
            MaxReceivedMessageSize = Int32.MaxValue;
            MaxConnections = 100;
            MaxDepth = 32;
            MaxArrayLength = Int32.MaxValue;
            MaxStringContentLength = Int32.MaxValue;
            MaxNameTableCharCount = 68388864;
            MaxBytesPerRead = 4096;
            TransferMode = TransferMode.Buffered;
        }

        /// <summary>
        /// Load settings from configuration (appSettings).
        /// </summary>
        /// <param name="scope">The scope is used to change the configuration of settings.
        /// For example if you want to change the Timeout for a single application package or Echo Report module,
        /// update or insert the settings with a scope prefix.  You do not need to scope all settings.
        /// Just the ones you want to use instead of the global setting.
        /// </param>
        public static ServiceProxySettings LoadFromConfiguration(string scope = null)
        {
            ServiceProxySettings settings = new ServiceProxySettings();
            TimeSpan timeoutSetting;
            //Extends only for ReceiveTimeout timespan due to performance purpose. See more in CDEV-8732
            if (TimeSpan.TryParse(ConfigKey<string>("ReceiveTimeout", scope) ?? ConfigKey<string>("Timeout", scope), out timeoutSetting))
            {
                settings.ReceiveTimeout = timeoutSetting;
            }
            //Extends only for OpenTimeout timespan due to performance purpose. See more in CDEV-8732
            if (TimeSpan.TryParse(ConfigKey<string>("OpenTimeout", scope) ?? ConfigKey<string>("Timeout", scope), out timeoutSetting))
            {
                settings.OpenTimeout = timeoutSetting;
            }
            //Extends only for SendTimeout timespan due to performance purpose. See more in CDEV-8732
            if (TimeSpan.TryParse(ConfigKey<string>("SendTimeout", scope) ?? ConfigKey<string>("Timeout", scope), out timeoutSetting))
            {
                settings.SendTimeout = timeoutSetting;
            }

            //Extends only for CloseTimeout timespan due to performance purpose. See more in CDEV-8732
            if (TimeSpan.TryParse(ConfigKey<string>("CloseTimeout", scope) ?? ConfigKey<string>("Timeout", scope), out timeoutSetting))
            {
                settings.CloseTimeout = timeoutSetting;
            }
            // A value of 0 means not configured, so a limit can never be set to 0 through
            // settings.
            int intSetting = ConfigKey<int>("MaxBufferPoolSize", scope);
            if (intSetting != 0)
            {
                settings.MaxBufferPoolSize = intSetting;
            }
            intSetting = ConfigKey<int>("MaxBufferSize", scope);
            if (intSetting != 0)
            {
                settings.MaxBufferSize = intSetting;
            }
            intSetting = ConfigKey<int>("MaxReceivedMessageSize", scope);
            if (intSetting != 0)
            {
                settings.MaxReceivedMessageSize = intSetting;
            }
            intSetting = ConfigKey<int>("MaxConnections", scope);
            if (intSetting != 0)
            {
                settings.MaxConnections = intSetting;
            }
            intSetting = ConfigKey<int>("MaxDepth", scope);
            if (intSetting != 0)
            {
                settings.MaxDepth = intSetting;
            }
            intSetting = ConfigKey<int>("MaxArrayLength", scope);
            if (intSetting != 0)
            {
                settings.MaxArrayLength = intSetting;
            }
            intSetting = ConfigKey<int>("MaxStringContentLength", scope);
            if (intSetting != 0)
            {
                settings.MaxStringContentLength = intSetting;
            }
            intSetting = ConfigKey<int>("MaxNameTableCharCount", scope);
            if (intSetting != 0)
            {
                settings.MaxNameTableCharCount = intSetting;
            }
            intSetting = ConfigKey<int>("MaxBytesPerRead", scope);
            if (intSetting != 0)
            {
                settings.MaxBytesPerRead = intSetting;
            }
            string stringSetting = ConfigKey<string>("TransferMode", scope);
            if (!string.IsNullOrEmpty(stringSetting))
            {
                // Enum.Parse is case-sensitive and throws on a name that is not a TransferMode
                // member.
                settings.TransferMode = (TransferMode)Enum.Parse(typeof(TransferMode), stringSetting);
            }
            return settings;
        }

        private static T ConfigKey<T>(string setting, string scope = null) where T : IEquatable<T>
        {
            // Keys are built as "[scope.]ServiceProxy.<setting>", e.g. scope "Reports" and
            // MaxDepth give "Reports.ServiceProxy.MaxDepth".
            T result = AppSettingsHelper.GetValue<T>(((scope != null) ? (scope + ".") : "") + "ServiceProxy." + setting);
            if (scope != null)
            {
                // When the scoped key yields the type's default (null for strings, 0 for ints),
                // the lookup is repeated without scope, so a scoped value equal to the default
                // cannot override a global one.
                if (EqualityComparer<T>.Default.Equals(result, default(T)))
                {
                    result = ConfigKey<T>(setting);
                }
            }
            return result;
        }

        public override string ToString()
        {
            // TransferMode is not included in this output.
            return "\nReceiveTimeout:" + ReceiveTimeout + "\nOpenTimeout:" + OpenTimeout + "\nSendTimeout:" + SendTimeout + "\nCloseTimeout:" + CloseTimeout + "\nMaxBufferPoolSize:" + MaxBufferPoolSize + "\nMaxBufferSize:" + MaxBufferSize + "\nMaxReceivedMessageSize:" + MaxReceivedMessageSize + "\nMaxConnections:" + MaxConnections + "\nMaxDepth:" + MaxDepth + "\nMaxArrayLength:" + MaxArrayLength + "\nMaxStringContentLength:" + MaxStringContentLength + "\nMaxNameTableCharCount:" + MaxNameTableCharCount + "\nMaxBytesPerRead:" + MaxBytesPerRead;
        }
    }
}
