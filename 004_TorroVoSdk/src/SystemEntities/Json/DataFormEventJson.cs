/*
 * Describes one function bound to a form event under short JSON keys; unset nullable members are
 * dropped when serialized.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataFormEventJson
    {
        [JsonProperty("func")]
        public string FunctionName { get; set; }

        /// <summary>
        /// Stays null when the order key is absent, so any code sorting by it must handle a missing
        /// value.
        /// </summary>
        [JsonProperty("order")]
        public int? ExecuteOrder { get; set; }

        [JsonProperty("evt")]
        public int? Event { get; set; }

        [JsonProperty("field")]
        public Guid? BusinessObjectFieldId { get; set; }

        [JsonProperty("rule")]
        public Guid? DataFormRuleId { get; set; }

        [JsonProperty("ver")]
        public string RuleVersion { get; set; }
    }
}
