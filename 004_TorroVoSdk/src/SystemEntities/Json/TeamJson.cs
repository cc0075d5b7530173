/*
 * Pairs a team id with its business unit id; both Guids are always written, since neither can be
 * null.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class TeamJson
    {
        [JsonProperty("id")]
        public Guid TeamId { get; set; }

        [JsonProperty("buId")]
        public Guid BusinessUnitId { get; set; }
    }
}
