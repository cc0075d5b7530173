/*
 * Request body for a distance calculation that Newtonsoft.Json writes under the lower-camel names
 * set in each JsonProperty attribute. Origins and destinations are arrays of longitude and
 * latitude pairs, while travel mode, start time and distance unit are free strings that nothing
 * here checks.
 */
using Newtonsoft.Json;

namespace TorroVo.Sdk.ServiceRequest {
    public class BingDistanceRequest {
        [JsonProperty(PropertyName = "origins")]
        public Origin[] Origins { get; set; }
        [JsonProperty(PropertyName = "destinations")]
        public Destination[] Destinations { get; set; }
        [JsonProperty(PropertyName = "travelMode")]
        public string TravelMode { get; set; }
        [JsonProperty(PropertyName = "startTime")]
        public string StartTime { get; set; }
        [JsonProperty(PropertyName = "distanceUnit")]
        public string DistanceUnit { get; set; }

        /// <summary>
        /// Origin and Destination have the same shape but are separate sealed types, so an origin
        /// array cannot be assigned where destinations are expected.
        /// </summary>
        public sealed class Origin {
            [JsonProperty(PropertyName = "longitude")]
            public double Longitude { get; set; }
            [JsonProperty(PropertyName = "latitude")]
            public double Latitude { get; set; }
        }

        public sealed class Destination {
            [JsonProperty(PropertyName = "longitude")]
            public double Longitude { get; set; }
            [JsonProperty(PropertyName = "latitude")]
            public double Latitude { get; set; }
        }
    }
}
