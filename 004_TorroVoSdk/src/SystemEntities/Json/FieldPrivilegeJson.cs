/*
 * Gives view and edit flags for one business object field. A null flag is omitted from the JSON
 * rather than written as false.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class FieldPrivilegeJson
    {
        [JsonProperty("id")]
        public Guid BusinessObjectFieldId { get; set; }

        [JsonProperty("view")]
        public bool? View { get; set; }

        [JsonProperty("edit")]
        public bool? Edit { get; set; }
    }
}
