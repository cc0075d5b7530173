using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Contains the service connection details
    /// </summary>
    [DataContract]
    public class ServiceConnection
    {
        /// <summary>
        /// Service endpoint information to be linked to and data transfered with
        /// </summary>
        public Uri ServiceUri { get; set; }

        /// <summary>
        /// Connection timeout information
        /// </summary>
        public int ConnectionTimeout { get; set; }

        /// <summary>
        /// Access Token
        /// </summary>
        public string AccessToken { get; set; }
    }
}
