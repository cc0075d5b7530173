/*
 * Receives a token endpoint's JSON reply through Newtonsoft.Json, which binds each property to the
 * snake_case key in its attribute. Token fields and the error pair share one class, so keys absent
 * from a reply leave null or zero.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class AccessTokenResponse
    {
        [Newtonsoft.Json.JsonPropertyAttribute("access_token")]
        public string AccessToken { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("token_type")]
        public string TokenType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("expires_in")]
        public int ExpiresIn { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("error")]
        public string ErrorCode { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("error_description")]
        public string ErrorDescription { get; set; }
    }
}
