namespace TorroVo.Sdk.SystemEntities {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// A plain serializable settings object with no table or field tracking of its own.
    /// </summary>
    [DataContract]
    public class UserSchedulingPreference {
        /// <summary>
        /// Gets or sets the id of the default provider
        /// </summary>
        [DataMember]
        public string DefaultProviderId { get; set; }
    }
}
