/*
 * Maps a workflow definition to and from compact JSON with Newtonsoft.Json. Each property is bound
 * to a short key, such as "ondemand" or "order". Because null members are ignored on output, unset
 * flags and numbers do not appear in the JSON at all.
 */
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class WorkflowJson
    {
        [JsonProperty("id")]
        public Guid WorkflowId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("ondemand")]
        public bool? IsOnDemandProcess { get; set; }

        [JsonProperty("update")]
        public bool? RecordFieldsChange { get; set; }

        [JsonProperty("assigned")]
        public bool? RecordIsAssigned { get; set; }

        [JsonProperty("created")]
        public bool? RecordIsCreated { get; set; }

        [JsonProperty("deleted")]
        public bool? RecordIsDeleted { get; set; }

        [JsonProperty("onstatus")]
        public bool? RecordStatusChanges { get; set; }

        [JsonProperty("type")]
        public int? TypeId { get; set; }

        /// <summary>
        /// Holds the list of update fields as one unparsed string; nothing in this class splits or
        /// checks it.
        /// </summary>
        [JsonProperty("fields")]
        public string UpdateFields { get; set; }

        [JsonProperty("order")]
        public int? ExecutionOrder { get; set; }

        public WorkflowJson()
        {}
    }
}
