/*
 * Serializable data contract that groups a workflow's business object id, its local actions, and
 * its published business objects and relationships, with each dictionary keyed by Guid.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class WorkflowActionContext
    {
        [DataMember]
        public Guid WorkflowBusinessObjectId { get; set; }

        [DataMember]
        public List<WorkflowAction> LocalActions { get; set; }


        [DataMember]
        public Dictionary<Guid, PublishedBusinessObject> BusinessObjects { get; set; }
        [DataMember]
        public Dictionary<Guid, PublishedBusinessObjectRelationship> Relationships { get; set; }
    }
}
