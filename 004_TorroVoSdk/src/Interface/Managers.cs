using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Json;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.Interface
{
    #region Repository

    /// <summary>
    /// The repository type classes are intended to support the development of custom plugins such as automated processes
    /// They do not support caching or other key features of the platform meaning they are less efficient and their use is discouraged within full versions of the platform
    /// </summary>
    public interface IRepository<T> where T : BusinessData, new()
    {
        /// <summary>
        /// Get a business object by ID overriding field level security if required
        /// </summary>
        /// <param name="id"></param>
        /// <param name="impersonate"></param>
        /// <param name="fields"></param>
        /// <returns>The business data object with the data filled for the requested fields</returns>
        T Get(Guid id, bool impersonate, string[] fields);

        /// <summary>
        /// Get a business object by ID overriding field level security if required
        /// </summary>
        /// <param name="id"></param>
        /// <param name="impersonate"></param>
        /// <param name="includeDisplayNames">Include the display names of the business object when true</param>
        /// <param name="fields"></param>
        /// <returns>The business data object with the data filled for the requested fields</returns>
        T Get(Guid id, bool impersonate, bool includeDisplayNames, string[] fields);

        /// <summary>
        /// Return multiple records with the collection of Ids provided with no Field Level Security applied
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="impersonate"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        IEnumerable<T> GetMany(IEnumerable<Guid> ids, bool impersonate, string[] fields);

        /// <summary>
        /// Get a business object by ID overriding field level security if required, also returns the display names of each field
        /// </summary>
        /// <param name="id"></param>
        /// <param name="impersonate"></param>
        /// <param name="fields"></param>
        /// <returns>The business data object with the data filled for the requested fields</returns>
        T GetIncludingFieldNames(Guid id, bool impersonate, string[] fields);

        /// <summary>
        /// Return multiple records with the collection of Ids provided with no Field Level Security applied
        /// Also returns the display names of each field
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="impersonate"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        IEnumerable<T> GetManyIncludingFieldNames(IEnumerable<Guid> ids, bool impersonate, string[] fields);

        /// <summary>
        /// Update a business object record
        /// </summary>
        /// <param name="businessData"></param>
        /// <param name="impersonate"></param>
        void Update(T businessData, bool impersonate = true);
        
        /// <summary>
        /// Update multiple business object records
        /// </summary>
        /// <param name="businessData"></param>
        /// <param name="impersonate"></param>
        void UpdateMany(IEnumerable<T> businessData, bool impersonate = true);

        /// <summary>
        /// Create a business object record
        /// </summary>
        /// <param name="businessData"></param>
        /// <param name="impersonate"></param>
        Guid Create(T businessData, bool impersonate = true);

        /// <summary>
        /// Create multiple business object records
        /// </summary>
        /// <param name="businessData"></param>
        /// <param name="impersonate"></param>
        void CreateMany(IEnumerable<T> businessData, bool impersonate = true);

        /// <summary>
        /// Delete a business object
        /// </summary>
        /// <param name="id"></param>
        /// <param name="impersonate"></param>
        void Delete(Guid id, bool impersonate = true);

        /// <summary>
        /// Delete multiple business objects
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="impersonate"></param>
        void DeleteMany(IEnumerable<Guid> ids, bool impersonate = true);

        /// <summary>
        /// Determine whether there is a record with the Id provided ignoring security
        /// </summary>
        /// <param name="id"></param>
        /// <param name="impersonate"></param>
        /// <returns></returns>
        bool Exists(Guid id, bool impersonate = true);
    }

    #endregion

    #region RecordShare

    /// <summary>
    /// This is reached through ISecurityManager.RecordShareManager.
    /// </summary>
    public interface IRecordShareManager
    {
        /// <summary>
        /// The record id is paired with the business object name because the id alone does not say
        /// which table the record is in.
        /// </summary>
        RetrieveMultipleResponse<RecordLevelAccess> GetAccessList(Guid id, string businessObjectName);

        /// <summary>
        /// Grants one access entry described by a RecordLevelAccess record and returns the result
        /// of the create.
        /// </summary>
        CreateResponse GrantAccess(RecordLevelAccess record);

        /// <summary>
        /// The ids passed here are the RecordLevelAccess entry ids returned by GetAccessList, not
        /// the ids of the shared records.
        /// </summary>
        DeleteResponse RevokeAccess(List<Guid> recordLevelAccessIds);

        /// <summary>
        /// Changes existing access entries as a batch. Each item must already exist.
        /// </summary>
        UpdateResponse ModifyAccess(List<RecordLevelAccess> collection);

        /// <summary>
        /// Every record is shared to the single shareToId. recordIdTableName names the table the
        /// record ids belong to. The result is a list of strings, not create responses.
        /// </summary>
        RetrieveMultipleResponse<string> GrantAccessMultiple(IEnumerable<RecordLevelAccess> records, string recordIdTableName, Guid shareToId);
    }

    #endregion

    #region RecordTitle

    public interface IRecordTitleManager
    {
        /// <summary>
        /// Repopulates any automatic record titles that require it and returns a message
        /// </summary>
        /// <returns></returns>
        string SyncTitles();

        /// <summary>
        /// Processes the record title for the specific record provided
        /// </summary>
        /// <param name="id"></param>
        /// <param name="businessObjectName"></param>
        void SyncTitle(Guid id, string businessObjectName);
    }

    #endregion

    #region ReferenceDataSplashScreen

    public interface IReferenceDataSplashScreenManager
    {
        /// <summary>
        /// Returns reference data groups for the current user, taking no arguments.
        /// </summary>
        List<ReferenceDataGroup> RetrieveByUser();
    }

    #endregion

    #region Report

    public interface IReportManager
    {
        /// <summary>
        /// Return a list of the IReportServicects available to a specific business object Id
        /// </summary>
        /// <param name="businessObjectId"></param>
        /// <returns></returns>
        List<Report> GetByBusinessObject(Guid businessObjectId);
    }

    #endregion

    #region RetrieveFile

    public interface IRetrieveFileRequest
    {
        /// <summary>
        /// FileId and RecordId are both nullable. A request can name the file directly, or give the
        /// record together with BusinessObjectName and FileFieldName.
        /// </summary>
        Guid? FileId { get; set; }
        Guid? RecordId { get; set; }
        string BusinessObjectName { get; set; }
        string FileFieldName { get; set; }
        FileType FileType { get; set; }
        ImageSizeType ImageSizeType { get; set; }
        /// <summary>
        /// Set this to true to skip the view audit entry when the file is fetched.
        /// </summary>
        bool DisableViewAudit { get; set; }
        /// <summary>
        /// Impersonate has the same meaning as the impersonate flag on IRepository.
        /// </summary>
        bool Impersonate { get; set; }
    }

    #endregion

    #region BusinessRuleAction

    public interface IRuleActionSetupManager
    {
        /// <summary>
        /// Retrieve the Action definition by Workflow Action Type Id
        /// </summary>
        /// <param name="ruleActionRequest"></param>
        /// <returns></returns>
        List<RuleActionSetup> Get(BusinessRuleSetupActionRequest ruleActionRequest);
    }

    #endregion

    #region RuleConditionResolver

    public interface IRuleConditionResolver
    {
        //public properties are used to populate the object
        DocumentRuleCondition DocumentRuleCondition { get; set; }
        /// <summary>
        /// The public properties must be set before GetScript or ExecuteCondition is called, as the
        /// comment above notes.
        /// </summary>
        IDocumentRulesManager RulesManager { get; set; }
        /// <summary>
        /// Identifies the rule whose condition this resolver handles.
        /// </summary>
        Guid RuleId { get; set; }
        /// <summary>
        /// Sets how this condition combines with the others.
        /// </summary>
        ConditionOperatorType OperatorType { get; set; }

        /// <summary>
        /// Returns the condition as script text. ExecuteCondition evaluates it directly against
        /// rule data.
        /// </summary>
        string GetScript();
        /// <summary>
        /// Evaluates the condition against the rule data passed in and returns whether it holds.
        /// </summary>
        bool ExecuteCondition(ServerRuleData ruleData);
    }

    #endregion

    #region RulePlaceholder

    public interface IRulePlaceholderManager
    {
        /// <summary>
        /// Retrieves the rule placeholder for a specific rule and placeholder type id
        /// </summary>
        /// <param name="documentRuleId"></param>
        /// <param name="placeholderId"></param>
        /// <returns></returns>
        List<RulePlaceholder> GetByRuleAndPlaceholderType(Guid documentRuleId, Guid placeholderId);

        /// <summary>
        /// Retrieves the rule placeholder for a specific rule and question type id
        /// </summary>
        /// <param name="documentRuleId"></param>
        /// <param name="questionIdentifierId"></param>
        /// <returns></returns>
        List<RulePlaceholder> GetByRuleAndQuestionType(Guid documentRuleId, Guid questionIdentifierId);

        /// <summary>
        /// Retrieves the rule placeholder matching the rule id and placeholder id supplied, 
        /// excludes any record level specific filtering of the placeholder data
        /// </summary>
        /// <param name="ruleId"></param>
        /// <param name="placeholderId"></param>
        /// <returns></returns>
        RulePlaceholder GetClone(Guid ruleId, Guid placeholderId);

        /// <summary>
        /// Retrieves all the rules for the rule id supplied
        /// </summary>
        /// <param name="ruleId"></param>
        /// <returns></returns>
        List<RulePlaceholder> GetByRule(Guid ruleId);

        /// <summary>
        /// Return a RulePlaceholder for the given Id
        /// </summary>
        /// <param name="placeholderId"></param>
        /// <returns></returns>
        RulePlaceholder Get(Guid placeholderId);
    }

    #endregion

    #region ScheduledJob

    public interface IScheduleJobManager
    {
        /// <summary>
        /// Retrieves the ScheduledJob record by its Id and calls the Execute method with the returned recrod
        /// </summary>
        /// <param name="jobId"></param>
        void ExecuteById(Guid jobId);

        /// <summary>
        /// Process the scheduled job instance
        /// </summary>
        /// <param name="job"></param>
        void Execute(ScheduledJob job);
    }

    #endregion

    #region Sdk (obsolete)

    #region IScheduledJob
    public interface IScheduledJob
    {
        /// <summary>
        /// The job receives its whole environment through the context and has no other members.
        /// </summary>
        void Execute(IScheduledJobContext context);
    }
    #endregion
    #region IScheduledJobContext
    public interface IScheduledJobContext : IPluginContext
    {
        /// <summary>
        /// The context gives access to assessment, forms metadata, cache and print managers, on top
        /// of what IPluginContext provides.
        /// </summary>
        IAssessmentManager AssessmentManager { get; }
        IFormsMetadataManager FormsMetadataManager { get; }
        ICacheManager CacheManager { get; }
        IPrintManager PrintManager { get; }
        /// <summary>
        /// The ScheduledJob record that is currently running.
        /// </summary>
        ScheduledJob Job { get; }
        /// <summary>
        /// Settings are returned as a name-keyed dictionary. InsertSetting and UpdateSetting are
        /// kept apart, so a caller should check this dictionary to choose between them.
        /// </summary>
        NameValueDictionary<string> RetrieveSettings();
        /// <summary>
        /// Use this for a name that is not yet present. UpdateSetting is for existing names.
        /// </summary>
        void InsertSetting(string name, string value);
        void UpdateSetting(string name, string value);
        /// <summary>
        /// Text the job can set to report its outcome.
        /// </summary>
        string Result { get; set; }
        /// <summary>
        /// BeginTransaction must come before CommitTransaction or RollbackTransaction. Exactly one
        /// of those two should end each transaction that is begun.
        /// </summary>
        void BeginTransaction();
        void CommitTransaction();
        /// <summary>
        /// Undoes the work done since BeginTransaction.
        /// </summary>
        void RollbackTransaction();
    }
    #endregion
    #endregion

    #region SdeManager

    #region IInterface

    /// <summary>
    /// The SDEManager moves answer data between forms assessments based on SDE maps created via setup.
    /// By supplying the correct data to the methods in this interface, mappings which begin in another 
    /// system can be executed from a plugin, processing exactly the same as when executed through the portal
    /// </summary>
    public interface ISdeManager
    {
        /// <summary>
        /// This is the entry point for running mappings when a record is created. The request and
        /// the response carry everything needed.
        /// </summary>
        ExecuteNewMapResponse ExecuteOnCreateRequest(ExecuteNewMapRequest request);

        /// <summary>
        /// Both the changed answers and the full answer set are passed in, so the mappings can use
        /// values that did not change in this save.
        /// </summary>
        void ExecuteSDEMappings(DocumentAnswerCollection changedAnswers, Guid assessmentId, DocumentCategory docCategory,
            Guid documentId, DocumentAnswerCollection allAnswers, List<AssessmentSection> assessmentsections);

        /// <summary>
        /// The two flags control whether closed assessments, and the assessment given by
        /// assessmentId, are left out of the results.
        /// </summary>
        List<TorroVo.Sdk.SystemEntities.DocumentAnswer> GetMappingAnswers(List<Assessment> sdeRelatedAssessments, Guid assessmentId,
            bool excludeClosedAssessments, bool excludeCurrentAssessmentId);

        /// <summary>
        /// Implementations must assign identifiersEx before returning. Because currentAnswers is
        /// passed by ref, it may be replaced with a different collection, so callers should read it
        /// back after the call instead of keeping the reference they passed in.
        /// </summary>
        List<DocumentSDEAnswer> ProcessMaps(Guid assessmentId, Guid documentId, DocumentCategory category,
            List<DocumentSDEMap> maps, List<DocumentAnswer> allAnswers, List<DocumentQuestionIdentifier> identifiers,
            out Dictionary<Guid, QuestionIdentifierExtendedData> identifiersEx, ref TorroVo.Sdk.SystemEntities.DocumentAnswerCollection currentAnswers, 
            List<Assessment> sdeRelatedAssessments);

        /// <summary>
        /// doNotShowAgain travels with the selected answers, so the choice is stored in the same
        /// call.
        /// </summary>
        ExecuteNewMapResponse SaveSDEAnswers(DocumentSDEAnswerCollection selectedAnswers, bool doNotShowAgain, Guid assessmentId,
            string assessmentTypeName, Guid documentId, Guid categoryId);

        /// <summary>
        /// initialiseAllSections extends the work to every section passed in assessmentSections,
        /// not only the sections touched by the answers.
        /// </summary>
        void SaveSDEAnswersNewMode(List<DocumentSDEAnswer> sdeAnswers, DocumentAnswerCollection currentAnswers, List<DocumentAnswer> allAnswers, List<AssessmentSection> assessmentSections, List<DocumentQuestionIdentifier> identifiers, 
            DocumentCategory docCategory, Guid assessmentId, Guid documentId, bool initialiseAllSections);

        /// <summary>
        /// Returns the assessments that are related to the one given for data mapping purposes.
        /// </summary>
        List<Assessment> GetAssessmentsForSde(Assessment assessment);
    }
    #endregion

    #endregion

    #region SecondaryQuestion

    public interface ISecondaryQuestionManager
    {
        /// <summary>
        /// Returns a dictionary of secondary questions and their Json
        /// </summary>
        /// <param name="secondaryQuestionIds"></param>
        /// <returns></returns>
        SecondaryQuestionDictionary GetDictionary(List<Guid> secondaryQuestionIds);

        /// <summary>
        /// Returns a list of secondary questions
        /// </summary>
        /// <param name="secondaryQuestionIds"></param>
        /// <returns></returns>
        List<SecondaryQuestion> Get(List<Guid> secondaryQuestionIds);

        /// <summary>
        /// Returns the requested secondary question
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        SecondaryQuestion Get(Guid id);

        /// <summary>
        /// Get the Json representation of the requested secondary question
        /// </summary>
        /// <param name="questionId"></param>
        /// <returns></returns>
        string GetJson(Guid questionId);

        /// <summary>
        /// Get all secondary question Json keyed by Id
        /// </summary>
        /// <returns></returns>
        Dictionary<Guid, string> GetJson();
    }

    #endregion

    #region SecretsManager

    /// <summary>
    /// This manager is to be used to securely store any sensitive data such as passwords used by integrations.
    /// This class uses the Hashicorp Vault for enhanced security of sensitive data. The manager is responsible for managing the Vault secrets.
    /// </summary>
    public interface ISecretsManager
    {
        // 'Get' calls will request the Vault client to read the secret cache first, if nothing in the cache it requests the database.
        // Database requests, if the cache exists will be cached for 15 minutes.

        T Get<T>(string secretName) where T : class;
        /// <summary>
        /// The comment above says Get can serve a cached copy for up to 15 minutes. Reach for this
        /// member when a value cached that long is not acceptable.
        /// </summary>
        T RefreshAndGet<T>(string secretName) where T : class;

        // 'Create', 'Delete' and 'Update' calls will change the secret internally on the Vault secret engine first, any cache or secret is cleared, the next 'Get' call will cache the new secret.
        void Delete(string secretName);
        /// <summary>
        /// Create and Update take the secret as a string, while Get returns a class of type T.
        /// Readers must ask for a type that the stored text can become.
        /// </summary>
        void Create(string secretName, string value);
        void Update(string secretName, string value);
    }

    #endregion

    #region SecurityManager

    public interface ISecurityManager
    {
        IPrivilegeManager PrivilegeManager { get; }
        ISecurityProfileManager SecurityProfileManager { get; }
        IBusinessObjectPrivilegeManager BusinessObjectPrivilegeManager { get; }
        ITeamSecurityProfileManager TeamSecurityProfileManager { get; }
        IUserSecurityProfileManager UserSecurityProfileManager { get; }
        IUserSecurityManager UserSecurityManager { get; }
        IFieldLevelSecurityManager FieldLevelSecurityManager { get; }
        ISystemUserManager SystemUserManager { get; }
        IRecordSecurityManager RecordSecurityManager { get; }
        ITeamManager TeamManager { get; }
        IBusinessUnitManager BusinessUnitManager { get; }
        IRecordShareManager RecordShareManager { get; }
        IUserAuthenticationManager UserAuthenticationManager { get; }
        IApplicationAuthenticationManager ApplicationAuthenticationManager { get; }
        IUserApplicationManager UserApplicationManager { get; }
        ITeamMemberManager TeamMemberManager { get; }
        IUserFieldLevelSecurityManager UserFieldLevelSecurityManager { get; }
        IChangeUserPasswordManager ChangeUserPasswordManager { get; }
        IAuthenticationProviderManager AuthenticationProviderManager { get; }
        ITwoFactorAuthPinManager TwoFactorAuthPinManager { get; }
        /// <summary>
        /// The property name and its type do not match. This hands out the security profile
        /// privilege manager, not a dedicated task manager.
        /// </summary>
        ISecurityProfilePrivilegeManager TaskPrivilegeManager { get; }
        IAdvancedSsoManager AdvancedSsoManager { get; }
        bool ApplyCareSecurityModel { get;  }
        bool ApplyCareSecurityFilterUser { get; }
        bool ApplyCareSecurityFilterTeam { get; }
        /// <summary>
        /// Returns all user and team security profiles including those which are inactive
        /// </summary>
        List<Guid> RetrieveUserAndTeamSecurityProfiles();

    }

    #endregion

    #region SecurityProfile

    public interface ISecurityProfileManager
    {
        /// <summary>
        /// Returns the specified security profile
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        SecurityProfile GetById(Guid id);

        /// <summary>
        /// Returns all security profiles ordered by Name
        /// </summary>
        /// <returns></returns>
        List<SecurityProfile> GetAll();

        /// <summary>
        /// Performs all actions necessary to create a new security profile
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        CreateResponse Create(CreateSecurityProfileRequest request);

        /// <summary>
        /// Performs all the actions necessary to update an existing security profile
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        UpdateResponse Update(UpdateSecurityProfileRequest request);

        /// <summary>
        /// Createa a new security profile from an existing one with a new name
        /// </summary>
        /// <param name="cloneFromId"></param>
        /// <param name="profileName"></param>
        /// <returns></returns>
        CreateResponse Clone(Guid cloneFromId, string profileName);

        /// <summary>
        /// Deletes the specified security profile and allocates any users to a new one if required
        /// </summary>
        /// <param name="id"></param>
        /// <param name="moveUsersToProfileId">Movees the users on the profile being deleted to this security profile</param>
        void Delete(Guid id, Guid? moveUsersToProfileId);

        /// <summary>
        /// Returns details of whether a profile can be deleted, and whether users currently allocated to the security profile can be moved to a new one
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        SecurityProfileChecksResponse CanDeleteSecurityProfile(Guid id);

        /// <summary>
        /// Retrieves the set of security profiles for developers and super users
        /// </summary>
        /// <returns></returns>
        List<SecurityProfile> RetrieveSysAdminProfiles();

        /// <summary>
        /// Places a request in the SecurityProfileTrigger table which will be actioned by the DocumentProcessor
        /// which calls ProcessRequest which uses MetaDataGenerator to export a zip to an azure storage blob.
        /// The service containing the code is DocumentProcess.svc
        /// </summary>
        /// <param name="request"></param>
        void ExportToExcel(ExportPackageRequest request);

        /// <summary>
        /// Returns urls to download the export zip file
        /// </summary>
        /// <returns></returns>
        FileExportResponse RetrievePackage();

        /// <summary>
        /// Returns an object containing the json of the Security Profile and Privilege Metadata
        /// </summary>
        /// <param name="id">The id of the security profile to be returned, null returns metadata applicable to all security profiles</param>
        /// <returns></returns>
        SecurityProfileMetadata GetSecurityProfileMetadata(Guid? id);

        /// <summary>
        /// Publishes all security profiles and privileges
        /// </summary>
        void Publish();

        /// <summary>
        /// Publishes a specific security profile by Id
        /// </summary>
        /// <param name="id"></param>
        void Publish(Guid id);
    }

    #endregion

    #region SecurityProfilePrivilege

    public interface ISecurityProfilePrivilegeManager
    {
        /// <summary>
        /// Returns a union of the profile and default privileges
        /// </summary>
        /// <param name="securityProfileId"></param>
        /// <param name="activeOnly"></param>
        /// <returns></returns>
        List<SecurityProfilePrivilegeRecord> Get(Guid securityProfileId, bool activeOnly);

        /// <summary>
        /// Returns the json of the profile privileges for a specific profile
        /// </summary>
        /// <param name="profileId"></param>
        /// <returns></returns>
        string GetJson(Guid profileId);

        /// <summary>
        /// Returns the json of the profile privileges for all profiles
        /// </summary>
        /// <returns></returns>
        Dictionary<Guid, string> GetJson();

        /// <summary>
        /// Returns the all rows from SecurityProfilePrivilege
        /// </summary>
        /// <returns></returns>
        List<SecurityProfilePrivilegeRecord> GetAll();
    }
    #endregion

    #region SecurityToken

    public interface ISecurityToken
    {
        /// <summary>
        /// Profiles assigned directly to the user are kept apart from those that come through
        /// teams, in TeamProfileIds.
        /// </summary>
        List<Guid> UserProfileIds { get; }
        List<Guid> TeamProfileIds { get; }
        /// <summary>
        /// This holds the same privilege type as BusinessObjectNamePrivilges, keyed by business
        /// object id instead of by name. Both views should describe the same set of privileges.
        /// </summary>
        GuidValueDictionary<BusinessObjectPrivilegeJson> BusinessObjectIdPrivilges { get; }
        NameValueDictionary<BusinessObjectPrivilegeJson> BusinessObjectNamePrivilges { get; }
        /// <summary>
        /// Task privileges are exposed twice, as integer codes here and as ids in TaskIdPrivileges.
        /// A check can use whichever key it has.
        /// </summary>
        List<Int32> TaskCodePrivileges { get; }
        List<Guid> TaskIdPrivileges { get; }
        List<TeamJson> Teams { get; }
        /// <summary>
        /// This is a two-level lookup, keyed first by security profile id and then by business
        /// object id. GetBusinessObjectPrivilege takes its arguments in that same order.
        /// </summary>
        GuidValueDictionary<GuidValueDictionary<BusinessObjectPrivilegeJson>> ProfileBusinessObjectPrivilege { get; }
        GuidValueDictionary<FieldPrivilegeJson> FieldPrivilges { get; }
        GuidValueDictionary<Enums.DataRestrictionAccessType> DataRestrictions { get; }
        /// <summary>
        /// These team ids sit alongside the Teams list of TeamJson. GetTeamProfiles takes one of
        /// these ids and returns the profiles granted through that team.
        /// </summary>
        List<Guid> TeamIds { get; }
        /// <summary>
        /// This is the only settable member on the token, so it can be assigned after the token is
        /// built.
        /// </summary>
        Guid? UserApplicationId { get; set; }
        /// <summary>
        /// Returns the business object privilege for a specific business object and security profile
        /// </summary>
        BusinessObjectPrivilegeJson GetBusinessObjectPrivilege(Guid profileId, Guid businessObjectId);
        /// <summary>
        /// Returns the security profile ids linked to a single team, using ids from TeamIds.
        /// </summary>
        List<Guid> GetTeamProfiles(Guid teamId);

    }

    #endregion

    #region SecurityTokenManager

    public interface ISecurityTokenManager
    {
        /// <summary>
        /// Validate the Token record using the user state stored in session
        /// </summary>
        /// <remarks>If simple validation fails, it will attempt to rebuild the token from the database and check against request</remarks>
        /// <returns></returns>
        SecurityToken Validate();

        /// <summary>
        /// Generate a new security token for the current session
        /// </summary>
        /// <param name="systemUserId"></param>
        /// <param name="username"></param>
        /// <param name="languageId"></param>
        /// <param name="accessAuditId"></param>
        /// <param name="userDeviceId"></param>
        /// <param name="isServiceAccount"></param>
        /// <returns></returns>
        SecurityToken Create(Guid systemUserId, string username, System.Guid languageId, Guid? accessAuditId, Guid? userDeviceId = null, bool isServiceAccount = false);

        /// <summary>
        /// The resync time is nullable, so a call may pass no timestamp. Compare this with the
        /// ResyncTokenDateTime values set by ISystemUserManager.
        /// </summary>
        void ResyncToken(SecurityToken securityToken, DateTime? resyncTokenDateTime);

        /// <summary>
        /// Removes the existing token from the session and the database
        /// </summary>
        void RemoveToken();

        /// <summary>
        /// Removes all tokens for the specified user for current application 
        /// </summary>
        /// <param name="systemUserId"></param>
        void RemoveAllTokensForCurrentApplication(Guid systemUserId);

        /// <summary>
        /// Removes all tokens for the specified user for all applications
        /// </summary>
        /// <param name="systemUserId"></param>
        void RemoveAllTokensForAllApplications(Guid systemUserId);
    }

    #endregion

    #region SetMetadataInactiveManager

    public interface ISetMetadataInactiveManager
    {
        /// <summary>
        /// Sets all metadata records associated with a newly inactive business object to inactive status.
        /// </summary>
        void Execute();
    }

    #endregion

    #region SetupDataInactiveManager

    public interface ISetupDataInactiveManager
    {
        /// <summary>
        /// Sets all job setup records to inactive that have a related business object that is inactive
        /// </summary>
        void Execute();
    }

    #endregion

    #region SitemapGroup

    /// <summary>
    /// This manger supports the Setup Data and Publish page and is responsible for generating the Json used in the portal
    /// </summary>
    public interface ISitemapGroupManager : IMetadataManager
    {
        /// <summary>
        /// Get the requested SitemapGroup by Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        SitemapGroupRecord Get(Guid id);

        /// <summary>
        /// Return a dictionary of all SitemapGroup json values, keyed by the Sitemap Id
        /// </summary>
        /// <returns></returns>
        Dictionary<Guid, string> GetJson();

        /// <summary>
        /// Return the SitemapGroup Json for the requested Sitemap
        /// </summary>
        /// <param name="sitemapId"></param>
        /// <returns></returns>
        string GetJson(Guid sitemapId);
    }
    #endregion

    #region Sitemap

    /// <summary>
    /// This manager is used for both the Setup Data and Publish page and for the Main Menu
    /// </summary>
    public interface ISitemapManager : IMetadataManager
    {
        /// <summary>
        /// Attempts to retrieve the user specific sitemap json from Session, if it is not found it retrieves from the cache manager,
        /// this ensures the json is only retrieved from cache once per session, otherwise it builds the json from the database and validates it against the user's security privileges
        /// </summary>
        /// <returns></returns>
        PublishedSitemap RetrieveByUser();

        /// <summary>
        /// Retrieves the published sitemap by the published id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        PublishedSitemap GetPublished(Guid id);

        /// <summary>
        /// Brings the latest CMS metadata into the publishedsitemap table and removes any entries no longer in CMS
        /// </summary>
        void Publish();

        /// <summary>
        /// Publishes a sitemap by Id
        /// </summary>
        /// <param name="id"></param>
        /// <param name="groupChanged"></param>
        /// <param name="subGroupChanged"></param>
        /// <param name="nodeChanged"></param>
        void Publish(Guid id, bool groupChanged, bool subGroupChanged, bool nodeChanged);
    }

    #endregion

    #region SitemapNode

    public interface ISitemapNodeManager : IMetadataManager
    {
        /// <summary>
        /// Removes all SitemapNode records linked to a business object Id
        /// </summary>
        /// <param name="businessObjectId"></param>
        void DeleteByBusinessObjectId(Guid businessObjectId);

        /// <summary>
        /// Return a dictionary of all SitemapNode json values, keyed by the Sitemap Id
        /// </summary>
        /// <returns></returns>
        Dictionary<Guid, string> GetJson();

        /// <summary>
        /// Return the SitemapNode Json for the requested Sitemap
        /// </summary>
        /// <param name="sitemapId"></param>
        /// <returns></returns>
        string GetJson(Guid sitemapId);

        /// <summary>
        /// Retrieves all the sitemap nodes associated with a particular privilege, used when conditionally deleting privileges to ensure that this is not deleting a node record for some other reason
        /// </summary>
        /// <param name="privilegeId"></param>
        /// <returns></returns>
        List<Guid> GetByPrivilegeId(Guid privilegeId);
    }

    #endregion

    #region SitemapSubGroup

    public interface ISitemapSubGroupManager : IMetadataManager
    {
        /// <summary>
        /// Return a dictionary of all SitemapSubGroup json values, keyed by the Sitemap Id
        /// </summary>
        /// <returns></returns>
        Dictionary<Guid, string> GetJson();

        /// <summary>
        /// Return the SitemapSubGroup Json for the requested Sitemap
        /// </summary>
        /// <param name="sitemapId"></param>
        /// <returns></returns>
        string GetJson(Guid sitemapId);

        /// <summary>
        /// Retrieve a SitemapSubGroup record by Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        SitemapSubGroupRecord Get(Guid id);
    }

    #endregion

    #region SmsManager

    public interface ISmsManager
    {
        /// <summary>
        /// Send all SMS records for the id provided
        /// </summary>
        /// <param name="regardingId"></param>
        void SendAllPendingSms(Guid? regardingId = null);
    }

    #endregion

    #region ISmsProvider
    public interface ISmsProvider
    {
        /// <summary>
        /// Call Validate before Send so that a provider with bad configuration fails before any
        /// message is attempted.
        /// </summary>
        void Validate();
        /// <summary>
        /// Sends one SMS record.
        /// </summary>
        void Send(SMS sms);
    }
    #endregion ISmsProvider

    #region SplashScreenItem

    public interface ISplashScreenItemManager : IMetadataManager
    {
        /// <summary>
        /// Deletes a top level splash screen group and all its subordinate data
        /// </summary>
        /// <param name="parentId"></param>
        void DeleteByParentId(Guid parentId);

        /// <summary>
        /// Delete all splash screen items that use the business object provided
        /// </summary>
        /// <param name="businessObjectId"></param>
        void DeleteByBusinessObjectId(Guid businessObjectId);

        /// <summary>
        /// Return a dictionary of all SplashScreenItem json values, keyed by the Splash screen Id
        /// </summary>
        /// <returns></returns>
        Dictionary<Guid, string> GetJson();

        /// <summary>
        /// Return the SplashScreenItem Json for the requested Toolbar
        /// </summary>
        /// <param name="splashScreenId"></param>
        /// <returns></returns>
        string GetJson(Guid splashScreenId);

        /// <summary>
        /// Retrieve sub splash screen items by privilege Id
        /// </summary>
        /// <param name="privilegeId"></param>
        /// <returns></returns>
        List<SplashScreenItemRecord> GetByPrivilegeId(Guid privilegeId);

    }

    #endregion

    #region SplashScreen

    public interface ISplashScreenManager : IMetadataManager
    {
        /// <summary>
        /// Get all splash screen groups
        /// </summary>
        /// <returns></returns>
        List<SplashScreen> GetAll();

        /// <summary>
        /// Return a splashscreen group by the record Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        SplashScreen GetById(Guid id);

        /// <summary>
        /// Retrieve the splash screen for a specific user and page, this method will attempt to retrieve from session, then from the PublishedSplashScreen if not found
        /// </summary>
        /// <param name="uniqueName"></param>
        /// <returns></returns>
        PublishedSplashScreen RetrieveByUser(string uniqueName);

        /// <summary>
        /// Publish a specific splash screen group and cascade changes to cross component managers
        /// </summary>
        /// <param name="id"></param>
        void Publish(Guid id);

        /// <summary>
        /// Publish all splash screen groups
        /// </summary>
        void Publish();
    }

    #endregion

    #region StagingTableLoadScript

    /// <summary>
    /// Manager to create load scripts for moving data into import tables in staging
    /// </summary>
    public interface IStagingTableLoadScript
    {
        /// <summary>
        /// Get the scripts to create all columns for the stagingTable and insert data from the rawTable
        /// </summary>
        /// <param name="stagingTable"></param>
        /// <param name="rawTableName"></param>
        /// <returns></returns>
        List<Tuple<string, IDbCommand>> Get(DataImportTable stagingTable, string rawTableName);
    }
    #endregion

    #region StatutoryReturn

    #region StatReturnMissingData

    public interface IStatReturnMissingDataHandler
    {
        void Execute(IStatutoryReturnContext context);
    }

    #endregion

    #region StatReturnReport

    public interface IStatReturnReportHandler
    {
        void Execute(IStatutoryReturnContext context);
    }

    #endregion

    #region IStatutoryReturnContext

    public interface IStatutoryReturnContext : IPluginContext
    {
        /// <summary>
        /// The statutory return record being processed
        /// </summary>
        BusinessData Record { get; }
    }

    #endregion

    #endregion

    #region SubjectAccessRequest

    public interface ISubjectAccessRequestManager
    {
        /// <summary>
        /// The file manager is settable, so it must be assigned before any work that involves
        /// files.
        /// </summary>
        IFileManager FileManager { get; set; }
        /// <summary>
        /// Builds the record hierarchy for one subject access request id.
        /// </summary>
        RecordHierarchyRoot GetHierarchy(Guid sarId);
        /// <summary>
        /// Works through the pending records and returns a text result.
        /// </summary>
        string ProcessPendingRecords();
    }

    #endregion

    #region SupportedProductCustomization

    /// <summary>
    /// This manager object is used for both the Configure Products and Setup Data and Publish pages.
    /// </summary>
    public interface ISupportedProductCustomizationManager : IMetadataManager
    {
        /// <summary>
        /// Returns a list of headers used in composing the json for the Setup Data and Publish page. 
        /// This is also used to populate the EntityHeaders in the plugin framework.
        /// If required, it will also copy metadata rows from supported product customization 
        /// into the metadata tables
        /// </summary>
        /// <returns></returns>
        List<string> RetrieveValidForUpdate(string metadataTableName);

        /// <summary>
        /// Returns a list of all API entity headers for the supplied metadataTableName
        /// </summary>
        /// <remarks>
        /// If archive is true, includes inactive headers
        /// </remarks>
        /// <param name="metadataTableName"></param>
        /// <returns></returns>
        List<string> RetrieveValidForCreate(string metadataTableName);
    }

    #endregion

    #region SystemChart

    public interface ISystemChartManager
    {
        /// <summary>
        /// Returns the chart for a specific level of security
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        PublishedChart GetPublished(Guid id);

        /// <summary>
        /// Returns all charts by list view id
        /// </summary>
        /// <param name="businessObjectId"></param>
        /// <returns></returns>
        List<PublishedChart> GetPublishedList(Guid businessObjectId);

        /// <summary>
        /// Removes all charts by dataviewid
        /// </summary>
        /// <param name="dataViewId"></param>
        void DeleteByDataViewId(Guid dataViewId);

        /// <summary>
        /// Removes all charts by business object id
        /// </summary>
        /// <param name="businessObjectId"></param>
        void DeleteByBusinessObjectId(Guid businessObjectId);
    }

    #endregion

    #region SystemDashboard

    /// <summary>
    /// This manager is used both for cross component dependency cascades (via PublishedDashboardManager) and 
    /// displaying the records in session via the GetSessionObject toolbar trigger
    /// </summary>
    internal interface ISystemDashboardManager
    {
        /// <summary>
        /// Takes the full record, so every field is written from the object that is passed in.
        /// </summary>
        void Update(SystemDashboardRecord record);

        /// <summary>
        /// Returns the published dashboard for the powerbi and power bi permission admin pages, for full security restrictions use 
        /// the RetrievePublishedByUser which is used to populate the PublishedDashboard manager and visualisation toolbar trigger
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        PublishedDashboard GetPublished(Guid id);

        /// <summary>
        /// Retrieves the published dashboard for the logged in user and specific dashboard Id supplied
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        PublishedDashboard RetrievePublishedByUser(Guid id);

        /// <summary>
        /// Retrieves all published dashboards fitering by user 
        /// </summary>
        /// <returns></returns>
        List<PublishedDashboard> RetrievePublishedListByUser();
    }

    #endregion

    #region SystemDataHandler

    public interface ISystemDataHandler
    {
        #region Public methods

        /// <summary>
        /// Handlers receive the record, the event that triggered them and the platform manager, and
        /// return nothing. Any results must be written through these arguments.
        /// </summary>
        void Execute(
            BusinessData data,
            PluginEvent pluginEvent,
            IPlatformManager platformManager);
        #endregion
    }

    #endregion

    #region SystemDataHandlerFactory

    public interface ISystemDataHandlerFactory
    {
        /// <summary>
        /// Get the handler for the given businessObjectName.
        /// </summary>
        /// <param name="businessObjectName"></param>
        /// <returns></returns>
        ISystemDataHandler Get(string businessObjectName);
    }

    #endregion

    #region SystemEmailTemplate

    public interface ISystemEmailTemplateManager
    {
        /// <summary>
        /// Returns the email template specified in the system setting and if no setting or no template
        /// found then returns the default specified template (or null)
        /// </summary>
        /// <returns></returns>
        SystemEmailTemplate GetBySystemSetting(string settingName, string defaultTemplateName);
    }

    #endregion

    #region SystemProcessManager

    public interface ISystemProcessManager
    {
        /// <summary>
        /// Executes system process records for the 
        /// supplied record and plugin event.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="pluginEvent"></param>
        void Execute(BusinessData data, PluginEvent pluginEvent);
    }
    #endregion

    #region SystemSetting

    public interface ISystemSettingManager
    {
        List<SystemSetting> GetAll();

        SystemSetting GetByName(string name);

        /// <summary>
        /// Return the typed object of the system setting
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        T GetValue<T>(string name);
        /// <summary>
        /// Updates the setting value with the given value
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        void Update(string name, string value);

        /// <summary>
        /// Return the application url
        /// </summary>
        /// <returns></returns>
        string GetApplicationUrl();

        /// <summary>
        /// Checks the system setting provided for duplicates
        /// </summary>
        /// <param name="systemSetting"></param>
        void CheckDuplicate(SystemSettingRecord systemSetting);
    }

    #endregion

    #region SystemUser

    public interface ISystemUserManager
    {
        /// <summary>
        /// Return the system user  for the specified Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        SystemUser GetById(Guid id);

        /// <summary>
        /// The nullable return means a caller must check HasValue before using the id. A missing
        /// user does not produce a Guid.
        /// </summary>
        Guid? GetUserId(string username);

        /// <summary>
        /// The name says this reads from the database by username and returns the full record type,
        /// unlike GetById, which returns SystemUser.
        /// </summary>
        SystemUserRecord GetFromDatabase(string username);

        /// <summary>
        /// Loads a system user based on a forgotten password pin id. If the user does not exist, the pin id is invalid or the pin has expired
        /// a platform exception will be thrown
        /// </summary>
        /// <param name="pinId"></param>
        /// <returns></returns>
        SystemUserRecord GetByPinId(Guid pinId);

        /// <summary>
        /// Looks up the system user username and generates a forgotten password link with a pin, nothing is sent in response, this is to
        /// prevent users guessing what usernames exist in the system
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        string GenerateForgottenPasswordLink(ForgottenPasswordServiceRequest request);

        /// <summary>
        /// Checks the link is valid and returns the password complexity rules
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        SystemEntities.Security.AuthProviderPasswordComplexityRules CheckLinkValidityAndRetrievePasswordRules(ResetPasswordServiceRequest request);

        /// <summary>
        /// Resets a forgotten password
        /// </summary>
        /// <param name="request"></param>
        string ResetPassword(ResetPasswordServiceRequest request);

        /// <summary>
        /// pinId and pinExpiry are nullable, so a call can store a pin without an id or an expiry.
        /// updatePin defaults to true, so a caller who wants the stored pin left alone must pass
        /// false.
        /// </summary>
        void PersistPinData(SystemUserRecord systemUser, string pin, Guid? pinId, DateTime? pinExpiry, bool updatePin = true);

        /// <summary>
        /// Are we allowed to change the password based on the set number of days/hours setup in system settings.
        /// Takes into account the recent linked password history
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        MinimumPasswordAgeReachedResponse CheckMinimumPasswordAgeReached(Guid userId);

        /// <summary>
        /// Clears the stored pin for the user. Afterwards GetByPinId and ValidatePin have no pin to
        /// match against.
        /// </summary>
        void ClearPin(Guid userId);

        /// <summary>
        /// Sets the ResyncTokenDateTime of a specific security profile
        /// </summary>
        /// <param name="userId"></param>
        void SetResyncTokenDateTime(Guid userId);

        /// <summary>
        /// Sets the ResyncTokenDateTimeof all security profiles allocated to a specific team
        /// </summary>
        /// <param name="teamId"></param>
        void SetRecyncTokenDateTimeByTeam(Guid teamId);

        /// <summary>
        /// Takes the full SystemUserRecord, so the caller fills every field that should be stored
        /// for the new user.
        /// </summary>
        void CreateAdvancedSSOUser(SystemUserRecord systemUser);

        /// <summary>
        /// This is the update counterpart of CreateAdvancedSSOUser and works on the same record
        /// type.
        /// </summary>
        void UpdateAdvancedSSOUser(SystemUserRecord systemUser);

        /// <summary>
        /// Returns a string result in the same way as SyncTitles and ProcessPendingRecords, so
        /// callers can log or display it.
        /// </summary>
        string SyncAdvancedSsoUsers();
    }

    #endregion

    #region TableQuestionCell

    public interface ITableQuestionCellManager
    {
        /// <summary>
        /// Returns json keyed by question Id for the given list
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        TableQuestionCellDictionary GetDictionary(List<Guid> ids);

        /// <summary>
        /// Returns a list of secondary questions
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<TableQuestionCell> Get(List<Guid> ids);

        /// <summary>
        /// Returns the requested unique question
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        TableQuestionCell Get(Guid id);

        /// <summary>
        /// Get the Json representation of the requested question
        /// </summary>
        /// <param name="questionId"></param>
        /// <returns></returns>
        string GetJson(Guid questionId);

        /// <summary>
        /// Get all secondary/table question Json keyed by Id
        /// </summary> 
        /// <returns></returns>
        Dictionary<Guid, string> GetJson();
    }

    #endregion

    #region TeamBusinessUnitMove

    public interface ITeamBusinessUnitMoveManager
    {
        /// <summary>
        /// Processes all unprocessed records in the ChangeTeamBusinessUnitTrigger table
        /// </summary>
        void Process();

        /// <summary>
        /// Process a specific ChangeTeamBusinessUnitTrigger record
        /// </summary>
        /// <param name="record"></param>
        void Process(ChangeTeamBusinessUnitTrigger record);
    }

    #endregion

    #region Team

    public interface ITeamManager
    {
        /// <summary>
        /// Looks a team up by its id.
        /// </summary>
        Team GetById(Guid id);
        /// <summary>
        /// The lookup is by name, so names should identify a team uniquely for this to work.
        /// </summary>
        Team GetByName(string name);
    }

    #endregion

    #region TeamMember

    public interface ITeamMemberManager
    {
        /// <summary>
        /// Retrieve the list of team Ids of which the specified user is currently a member of
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        List<Guid> GetByUser(Guid userId);

        /// <summary>
        /// Sets all future teams for a specific user visible again immediately.
        /// </summary>
        /// <param name="userId"></param>
        void SetVisible(Guid userId);

        /// <summary>
        /// Query for TeamMember records that are currently active
        /// </summary>
        /// <returns></returns>
        List<TeamMember> GetActiveRecords();

        /// <summary>
        /// Sets the specified TeamMember to visible
        /// </summary>
        /// <param name="ids"></param>
        void SetVisibility(List<Guid> ids);

        /// <summary>
        /// Update the related Security Profile and SecurityTokens of a given user
        /// </summary>
        /// <param name="systemUserId"></param>
        /// <param name="owner"></param>
        void AddTeamMembership(Guid? systemUserId, Guid? owner);

        /// <summary>
        /// Update the related Security Profile and SecurityTokens of a given user
        /// </summary>
        /// <param name="systemUserId"></param>
        /// <param name="owner"></param>
        void EndTeamMembership(Guid? systemUserId, Guid? owner);

        /// <summary>
        /// Gets all curently active users in a given team
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        IEnumerable<Guid> GetUsersInTeam(Guid value);
    }

    #endregion

    #region TeamSecurityProfile

    public interface ITeamSecurityProfileManager
    {
        /// <summary>
        /// Removes all teamsecurityprofiles allocated to the specified security profile id
        /// </summary>
        /// <param name="profileId"></param>
        DeleteResponse DeleteByProfileId(Guid profileId);

        /// <summary>
        /// Move Linked Team Security Profiles from one security profile to another if required
        /// </summary>
        /// <param name="fromProfileId"></param>
        /// <param name="toProfileId"></param>
        DeleteResponse MoveTeamSecurityProfiles(Guid fromProfileId, Guid toProfileId);
    }

    #endregion

    #region TemplateFile

    public interface ITemplateFileManager
    {
        /// <summary>
        /// Looks a template file up by file id.
        /// </summary>
        TemplateFile Get(Guid fileId);
    }

    #endregion

    #region TenantMessage

    /// <summary>
    /// Provides a callback to the application instance during the Tennant Creation installation phase of the application
    /// </summary>
    public interface ITenantMessage
    {
        /// <summary>
        /// Bespoke function for full use setup creation to notify application that progress is being made
        /// </summary>
        /// <param name="id"></param>
        /// <param name="step"></param>
        /// <returns>true if vaule</returns>
        Boolean SetInstallStep(Guid id, String step);
    }

    #endregion

    #region Timeline

    public interface ITimelineManager
    {
        /// <summary>
        /// The operation, business object and field metadata are passed in by the caller, so the
        /// timeline entry describes the change the caller reports.
        /// </summary>
        void Create(BusinessData data, AuditOperation operation, BusinessObject businessObject, NameValueDictionary<BusinessObjectField> fields);

        /// <summary>
        /// Request and response types carry the query and its results.
        /// </summary>
        RetrieveTimelineResponse Get(RetrieveTimelineRequest request);

        /// <summary>
        /// Takes the business object name together with the id so the owning table is known.
        /// </summary>
        void Delete(Guid id, string businessObjectName);
    }

    #endregion

    #region ToolbarItem

    public interface IToolbarItemManager : IMetadataManager
    {
        /// <summary>
        /// Return either an Action or Submenu item by the item's key/Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        ToolbarItemRecord GetById(Guid id);

        /// <summary>
        /// Returns a list of Action or Submenu items by their parent's Id
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        List<ToolbarItemRecord> GetByParentId(Guid parentId);

        /// <summary>
        /// Handles all cleanup of a toolbar record type item (either a toolbar level item or a submenu level item)
        /// </summary>
        /// <param name="toolbarId"></param>
        /// <param name="toolbarItemName"></param>
        void DeleteToolbarItem(Guid toolbarId, string toolbarItemName);

        /// <summary>
        /// Delete all toolbar items where the parent Id matches the Id provided
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="cascadeBusinessObjectDelete"></param>
        void DeleteByParentId(Guid parentId, bool cascadeBusinessObjectDelete);
        
        /// <summary>
        /// Return a list of PublishedToolbarItem given a list of the ToolbarItemJson that makes up the toolbar, this method
        /// applies all the following business rules down to both toolbar and sub menu records
        /// 
        /// For all items, validates the extra security privileges linked to the item
        /// For custom toolbar items, validates project, C# rules and javascript parameters
        /// For webpage toolbar items, validates that the webpage id exists as an active webpage
        /// For periodic data toolbar items, validates the databound metadata 
        /// For embedded tab toolbar items, validates the embedded tab metadata
        /// For genearted reports, validates that the report is active for its businessobjectid
        /// 
        /// 
        /// </summary>
        /// <param name="toolbarItems"></param>
        /// <param name="businessObjectId"></param>
        /// <returns></returns>
        List<PublishedToolbarItem> GetPublishedItems(List<ToolbarItemJson> toolbarItems,
            Guid businessObjectId);

        /// <summary>
        /// Return the list of PublishedToolbarItem available to the current user for the toolbar items provided
        /// </summary>
        /// <param name="toolbarItems"></param>
        /// <param name="businessObject"></param>
        /// <param name="toolbarType"></param>
        /// <param name="createMode"></param>
        /// <param name="toolbarItemPrivileges"></param>
        /// <param name="recordId"></param>
        /// <param name="inactive"></param>
        /// <param name="recordAccess"></param>
        /// <param name="record"></param>
        /// <returns></returns>
        List<PublishedToolbarItem> RetrieveByUser(List<ToolbarItemJson> toolbarItems, BusinessObject businessObject,
            ToolbarType toolbarType, bool createMode, List<ToolbarItemPrivilegeJson> toolbarItemPrivileges,
            Guid? recordId = null, bool inactive = false, RecordLevelAccess recordAccess = null, BusinessData record = null);

        /// <summary>
        /// Publishes a toolbar item by Id
        /// </summary>
        /// <param name="id"></param>
        void Publish(Guid id);

        /// <summary>
        /// Return a dictionary of all ToolbarItem json values, keyed by the Toolbar Id
        /// </summary>
        /// <returns></returns>
        Dictionary<Guid, string> GetJson();

        /// <summary>
        /// Return the ToolbarItem Json for the requested Toolbar Id
        /// </summary>
        /// <param name="toolbarId"></param>
        /// <returns></returns>
        string GetJson(Guid toolbarId);

    }

    #endregion

    #region ToolbarItemPrivilege

    public interface IToolbarItemPrivilegeManager : IMetadataManager
    {
        /// <summary>
        /// Returns all extra security privileges related to a given toolbar or sub menu item
        /// </summary>
        /// <param name="toolbarItemId"></param>
        /// <returns></returns>
        List<ToolbarItemPrivilegeRecord> GetByParentId(Guid toolbarItemId);

        /// <summary>
        /// Deletes all extra security privileges linked to the toolbar item Id specified, respecting 
        /// if cascadeToolbarDelete is passed that doubles down on the cross component managers to not validate against 
        /// related data being deleted
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="cascadeToolbarDelete"></param>
        void DeleteByParentId(Guid parentId, bool cascadeToolbarDelete);

        /// <summary>
        /// Return a dictionary of all ToolbarItemPrivilege json values, keyed by the Toolbar Id 
        /// </summary>
        /// <returns></returns>
        Dictionary<Guid, string> GetJson();

        /// <summary>
        /// Return the ToolbarItemPrivilege Json for the requested Toolbar Id
        /// </summary>
        /// <param name="toolbarId"></param>
        /// <returns></returns>
        string GetJson(Guid toolbarId);

        /// <summary>
        /// Returns all toolbar item privileges by a given privilege
        /// </summary>
        /// <param name="privilegeId"></param>
        /// <returns></returns>
        List<ToolbarItemPrivilegeRecord> GetByPrivilegeId(Guid privilegeId);

    }
    #endregion

    #region Toolbar

    public interface IToolbarManager : IMetadataManager
    {
        /// <summary>
        /// The member name says ParentId, but the parameter is a business object id, so pass the
        /// owning business object's id.
        /// </summary>
        void DeleteByParentId(Guid businessObjectId);

        /// <summary>
        /// Looks a toolbar up by its own record id, not by business object.
        /// </summary>
        Toolbar GetById(Guid id);

        /// <summary>
        /// A toolbar is identified by the pair of business object and ToolbarType, not by business
        /// object alone.
        /// </summary>
        Toolbar GetByType(Guid businessObjectId, ToolbarType toolbarType);

        /// <summary>
        /// This is the published form of GetByType and takes the same key pair.
        /// </summary>
        PublishedToolbar GetPublishedByType(Guid businessObjectId, ToolbarType toolbarType);

        /// <summary>
        /// Returns the toolbar built for the current user, unlike GetPublishedByType, which takes
        /// no user into account.
        /// </summary>
        PublishedToolbar RetrieveMainViewToolbarByUser(Guid businessObjectId);

        /// <summary>
        /// parentRecordInactive lets the related-view toolbar change according to the state of the
        /// parent record.
        /// </summary>
        PublishedToolbar RetrieveRelatedViewToolbarByUser(Guid businessObjectId, bool parentRecordInactive);
        /// <summary>
        /// The trailing parameters are optional. recordId, recordAccess and record default to null,
        /// and inactive defaults to false. These match the optional parameters of
        /// IToolbarItemManager.RetrieveByUser.
        /// </summary>
        PublishedToolbar RetrieveFormToolbarByUser(BusinessObject businessObject, bool createMode, Guid? recordId = null, bool inactive = false, RecordLevelAccess recordAccess = null, BusinessData record = null);

        /// <summary>
        /// Cascade changes to PublishedToolbar and PublishedToolbarItems
        /// </summary>
        void Publish();

        /// <summary>
        /// The three flags say which parts changed: items, script and item privileges. A caller
        /// should set each flag to match the edits it made.
        /// </summary>
        void Publish(Guid id, bool itemsChanged, bool scriptChanged, bool itemPrivilegesChanged);

        /// <summary>
        /// Return a dictionary of all Toolbar json values, keyed by the business object Id
        /// </summary>
        /// <returns></returns>
        Dictionary<Guid, string> GetJson();

        /// <summary>
        /// Return the Toolbar Json for the requested business object
        /// </summary>
        /// <param name="businessObjectId"></param>
        /// <returns></returns>
        string GetJson(Guid businessObjectId);

    }

    #endregion

    #region ToolbarScriptFile
    /// <summary>
    /// This follows the same DeleteByParentId and GetJson pattern as the other toolbar metadata
    /// managers.
    /// </summary>
    public interface IToolbarScriptFileManager : IMetadataManager
    {
        /// <summary>
        /// parentId is whatever record owns the script files. The GetJson overload below is keyed
        /// by toolbar id.
        /// </summary>
        void DeleteByParentId(Guid parentId);

        /// <summary>
        /// Returns the json of every toolbar, keyed by toolbar id.
        /// </summary>
        Dictionary<Guid, string> GetJson();

        /// <summary>
        /// Returns the json for the toolbar id given.
        /// </summary>
        string GetJson(Guid toolbarId);
    }

    #endregion

    #region TwoFactorAuthPin

    public interface ITwoFactorAuthPinManager
    {
        /// <summary>
        /// Generates a new random pin of X digits, covering any duplications in the dataabse, there may be a lot already for large values 
        /// of numbers and this function will fail if it does not find an unique pin after 10 attempts
        /// </summary>
        /// <param name="digits"></param>
        /// <returns></returns>
        string GeneratePin(int digits);
        
        /// <summary>
        /// Returns whether the pin id provided is a valid and unexpired record
        /// </summary>
        /// <param name="pinId"></param>
        /// <returns></returns>
        bool IsValidPin(Guid pinId);

        /// <summary>
        /// Validates the pin value and id argument passed into the function and returns the system user and authentication provide to generate a security token
        /// </summary>
        /// <param name="request"></param>
        /// <param name="systemUser"></param>
        /// <param name="authenticationProvider"></param>
        void ValidatePin(EnterPinServiceRequest request, out SystemUserRecord systemUser, out AuthenticationProvider authenticationProvider);

        /// <summary>
        /// Validates a pin id and returns the system user, returns false if the user doesn't exist or the pin is invalid.
        /// </summary>
        /// <param name="pinId"></param>
        /// <param name="systemUser"></param>
        /// <param name="authenticationProvider"></param>
        /// <returns>false if the pin id is invalid</returns>
        bool ValidatePin(Guid pinId, out SystemUserRecord systemUser, out AuthenticationProvider authenticationProvider, bool throwException);
    }

    #endregion

    #region UnmergeRecordManager

    public interface IUnmergeRecordManager
    {
        /// <summary>
        /// Call an asynchronous method in a web service to unmerge a merge record
        /// </summary>
        /// <param name="mergeRecordId"></param>
        void IntiateUnmerge(Guid mergeRecordId);

        /// <summary>
        /// Unmerges a merge record
        /// </summary>
        /// <param name="mergedRecordId"></param>
        void Unmerge(Guid mergedRecordId);
    }

    #endregion

}
