/*
 * Carries a record id and the new password to set for it.
 */
using System;


namespace TorroVo.Sdk.TenantConfig.Entities
{
    public class ResetPasswordRequest
    {
        public System.Guid Id { get; set; }
        public string Password { get; set; }
    }
}
