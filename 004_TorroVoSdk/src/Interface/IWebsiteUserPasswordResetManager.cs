/*
 * Creates password resets for website users by user id, by user name and website, or from an
 * explicit user, name, URL, expiry minutes and display name. It then checks a reset link by id and
 * changes the password through a request.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IWebsiteUserPasswordResetManager
    {
        void CreatePasswordResetByUserId(Guid userId);
        void CreatePasswordResetByUserName(string username, Guid websiteId);
        RetrieveResponse<ResetPasswordResponse> CheckPasswordResetLink(Guid websiteUserPasswordResetId);
        void CreatePasswordReset(WebsiteUser websiteUser, string websiteUserName, string websiteUrl, int? passwordResetExpireMinutes, string webisteDisplayName);
        RetrieveResponse<ResetPasswordResponse> ChangePassword(ChangePasswordRequest request);
    }
}
