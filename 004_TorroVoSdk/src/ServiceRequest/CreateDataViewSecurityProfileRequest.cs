using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the required data for Creating security profiles against data views
    /// </summary>
    [DataContract]
    public class CreateDataViewSecurityProfileRequest
    {
        /// <summary>
        /// Security Profile data view ids
        /// </summary>
        [DataMember]
        public List<KeyValuePair<Guid, Guid>> SecurityProfileByDataViews { get; set; }
    }
}
