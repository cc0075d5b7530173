/*
 * Gives the JSON shape of a data restriction: an id plus an optional restriction type id, read
 * through an enum view.
 */
using TorroVo.Sdk.Enums;
using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataRestrictionJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("type")]
        public int? RestrictionTypeId { get; set; }

        [JsonIgnore]
        public DataRestrictionAccessType RestrictionType => (DataRestrictionAccessType)(RestrictionTypeId ?? 0);
    }
}
