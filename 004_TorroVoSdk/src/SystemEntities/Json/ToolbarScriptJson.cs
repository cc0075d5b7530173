/*
 * Names a toolbar script file and its optional order, leaving out a null order when serialized.
 */
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json {
    [JsonObjectAttribute (ItemNullValueHandling = NullValueHandling.Ignore)]
    public class ToolbarScriptJson {
        [JsonProperty ("name")]
        public string FileName { get; set; }

        [JsonProperty ("order")]
        public int? Order { get; set; }
    }
}
