/*
 * Describes one splash screen item with image, page URL, display name and description string ids,
 * plus optional business object, privilege and business module ids. Any of these left null is
 * dropped from the JSON.
 */
using System;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class SplashScreenItemJson
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("img")]
        public string ImageName { get; set; }

        [JsonProperty("url")]
        public string PageUrl { get; set; }

        [JsonProperty("lblId")]
        public Guid? DisplayNameId { get; set; }

        [JsonProperty("descId")]
        public Guid? DescriptionId { get; set; }

        [JsonProperty("boId")]
        public Guid? BusinessObjectId { get; set; }

        [JsonProperty("prvId")]
        public Guid? PrivilegeId { get; set; }

        [JsonProperty("moduleId")]
        public Guid? BusinessModuleId { get; set; }
    }
}
