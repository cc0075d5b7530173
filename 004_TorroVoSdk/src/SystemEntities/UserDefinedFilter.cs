/*
 * Serializes a user-defined filter with short JSON keys. Null Label, FilterValue and FilterText
 * are left out, while the Guid and operator members are always written.
 */
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class UserDefinedFilter
    {
        [JsonProperty("lbl")]
        public string Label { get; set; }

        [JsonProperty("field")]
        public Guid BusinessObjectFieldId { get; set; }

        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("operator")]
        public ConditionOperatorType OperatorType { get; set; }

        [JsonProperty("value")]
        public string FilterValue { get; set; }

        [JsonProperty("text")]
        public string FilterText { get; set; }
    }
}
