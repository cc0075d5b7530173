/*
 * Pairs an API key with its secret for Newtonsoft.Json, under the api_key and api_secret JSON
 * keys.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class ApplicationKeySecret
    {
        [Newtonsoft.Json.JsonPropertyAttribute("api_key")]
        public string ApiKey { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("api_secret")]
        public string ApiSecret { get; set; }
    }
}
