/*
 * Holds two endpoint strings, which Json.NET fills from the lowercase keys primaryendpoint and
 * readerendpoint.
 */
using Newtonsoft.Json;

namespace TorroVo.Sdk
{
    public class RedisConnectionString
    {
        [JsonProperty("primaryendpoint")]
        public string PrimaryEndpoint { get; set; }

        [JsonProperty("readerendpoint")]
        public string ReaderEndpoint { get; set; }
    }
}
