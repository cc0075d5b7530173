/*
 * Maps a JSON OAuth token response onto properties through Json.NET names; when the server returns
 * an error, the error fields are filled and the token fields stay unset.
 */
using Newtonsoft.Json;

namespace TorroVo.Sdk.ServiceResponse
{
    public class OAuthResponse
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        [JsonProperty("error")]
        public string ErrorCode { get; set; }

        [JsonProperty("error_description")]
        public string ErrorDescription { get; set; }
    }
}
