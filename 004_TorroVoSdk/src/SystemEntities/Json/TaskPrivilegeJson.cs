/*
 * Pairs a privilege id with its integer code; both members are non-nullable, so both keys are
 * always written.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class TaskPrivilegeJson
    {
        [JsonProperty("id")]
        public Guid PrivilegeId { get; set; }

        [JsonProperty("code")]
        public int PrivilegeCode { get; set; }
    }
}
