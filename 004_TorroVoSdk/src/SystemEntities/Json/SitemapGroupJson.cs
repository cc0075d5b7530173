/*
 * Describes one sitemap group with name, display position, title string id, image and privilege id
 * under short keys. Null members are left out of the JSON, and the id key is always written.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class SitemapGroupJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("order")]
        public int? DisplayPosition { get; set; }

        [JsonProperty("lblId")]
        public Guid? TitleLocalizedStringId { get; set; }

        [JsonProperty("img")]
        public string ImageName { get; set; }

        [JsonProperty("prvId")]
        public Guid? PrivilegeId { get; set; }
    }
}
