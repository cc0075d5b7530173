/*
 * Gives the JSON shape of the settings for a duplicate detection rule: the rule id, plus optional
 * flags for skipping inactive matches and for running on create or update.
 */
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DuplicateDetectionRuleJson
    {
        [JsonProperty("id")]
        public Guid RuleId { get; set; }

        [JsonProperty("exclude-inactive")]
        public bool? ExcludeInactiveMatchingRecords  { get; set; }

        [JsonProperty("create")]
        public bool? ExecuteOnCreate { get; set; }

        [JsonProperty("update")]
        public bool? ExecuteOnUpdate { get; set; }
    }
}
