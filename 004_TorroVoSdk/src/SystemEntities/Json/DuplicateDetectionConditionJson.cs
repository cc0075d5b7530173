/*
 * Links one field to a duplicate detection rule with optional matching settings; unset ones are
 * omitted from the JSON.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DuplicateDetectionConditionJson
    {
        [JsonProperty("rule")]
        public Guid RuleId { get; set; }

        [JsonProperty("field")]
        public Guid FieldId { get; set; }

        [JsonProperty("criteria")]
        public int? CriterionId { get; set; }

        /// <summary>
        /// Hyphenated key, unlike the others, so JSON producers must spell it exactly as
        /// ignore-blank.
        /// </summary>
        [JsonProperty("ignore-blank")]
        public bool? IgnoreBlankValues { get; set; }

        [JsonProperty("characters")]
        public int? NumberOfCharacters { get; set; }
    }
}
