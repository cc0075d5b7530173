/*
 * Request naming an on-demand workflow and a record type, with two optional parameters, each given
 * as an id plus a type string.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class WorkflowRequest
    {
        [DataMember]
        public string RecordType { get; set; }
        [DataMember]
        public Guid OnDemandWorkflowId { get; set; }
        /// <summary>
        /// Parameter ids are nullable, so either one may be omitted.
        /// </summary>
        [DataMember]
        public Guid? Parameter1Id { get; set; }
        [DataMember]
        public Guid? Parameter2Id { get; set; }
        [DataMember]
        public string Parameter1Type { get; set; }
        [DataMember]
        public string Parameter2Type { get; set; }
    }
}
