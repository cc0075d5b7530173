/*
 * Data contract linking a website to an on-demand workflow, with a name, an optional workflow id,
 * and a target page id and name.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class WebsiteOnDemandWorkflow
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Nullable, whereas TargetPageId and WebsiteId are non-nullable Guids.
        /// </summary>
        [DataMember]
        public Guid? WorkflowId { get; set; }

        [DataMember]
        public string TargetPageName { get; set; }

        [DataMember]
        public Guid TargetPageId { get; set; }

        [DataMember]
        public Guid WebsiteId { get; set; }
    }
}
