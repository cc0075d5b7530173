using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class to fetch SystemSetting
    /// </summary>
    [DataContract]
    public class SystemSettingRequest
    {
        /// <summary>
        /// Stores the ApplicationKey
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ApplicationKey { get; set; }
        /// <summary>
        /// Stores the ApplicationSecret
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ApplicationSecret { get; set; }
        /// <summary>
        /// Id of the environment
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid EnvironmentId { get; set; }
        /// <summary>
        /// Names of the SystemSettings to load
        /// </summary>
        [DataMember]
        public string[] Names { get; set; }
    }
}
