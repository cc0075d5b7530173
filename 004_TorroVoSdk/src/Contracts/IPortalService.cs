/*
 * Declares the WCF contract for a website portal. It covers page, sitemap, resource and
 * localized-text reads; portal user sign-in and account management; forms and data views;
 * attachments, assessments and messages; and workflow triggers. Every operation takes a token
 * string, and operations that act for a signed-in portal visitor also take portalUserToken.
 * Results come wrapped in RetrieveResponse, RetrieveMultipleResponse, CreateResponse or
 * UpdateResponse. The exceptions are CloneWebsite, ResetPassword, Logout and Publish, which return
 * nothing.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using TorroVo.Portal.Shared.FormsEngine;
using TorroVo.Sdk.ServiceRequest.Portal;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace TorroVo.Sdk.Contracts
{
	/// <summary>
	/// Namespace becomes the XML namespace of this contract's messages and metadata.
	/// ConfigurationName is the name that client and host configuration use to find the contract.
	/// Changing either breaks existing endpoints and generated proxies until they are updated to
	/// match.
	/// </summary>
	[ServiceContract(Namespace = "http://schemas.lorvovia.ie/", ConfigurationName = "IPortalService")]
	public interface IPortalService
	{
		/// <summary>
		/// Page editing uses the WebsitePageRecord and WebsitePage pair keyed by page id.
		/// GetPageByName and the GetPublished operations instead return Published types looked up
		/// by website id.
		/// </summary>
		[OperationContract]
		UpdateResponse UpdatePage(WebsitePageRecord record, string token);

		[OperationContract]
		RetrieveResponse<WebsitePage> GetPage(Guid id, string token);

		/// <summary>
		/// Takes portalUserToken for the portal visitor and then token, in that order. Both are
		/// strings, so swapping them at a call site still compiles.
		/// </summary>
		[OperationContract]
		RetrieveResponse<PublishedWebsitePage> GetPageByName(Guid websiteId, string name, string portalUserToken, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedWebsitePage> GetPublishedPagesByWebsiteId(Guid websiteId, string token);

		[OperationContract]
		RetrieveMultipleResponse<BusinessObjectForWebsitePage> GetPublishedBusinessObjectsByWebsiteId(Guid websiteId, string token);

		/// <summary>
		/// Returns void but is still request-reply, so the caller waits for completion and receives
		/// any fault, unlike the IsOneWay operations below.
		/// </summary>
		[OperationContract]
		void CloneWebsite(CloneWebsiteRequest request, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedWebsiteAnnouncement> GetAnnouncementsByWebsiteId(Guid websiteId, string token);

		[OperationContract]
		RetrieveResponse<List<PublishedWebsiteWidget>> GetPublishedWidgets(string token);

		[OperationContract]
		RetrieveMultipleResponse<PageAccess> GetSecurityProfilePageAccess(Guid id, string token);

		[OperationContract]
		RetrieveMultipleResponse<BusinessObjectAccess> GetSecurityProfileBusinessObjectAccess(Guid id, string token);

		[OperationContract]
		UpdateResponse UpdateSecurityProfile(WebsiteSecurityProfileRecord record, string token);

		[OperationContract]
		RetrieveResponse<List<PublishedWebsiteResourceFile>> GetResourceFiles(Guid websiteId, string token);

		[OperationContract]
		RetrieveFileResponse GetResourceFile(Guid websiteId, string name, string token);

		[OperationContract]
		UpdateResponse UpdateSitemap(WebsiteSitemapRecord record, string token);

		[OperationContract]
		RetrieveResponse<WebsiteSitemap> GetSitemap(Guid id, string token);

		[OperationContract]
		RetrieveResponse<PublishedWebsiteSitemap> GetSitemapByWebsiteId(Guid websiteId, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<List<PublishedWebsitePointOfContact>> GetAllPortalPointsOfContactRelatedToWebsite(Guid websiteId, string token);

		[OperationContract]
		RetrieveResponse<PublishedWebsite> GetPortalInfo(Guid websiteId, string token);

		[OperationContract]
		RetrieveResponse<Guid> GetWebsiteId(string name, string token);

		/// <summary>
		/// Login, SamlLogin, NHSLogin and ValidatePin all return a LoginResponse, so the result of
		/// any sign-in route has the same shape.
		/// </summary>
		[OperationContract]
		RetrieveResponse<LoginResponse> Login(LoginRequest request, string token);

		[OperationContract]
		RetrieveResponse<LoginResponse> SamlLogin(SamlLoginRequest request, string token);

		[OperationContract]
		RetrieveResponse<LoginResponse> NHSLogin(NhsLoginRequest request, string token);

		[OperationContract]
		RetrieveResponse<LoginResponse> ValidatePin(PinAuthRequest request, string token);

		[OperationContract]
		RetrieveResponse<ReIssuePinResponse> ReIssuePin(ReIssuePinRequest request, string token);

		[OperationContract]
		void ResetPassword(string username, Guid websiteId, string token);

		[OperationContract]
		RetrieveResponse<string> Verify(Guid id, Guid websiteId, string token);

		[OperationContract]
		RetrieveResponse<MessageResponse> CreateUserEmailVerification(string userName, Guid websiteId, string token);

		/// <summary>
		/// IsOneWay lets the client send the message and continue without a reply, so a fault
		/// raised during logout never reaches the caller. WCF requires a one-way operation to
		/// return void.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void Logout(string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<ResetPasswordResponse> ResetPasswordFromLink(Guid websiteUserPasswordResetId, string token);

		[OperationContract]
		RetrieveResponse<ResetPasswordResponse> ChangePassword(ChangePasswordRequest request, string portalUserToken, string token);

		/// <summary>
		/// Unlike most operations here, token comes before websiteId; IsPasswordExpired uses the
		/// same order. Renaming or reordering parameters changes the message that existing clients
		/// send.
		/// </summary>
		[OperationContract]
		RetrieveResponse<bool> CanChangePassword(string portalUserToken, string token, Guid websiteId);

		[OperationContract]
		RetrieveResponse<MessageResponse> DeactivateAccount(string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<bool> IsPasswordExpired(string portalUserToken, string token, Guid websiteId);

		/// <summary>
		/// The two-factor type travels as a nullable int rather than an enum, and
		/// UpdateTwoFactorAuthenticationType accepts the same nullable value.
		/// </summary>
		[OperationContract]
		RetrieveResponse<int?> GetTwoFactorAuthenticationType(string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<MessageResponse> UpdateTwoFactorAuthenticationType(string portalUserToken, string token, int? twoFactorAuthenticationType);

		[OperationContract]
		UpdateResponse CreatePasswordResetByUserId(Guid userId, string token);

		[OperationContract]
		RetrieveResponse<PortalDataForm> GetPortalDataForm(RetrievePortalDataFormRequest request, string portalUserToken, string token);

		/// <summary>
		/// Create and Update take the general PortalRecord rather than a specific record type,
		/// together with the website id and the visitor's token.
		/// </summary>
		[OperationContract]
		CreateResponse Create(PortalRecord record, Guid websiteId, string portalUserToken, string token);

		[OperationContract]
		UpdateResponse Update(PortalRecord record, Guid websiteId, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<bool> GetIsRobotDefenceEnabled(Guid formId, string token);

		[OperationContract]
		RetrieveResponse<string> GetLocalizedText(string name, Guid websiteId, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedLocalizedString> GetLocalizedStrings(Guid websiteId, string token);

		/// <summary>
		/// GetLocalizedStrings takes only the website id, this operation adds a list of names, and
		/// GetLocalizedStringsStartsWith adds a name prefix. All three return
		/// PublishedLocalizedString items.
		/// </summary>
		[OperationContract]
		RetrieveMultipleResponse<PublishedLocalizedString> GetMultipleLocalizedStrings(Guid websiteId, List<string> names, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedLocalizedString> GetLocalizedStringsStartsWith(Guid websiteId, string nameStartWith, string token);

		[OperationContract]
		RetrieveResponse<MessageResponse> Register(RegistrationRequest request, string token);

		[OperationContract]
		RetrieveResponse<MessageResponse> CheckEmailAddress(Guid websiteId, string email, string token);

		/// <summary>
		/// GetLookupView and the four data-view reads share RetrievePortalDataViewRequest, so a
		/// field added to that request reaches all five. GetDataViewList alone uses
		/// RetrieveDataViewListRequest.
		/// </summary>
		[OperationContract]
		RetrieveResponse<PortalLookupResponse> GetLookupView(RetrievePortalDataViewRequest request, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalDataViewResponse> GetDataView(RetrievePortalDataViewRequest request, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalDataViewSetupResponse> GetDataViewSetup(RetrievePortalDataViewRequest request, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalDataViewListResponse> GetDataViewList(RetrieveDataViewListRequest request, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalDataViewExportResponse> GetDataViewExport(RetrievePortalDataViewRequest request, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<ExecuteWebsiteHandlerResponse> ExecuteWebsiteHandler(Guid websiteId, ExecuteWebsiteHandlerRequest request, string portalUserToken, string token);

		/// <summary>
		/// fileSize and id are nullable, so a caller can omit either. boName and extension are
		/// plain strings with no constraint in the contract.
		/// </summary>
		[OperationContract]
		RetrieveResponse<bool> ValidateUpload(string boName, Guid websiteId, string extension, int? fileSize, Guid? id, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<bool> CheckUploadLimit(Guid websiteId, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<Guid> CreateAttachmentRecord(CreatePortalAttachmentRequest request, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalAttachmentInfo> GetAttachmentInfo(Guid websiteId, string boName, Guid? attachmentId, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<Guid> UpdateAttachmentLimit(Guid websiteId, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<bool> CanDownload(Guid websiteId, string boName, Guid fileId, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalAssessment> GetAssessment(RetrievePortalAssessmentRequest request, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalAssessmentRemoveRowResponse> AssessmentRemoveRow(PortalAssessmentRemoveRowRequest request, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalAssessmentAddRowResponse> AssessmentAddRow(PortalAssessmentAddRowRequest request, string portalUserToken, string token);

		/// <summary>
		/// ExecutePortalTaskAction and both on-demand workflow operations return a PortalTask. The
		/// WithParameters variant carries its workflow choice inside WorkflowRequest rather than as
		/// a separate Guid.
		/// </summary>
		[OperationContract]
		RetrieveResponse<PortalTask> ExecutePortalTaskAction(Guid websiteId, Guid portalTaskId, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<MessageResponse> SaveAssessment(SavePortalAssessmentRequest request, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<SubmitPortalAssessmentResponse> SubmitAssessment(SubmitPortalAssessmentRequest request, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalAssessmentPrintResponse> PrintAssessment(RetrievePortalAssessmentRequest request, string portalUserToken, string token);

		[OperationContract]
		RetrieveMultipleResponse<PortalMessage> GetMessagesByUserId(Guid websiteId, string portalUserToken, string token);

		[OperationContract]
		CreateResponse CreateMessage(PortalMessage message, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<List<WebsiteSplashScreen>> GetSplashScreens(Guid websiteId, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalSplashScreenResponse> GetSplashScreen(Guid websiteSplashScreenId, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalTask> ExecuteWebsiteOnDemandWorkflow(Guid websiteId, Guid onDemandWorkflowId, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PortalTask> ExecuteWebsiteOnDemandWorkflowWithParameters(Guid websiteId, WorkflowRequest request, string portalUserToken, string token);

		/// <summary>
		/// The contract puts no range on pageNumber, so zero or negative values reach the service
		/// as sent.
		/// </summary>
		[OperationContract]
		RetrieveResponse<PortalHealthAppointmentResponse> GetHealthAppointmentsByUserId(Guid websiteId, bool pastAppointments, int pageNumber, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<List<ConsentPerson>> GetConsentPeople(string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<bool> ChangeCurrentConsentPerson(Guid personId, string portalUserToken, string token);

		[OperationContract]
		RetrieveResponse<PublishedWebsiteRichtextContent> GetActiveRichtextContentByWebsiteIdContentType(Guid websiteId, WebsiteRichtextContentType contentType, string token);

		/// <summary>
		/// Publish is one-way like Logout, so the caller gets no completion signal or fault and
		/// cannot tell from this call whether work for processId succeeded.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void Publish(Guid processId, string token);
	}
}
