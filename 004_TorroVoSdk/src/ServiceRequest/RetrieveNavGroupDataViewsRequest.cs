using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the required details for fetching the data views against a nav-group
    /// </summary>
    [DataContract]
    public class RetrieveNavGroupDataViewsRequest
    {
        /// <summary>
        /// Stores the nav-group id
        /// </summary>
        [DataMember]
        public Guid DataFormId { get; set; }
        /// <summary>
        /// Stores the relationship id
        /// </summary>
        [DataMember]
        public Guid RelationshipId { get; set; }
    }
}
