using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the required data for Creating security profiles against data form
    /// </summary>
    [DataContract]
    public class CreateDataFormSecurityProfileRequest
    {
        /// <summary>
        /// Security Profile data form ids
        /// </summary>
        [DataMember]
        public List<KeyValuePair<Guid, Guid>> SecurityProfileByDataForms { get; set; }
    }
}
