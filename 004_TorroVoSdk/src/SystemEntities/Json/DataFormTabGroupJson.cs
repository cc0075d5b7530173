/*
 * Gives the JSON shape of a tab group on a data form: its id, navigation group, security profile
 * and display order, with null values left out.
 */
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataFormTabGroupJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("navId")]
        public Guid? NavigationGroupId { get; set; }

        [JsonProperty("profile")]
        public Guid? SecurityProfileId { get; set; }

        [JsonProperty("order")]
        public int? DisplayOrder { get; set; }
    }
}
