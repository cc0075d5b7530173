/*
 * Gives the JSON shape of a plugin registration on a business object event: the event id, the run
 * order, and the plugin's type and assembly names.
 */
using TorroVo.Sdk.Enums;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Json
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class BusinessObjectEventJson
    {
        [JsonProperty("evt")]
        public int? EventTypeId { get; set; }

        [JsonProperty("order")]
        public int? ExecuteOrder { get; set; }

        [JsonProperty("type")]
        public string PluginTypeName { get; set; }

        [JsonProperty("assembly")]
        public string PluginAssemblyName { get; set; }

        [JsonIgnore]
        public PluginEvent Event
        {
            get
            {
                // A null event id gives PluginEvent.Unknown instead of casting 0, so a missing
                // "evt" key reads as Unknown.
                if (EventTypeId != null) return (PluginEvent)EventTypeId;
                return PluginEvent.Unknown;
            }
        }
    }
}
