/*
 * Gives the JSON shape of a banner icon under short keys; any null value is left out when
 * serializing. The raw result type id is kept as an int and read back as an enum.
 */
using TorroVo.Sdk.Enums;
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class BannerIconJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("icon")]
        public Guid? Icon { get; set; }

        [JsonProperty("tooltip")]
        public Guid? TooltipId { get; set; }

        [JsonProperty("xmlId")]
        public Guid? XMLConfigurationId { get; set; }

        [JsonProperty("field")]
        public string FieldLogicalName { get; set; }

        [JsonProperty("type")]
        public int? ResultTypeId { get; set; }

        [JsonProperty("order")]
        public int? DisplayOrder { get; set; }

        [JsonIgnore]
        public BannerIconResultType ResultType => (BannerIconResultType)(ResultTypeId ?? 0);
    }
}
