/*
 * Declares the WCF security contract. It covers application and user sign-in, PIN and device-token
 * steps, password reset and password rules, security profile and field-level security
 * administration, record-level sharing, and privilege checks. The sign-in, PIN and
 * password-reset-link operations take only a request object with no token. Every other operation
 * takes a token string as its last parameter. Most results are wrapped response types, but the Has
 * privilege checks return a bare bool and RetrieveBusinessDataPrivilege a bare RecordLevelAccess.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Security;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace TorroVo.Sdk.Contracts
{
	/// <summary>
	/// Shares its Namespace value with the other contracts, so they publish their messages under
	/// the same XML namespace and differ only by ConfigurationName.
	/// </summary>
	[ServiceContract(Namespace = "http://schemas.lorvovia.ie/", ConfigurationName = "ISecurityService")]
	public interface ISecurityService
	{
		[OperationContract()]
		AuthenticateResponse AuthenticateApplication(AuthenticateApplicationRequest request);

		/// <summary>
		/// Receives the route name, its ApiRouteType and the raw path and query together with the
		/// caller's token, and answers with an AccessRouteResponse.
		/// </summary>
		[OperationContract()]
		AccessRouteResponse AuditAndCheckRouteAccess(string routeName, ApiRouteType routeType, string pathAndQuery, string token);

		/// <summary>
		/// IsOneWay = false is the WCF default. Writing it out changes nothing, and the caller
		/// still waits for the AuthenticateResponse.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		AuthenticateResponse Authenticate(AuthenticateRequest request);

		[OperationContract(IsOneWay = false)]
		AuthenticateResponse AuthenticateExternalIdentityProvider(AuthenticateExternalIdetityProviderRequest request);

		[OperationContract(IsOneWay = false)]
		AuthenticateResponse ValidatePin(EnterPinServiceRequest request);

		[OperationContract(IsOneWay = false)]
		AuthenticateResponse RefreshDeviceToken(RefreshDeviceTokenRequest request);

		/// <summary>
		/// One-way, so removeToken is sent without any acknowledgement, and a failure during logout
		/// is not reported back to the caller.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void Logout(bool removeToken, string token);

		[OperationContract(IsOneWay = false)]
		RetrieveResponse<bool> ResendPin(RequestNewPinServiceRequest request);

		[OperationContract()]
		CreateResponse CreateSecurityProfile(CreateSecurityProfileRequest request, string token);

		[OperationContract]
		UpdateResponse UpdateSecurityProfile(UpdateSecurityProfileRequest request, string token);

		[OperationContract]
		RetrieveResponse<SecurityProfile> RetrieveSecurityProfile(Guid id, string token);

		[OperationContract]
		RetrieveMultipleResponse<SecurityProfile> RetrieveSecurityProfiles(string token);

		[OperationContract]
		RetrieveResponse<SecurityProfileMetadata> RetrieveSecurityProfileWithMetadata(Guid? id, string token);

		[OperationContract]
		CreateResponse CloneSecurityProfile(Guid cloneFromId, string profileName, string token);

		/// <summary>
		/// moveUsersToProfileId is nullable, so the delete can be requested with or without a
		/// destination profile id.
		/// </summary>
		[OperationContract]
		DeleteResponse DeleteSecurityProfile(Guid id, Guid? moveUsersToProfileId, string token);

		[OperationContract]
		SecurityProfileChecksResponse CheckSecurityProfile(Guid id, string token);

		[OperationContract]
		UpdateResponse UpdateFieldLevelSecurity(Guid profileId, List<FieldLevelSecurity> collection, string token);

		[OperationContract]
		RetrieveFieldSecurityMetadataResponse RetrieveFieldLevelSecurityWithMetadata(Guid id, string token);

		[OperationContract]
		RetrieveMultipleResponse<RecordLevelAccess> RetrieveRecordLevelSharing(Guid recordId, string businessObjectName, string token);

		[OperationContract]
		RecordLevelAccess RetrieveBusinessDataPrivilege(Guid recordId, string businessObjectName, string token);

		[OperationContract]
		CreateResponse CreateRecordLevelSharing(RecordLevelAccess accessToCreate, string token);

		/// <summary>
		/// Unlike CreateRecordLevelSharing, this takes a whole sequence plus a table name and a
		/// single shareToId. It returns a list of strings rather than a CreateResponse.
		/// </summary>
		[OperationContract]
		RetrieveMultipleResponse<string> CreateRecordLevelSharingMultiple(IEnumerable<RecordLevelAccess> records, string recordIdTableName, Guid shareToId, string token);

		[OperationContract]
		UpdateResponse ModifyMultipleRecordLevelSharing(List<RecordLevelAccess> collection, string token);


		[OperationContract]
		DeleteResponse RevokeMultipleRecordLevelSharing(List<Guid> recordLevelAccessIds, string token);

		[OperationContract]
		RetrieveSystemUserResponse RetrieveSystemUser(Guid userId, string token);

		[OperationContract]
		RetrieveResponse<string> GenerateOneTimePassword(string token);

		[OperationContract]
		RetrieveResponse<bool> ChangeUserPassword(string currentPassword, string newPassword, string token);

		[OperationContract]
		RetrieveResponse<string> GenerateForgottenPasswordLink(ForgottenPasswordServiceRequest request);

		[OperationContract]
		RetrieveResponse<AuthProviderPasswordComplexityRules> CheckLinkValidityAndRetrievePasswordRules(ResetPasswordServiceRequest request);

		[OperationContract]
		RetrieveResponse<string> ResetPassword(ResetPasswordServiceRequest request);

		[OperationContract]
		RetrieveResponse<AuthProviderPasswordComplexityRules> GetPasswordRules(string token);

		[OperationContract]
		RetrieveResponse<bool> IsValidPin(CheckPinValidityServiceRequest request);

		[OperationContract]
		MinimumPasswordAgeReachedResponse CheckMinimumPasswordAgeReached(string token);

		[OperationContract]
		UserBusinessObjectPrivilegeResponse RetrieveUserBusinessObjectPrivilege(string businessObjectName, string token);
		
		/// <summary>
		/// The privilege is identified by a plain int code rather than an enum, so the contract
		/// itself does not limit which values can be sent.
		/// </summary>
		[OperationContract]
		bool HasTaskPrivilege(int privilegeCode, string token);
		
		/// <summary>
		/// Each of these checks takes a business object name as a string and returns a bare bool
		/// with no response wrapper.
		/// </summary>
		[OperationContract]
		bool HasBusinessObjectViewPrivilege(string businessObjectName, string token);
		
		[OperationContract]
		bool HasBusinessObjectDeletePrivilege(string businessObjectName, string token);

		[OperationContract]
		bool HasBusinessObjectCreatePrivilege(string businessObjectName, string token);

		[OperationContract]
		bool HasBusinessObjectEditPrivilege(string businessObjectName, string token);

		[OperationContract]
		bool HasBusinessObjectSharePrivilege(string businessObjectName, string token);


		/// <summary>
		/// Takes an explicit userId alongside the token and returns team ids as a list of Guid.
		/// </summary>
		[OperationContract]
		RetrieveResponse<List<Guid>> RetrieveUserTeams(Guid userId, string token);

	}
}
