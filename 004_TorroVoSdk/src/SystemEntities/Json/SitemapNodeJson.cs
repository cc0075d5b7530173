/*
 * Describes one sitemap node placed in a subgroup through SubGroupId. It points at a business
 * object, a page, view or name, and a data view, and holds position, title, image and privilege.
 * Null members are omitted on write.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class SitemapNodeJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("subgrpId")]
        public Guid SubGroupId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("boId")]
        public Guid? BusinessObjectId { get; set; }

        /// <summary>
        /// One string holds the target; nothing here says which kind it is.
        /// </summary>
        [JsonProperty("page")]
        public string TargetPageViewOrName { get; set; }

        [JsonProperty("order")]
        public int? DisplayPosition { get; set; }

        [JsonProperty("lblId")]
        public Guid? TitleLocalizedStringId { get; set; }

        [JsonProperty("img")]
        public string ImageName { get; set; }

        [JsonProperty("prvId")]
        public Guid? PrivilegeId { get; set; }

        [JsonProperty("dvId")]
        public Guid? DataViewId { get; set; }
    }
}
