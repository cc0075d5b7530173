/*
 * Carries a user's current and new password for a password change.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{
    public class ChangeUserPasswordRequest
    {
        public string CurrentPassword { get; set; }
        public string NewPassword { get; set; }
    }
}
