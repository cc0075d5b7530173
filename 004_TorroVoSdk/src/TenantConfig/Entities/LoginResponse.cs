/*
 * Sign-in result: user id, authentication flag, access token and its expiry, password-age flag and
 * an optional pin id.
 */
using System;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public class LoginResponse
    {
        public Guid UserId { get; set; }
        public bool IsAuthenticated { get; set; }
        public string AccessToken { get; set; }
        public DateTime ExpireOn { get; set; }
        public bool PasswordAgeExceeded { get; set; }
        public Guid? PinId { get; set; }
    }
}
