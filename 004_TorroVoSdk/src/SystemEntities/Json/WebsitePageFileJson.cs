/*
 * Gives the JSON shape of a file loaded by a website page. The bool and int fields are not
 * nullable, so they are always written, and absent keys read as false or 0; only null strings are
 * left out.
 */
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class WebsitePageFileJson
    {
        [JsonProperty("relativePath")]
        public string RelativeDirectoryPath { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("useRelativePath")]
        public bool UseRelativePath { get; set; }

        [JsonProperty("type")]
        public int FileTypeId { get; set; }

        [JsonProperty("order")]
        public int LoadOrder { get; set; }
    }
}
