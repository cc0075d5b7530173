using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Initates executing the Workflows for the given Ids by the context of the Specific Type
    /// </summary>
    [DataContract]
    public class RunWorkflowRequest
    {
        /// <summary>
        /// The unique Identifier of the Record that the Workflows will be executed against
        /// </summary>
        [DataMember]
        public Guid RecordId { get; set; }
        /// <summary>
        /// Stores the Name of the Type of Record on what Record the Workflows will be executed.
        /// </summary>
        [DataMember]
        public string BusinessObjectName { get; set; }
        /// <summary>
        /// Ids of the Workflows that has to be executed.
        /// </summary>
        [DataMember]
        public List<Guid> WorkflowIds { get; set; }
    }
}
