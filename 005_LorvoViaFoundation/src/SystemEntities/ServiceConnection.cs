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
        [DataMember]
        public Uri ServiceUri { get; set; }

        /// <summary>
        /// Connection timeout information
        /// </summary>
        [DataMember]
        public int ConnectionTimeout { get; set; }

        /// <summary>
        /// Access Token
        /// </summary>
        [DataMember]
        public string AccessToken { get; set; }
    }
}
