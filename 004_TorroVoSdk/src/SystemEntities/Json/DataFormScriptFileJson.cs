/*
 * Names one data form script file with an optional order number; a null order is omitted from the
 * JSON.
 */
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class DataFormScriptFileJson
    {
        [JsonProperty("name")]
        public string FileName { get; set; }

        [JsonProperty("order")]
        public int? Order { get; set; }
    }
}
