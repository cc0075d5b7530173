using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the required data for copying data views
    /// </summary>
    [DataContract]
    public class CopyDataViewLayoutRequest
    {
        /// <summary>
        /// Source Data View Id among which respective layout will be copied of 
        /// </summary>
        [DataMember]
        public Guid SourceViewId { get; set; }
        /// <summary>
        /// Target Data View Ids to which layout will be copied to 
        /// </summary>
        [DataMember]
        public List<Guid> TargetViewIds { get; set; }
    }
}
