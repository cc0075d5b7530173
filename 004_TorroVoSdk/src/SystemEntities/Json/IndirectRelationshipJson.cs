/*
 * Describes an indirect relationship by the names of the business objects and fields it joins,
 * plus an optional cascade flag. String members left null are skipped when serialized.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class IndirectRelationshipJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("boField")]
        public string BusinessObjectFieldName { get; set; }

        [JsonProperty("refField")]
        public string ReferenceBusinessObjectFieldName { get; set; }

        [JsonProperty("refBo")]
        public string ReferenceBusinessObjectName { get; set; }

        [JsonProperty("bo")]
        public string BusinessObjectName { get; set; }

        [JsonProperty("cascade")]
        public bool? CascadeDataRestriction { get; set; }
    }
}
