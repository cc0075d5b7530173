/*
 * Config-user authentication and account tasks: login (with an apiMode overload), password change,
 * reset-link handling, PIN validation and resend, token validation and email notices.
 * ResetPassword and IsValidResetPasswordLink share the reset id. IsValidPin and ResendPin share a
 * PIN id, while ValidatePin takes a request object. Login and ValidatePin both return
 * LoginResponse.
 */
using TorroVo.Sdk.SystemEntities.Security;
using TorroVo.Sdk.TenantConfig.Entities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IConfigUserManager
    {
        LoginResponse Login(LoginRequest request);
        LoginResponse Login(LoginRequest request, bool apiMode);
        void SendResetPasswordLink(string userName);
        void ChangePassword(string currentPassword, string newPassword);
        AuthProviderPasswordComplexityRules GetPasswordRules();
        bool IsValidResetPasswordLink(Guid resetPasswordId);
        void ResetPassword(Guid resetPasswordId, string newPassword);
        ConfigUser ValidateToken(IConfigUserContext userContext);
        bool IsValidPin(Guid pinId);
        LoginResponse ValidatePin(ValidatePinRequest request);
        void ResendPin(Guid pinId);
        IEnumerable<ConfigUser> GetConfigUsersToNotifyOnTenantUpgrade(Enums.InstallStatus installStatus);
        void SendNoReplyEmail(ConfigUser user, string subject, string description);
    }

}
