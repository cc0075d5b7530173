/*
 * Describes one sitemap subgroup tied to its group through GroupId, with name, display position,
 * title string id, image and privilege id. Null members are not serialized.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class SitemapSubGroupJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Guid is non-nullable, so grpId is always written.
        /// </summary>
        [JsonProperty("grpId")]
        public Guid GroupId { get; set; }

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
