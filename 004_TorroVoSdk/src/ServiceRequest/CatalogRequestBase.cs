using System;
using TorroVo.Sdk.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Contains details for retrieval of Catalog
    /// </summary>
    [DataContract]
    public class CatalogRequestBase
    {
        /// <summary>
        /// Last sync date of the client device
        /// </summary>
        [DataMember]
        public DateTime? LastSyncDate { get; set; }

        /// <summary>
        /// Logged In User Id
        /// </summary>
        [DataMember]
        public Guid SystemUserId { get; set; }

        /// <summary>
        /// Logged In User Id
        /// </summary>
        [DataMember]
        public Guid AppUserId { get; set; }
    }
}
