using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;
using System;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Sign-in, profile and consent operations for portal users.
    /// </summary>
    public interface IWebsiteUserManager
    {
        RetrieveResponse<LoginResponse> Login(LoginRequest request);

        RetrieveResponse<LoginResponse> SamlLogin(SamlLoginRequest request);

        RetrieveResponse<LoginResponse> NHSLogin(NhsLoginRequest request);

        /// <summary>
        /// The second step of sign-in, done with a PIN once the first step has passed.
        /// </summary>
        RetrieveResponse<LoginResponse> Login(PinAuthRequest request);

        /// <summary>
        /// Returns a website user based on id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        WebsiteUser Get(Guid id);

        /// <summary>
        /// Returns a website user based on name
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        WebsiteUser Get(Guid websiteId, string username);

        /// <summary>
        /// Returns a list of website users based on profile id
        /// </summary>
        /// <param name="profileId"></param>
        /// <returns></returns>
        List<WebsiteUser> GetByProfileId(Guid profileId);

        /// <summary>
        /// Validates the given token
        /// </summary>
        /// <param name="portalUserToken">The portal user token</param>
        /// <returns>PortalUserContext</returns>
        IPortalUserContext ValidateToken(string portalUserToken);

        /// <summary>
        /// Logout of portal
        /// </summary>
        void Logout();

        /// <summary>
        /// Update the WebsiteUser record
        /// </summary>
        /// <param name="data"></param>
        void UpdateUser(WebsiteUser data);

        /// <summary>
        /// Check if the password has expired
        /// </summary>
        /// <param name="user"></param>
        /// <param name="maxPasswordAge"></param>
        /// <returns></returns>
        bool CheckPasswordExpired(WebsiteUser user, int? maxPasswordAge);

        /// <summary>
        ///  Check if user can change password
        /// </summary>
        /// <returns></returns>
        RetrieveResponse<bool> CanChangePassword(Guid websiteId);

        /// <summary>
        /// Deactivate account, allow user to deactivate their own account
        /// </summary>
        /// <returns></returns>
        RetrieveResponse<MessageResponse> DeactivateAccount();

        /// <summary>
        /// Return boolean to check if password is expired
        /// </summary>
        /// <returns></returns>
        RetrieveResponse<bool> IsPasswordExpired(Guid websiteId);

        /// <summary>
        /// Returns current two factor authentication type
        /// </summary>
        /// <returns></returns>
        RetrieveResponse<int?> GetTwoFactorAuthenticationType();

        /// <summary>
        /// Update user's two factor authentication type
        /// </summary>
        /// <returns></returns>
        RetrieveResponse<MessageResponse> UpdateTwoFactorAuthenticationType(int? twoFactorAuthenticationType);

        /// <summary>
        /// Creates a new website user
        /// </summary>
        /// <param name="user">The new user to create</param>
        void Create(WebsiteUser user);

        /// <summary>
        /// Retrieve the email address of the website user profile, using supplied profile BO name
        /// </summary>
        /// <param name="websiteUserProfileId">Id of the website user profile</param>
        /// <param name="profileBusinessObjectName">Business Object name of the profile ie Foster Care</param>
        /// <returns>the email address of the profile</returns>
        string GetEmailAddress(Guid websiteUserProfileId, string profileBusinessObjectName);

        /// <summary>
        /// Lists the people whose records the user may act for under consent. The user switches
        /// between them with ChangeCurrentConsentPerson.
        /// </summary>
        List<ConsentPerson> GetConsentPeople();

        ConsentPerson GetCurrentConsentPerson();

        /// <summary>
        /// Returns the record types covered by this consent.
        /// </summary>
        List<Guid> GetConsentedRecordTypes(Guid consentId);

        void ChangeCurrentConsentPerson(Guid personId);

        /* WebsiteUser Business Object Handler */

        void PreCreate(BusinessData record);

        /// <summary>
        /// Hooks called around writes to WebsiteUser records. Pre hooks run before the save and
        /// Post hooks run after it.
        /// </summary>
        void PreUpdate(BusinessData record);

        void PostCreate(BusinessData record);

        void PostUpdate(BusinessData record);

        void PostDelete(BusinessData record);
    }
}
