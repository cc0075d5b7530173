/*
 * Distance request body whose origins and destinations are plain strings rather than coordinates;
 * Newtonsoft.Json writes each property under its attribute name, including the hyphenated
 * transit-mode.
 */
using Newtonsoft.Json;

namespace TorroVo.Sdk.ServiceRequest {
    public class GoogleDistanceRequest {
        [JsonProperty(PropertyName = "origins")]
        public string[] Origins { get; set; }
        [JsonProperty(PropertyName = "destinations")]
        public string[] Destinations { get; set; }
        [JsonProperty(PropertyName = "mode")]
        public string Mode { get; set; }
        [JsonProperty(PropertyName = "transit-mode")]
        public string TransitMode { get; set; }
        [JsonProperty(PropertyName = "units")]
        public string Units { get; set; }
    }
}
