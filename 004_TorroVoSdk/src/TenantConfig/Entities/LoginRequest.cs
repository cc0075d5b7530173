/*
 * Credentials a client sends to sign in: a user name and a password.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{
    public class LoginRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
