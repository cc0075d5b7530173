/*
 * Holds a database username and password, under the username and password JSON keys.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class DatabaseUserPassword
    {
        [Newtonsoft.Json.JsonPropertyAttribute("username")]
        public string Username { get; set; }
        [Newtonsoft.Json.JsonPropertyAttribute("password")]
        public string Password { get; set; }
    }
}
