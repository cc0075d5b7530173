/*
 * Links a team to a security profile by id; both keys are always serialized, because neither Guid
 * can be null.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class TeamProfileJson
    {
        [JsonProperty("id")]
        public Guid TeamId { get; set; }

        [JsonProperty("profile")]
        public Guid SecurityProfileId { get; set; }
    }
}
