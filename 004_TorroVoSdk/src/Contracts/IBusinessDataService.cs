using TorroVo.Sdk.ConditionBuilder;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace TorroVo.Sdk.Contracts
{
    /// <summary>
    /// The Business Data Service handles services for setting up business data
    /// </summary>
    [ServiceContract(Namespace = "http://schemas.lorvovia.ie/", ConfigurationName = "IBusinessDataService")]
    public interface IBusinessDataService
    {
        #region CRUDA

        /// <summary>
        /// Every operation takes a raw token string instead of a message header. Callers must pass
        /// it on each call, since the contract holds no session.
        /// </summary>
        [OperationContract]
        CreateResponse Create(BusinessData data, string token, bool impersonate = false);

        [OperationContract]
        FindDuplicateResponse FindDuplicates(BusinessData data, string token);

        [OperationContract]
        UpdateResponse Update(BusinessData data, string token, bool impersonate = false);

        [OperationContract]
        DeleteResponse Delete(string businessObjectName, Guid id, string token);

        [OperationContract]
        AssignResponse Assign(AssignRequest request, string token);

        [OperationContract]
        ExecuteStoredProcResponse ExecuteStoredProcedure(ExecuteStoredProcRequest request, string token);

        #endregion

        #region Messages

        [OperationContract]
        CreateMultipleResponse CreateMultiple(CreateMultipleRequestCollection request, string token);

        [OperationContract]
        UpdateMultipleResponse UpdateMultiple(UpdateMultipleRequestCollection request, string token);

        [OperationContract]
        DeleteMultipleResponse DeleteMultiple(DeleteMultipleRequestCollection request, string token);

        [OperationContract]
        ExecuteMultipleResponse ExecuteMultiple(ExecuteMultipleRequest request, string token);

        [OperationContract]
        ExecuteMultipleDataQueryResponse ExecuteMultipleDataQueryXml(ExecuteMultipleDataQueryXmlRequest request, string token);

        /// <summary>
        /// This returns a delete-shaped response because unpinning removes the pin records for the
        /// given ids. PinRecord in turn returns a create-shaped response.
        /// </summary>
        [OperationContract]
        DeleteMultipleResponse UnpinRecord(List<Guid> ids, string businessObjectName, string token);

        /// <summary>
        /// A null userId is allowed by the signature. The shown contract does not state which user
        /// the pins then belong to.
        /// </summary>
        [OperationContract]
        CreateMultipleResponse PinRecord(List<Guid> ids, string businessObjectName, Guid? userId, string token);

        [OperationContract]
        BusinessDataCollectionResponse RetrievePinnedRecords(string token);

        [OperationContract]
        BusinessDataCollectionResponse RetrieveRecentRecords(string token);

        #endregion

        #region Retrieve

        [OperationContract]
        RetrieveResponse<BusinessDataJson> GetRecordJson(RetrieveRequest request, string token);

        [OperationContract]
        BusinessDataResponse RetrieveBusinessData(RetrieveRequest request, string token);

        [OperationContract]
        BusinessDataCollectionResponse RetrieveRelatedBusinessData(RetrieveRelatedBusinessDataRequest request,
            string token);

        [OperationContract]
        RetrieveDataByViewResponse RetrieveDataByView(RetrieveMultipleRequest request, string token);

        [OperationContract]
        BusinessDataCollectionResponse ExecuteDataQuery(DataQuery dataQuery, string token);

        [OperationContract]
        BusinessDataResponse RetrieveRecordByQuery(RetrieveRecordByQueryRequest request, string token);

        [OperationContract]
        AdvancedSearchQueryResponse RetrieveAdvancedSearchQuery(ConditionBuilderQueryWrapper request, string token);

        [OperationContract]
        BusinessDataCollectionResponse ExecuteXmlDataQuery(string dataQueryXml, string token);

        /// <summary>
        /// The result is typed as object, so WCF must know the runtime type to serialize it.
        /// Returning a type that is not a known data-contract type fails at the service boundary,
        /// not at compile time.
        /// </summary>
        [OperationContract]
        object ExecuteMaxMinXmlDataQuery(string dataQueryXml, string token);
        #endregion

        #region Custom Methods
        /// <summary>
        /// Retrieve data using various query logic (extension method)
        /// </summary>
        /// <param name="request">contains the business object, query type and request ETag</param>
        /// <param name="token">auth token</param>
        /// <returns>collection of business data, contains a list of audits when retrieving audit data</returns>
        [OperationContract]
        RetrieveDataByViewResponse RetrieveDataForPage(RetrieveMultipleRequest request, string token);

        /// <summary>
        /// Returns a collection of data for the requested business object
        /// with a specific filter format for lookup auto complete results (extension method)
        /// </summary>
        /// <param name="request">contains the business object, query type and request ETag</param>
        /// <param name="token">auth token</param>
        /// <returns>a list of auto complete response</returns>
        [OperationContract]
        RetrieveResponse<List<AutoCompleteResponse>> GetLookupAutoCompleteResults(RetrieveMultipleRequest request, string token);

        /// <summary>
        /// Returns a audit object for the requested id (extension method)
        /// </summary>
        /// <param name="auditId">audit id of requested record</param>
        /// <param name="year">year (optional) - leave null when retrieving current audit data</param>
        /// <param name="includeFormattedData">include formatted data in response</param>
        /// <param name="token">auth token</param>
        /// <returns>an audit object</returns>
        [OperationContract]
        RetrieveResponse<Audit> RetrieveAuditById(Guid auditId, int? year, bool includeFormattedData, string token);

        /// <summary>
        /// Retrieve a list of audits (extension method)
        /// </summary>
        /// <param name="request">contains the business object, query type and request ETag</param>
        /// <param name="token">auth token</param>
        /// <returns>a list of audits</returns>
        [OperationContract]
        RetrieveAuditsResponse RetrieveAudits(AuditRetrieveMultipleRequest request, string token);

        /// <summary>
        /// Retrieve audit usage changeset information (extension method)
        /// </summary>
        /// <param name="request">contains the business object, query type and request ETag</param>
        /// <param name="token">auth token</param>
        /// <returns>business data collection response</returns>
        [OperationContract]
        BusinessDataCollectionResponse RetrieveAuditChangeSets(AuditRetrieveMultipleRequest request, string token);
        #endregion

        #region Tracing
        /// <summary>
        /// Create Trace Message
        /// </summary>
        /// <param name="trace">Trace Record</param>
        /// <param name="token">Security Token</param>
        /// <returns>Response message with created ID </returns>
        [OperationContract]
        CreateResponse CreateTrace(TraceRecord trace, string token);
        #endregion

        #region Auditing
        /// <summary>
        /// Create Audit message
        /// </summary>
        /// <param name="token">Security Token</param>
        /// <returns>Response message with created audit object ID</returns>
        [OperationContract]
        CreateResponse CreateAudit(string token, List<BusinessData> dataCollection);

        /// <summary>
        /// The token comes first here, unlike in most operations, so positional callers must not
        /// assume the usual order.
        /// </summary>
        [OperationContract]
        CreateResponse CreateAuditRecord(string token, CreateAuditRequest request);
        #endregion

        [OperationContract]
        RetrieveTimelineResponse RetrieveTimeline(RetrieveTimelineRequest request, string token);

        #region data_restriction
        /// <summary>
        /// This returns a bare bool, not a response object, so failures can only reach the client
        /// as WCF faults.
        /// </summary>
        [OperationContract]
        bool CanUserRestrictRecordType(string businessObjectName, string token);

        [OperationContract]
        AssignDataRestrictionResponse CanRestrictRecord(Guid id, string businessObjectName, Guid newRestrictionId, string token);

        [OperationContract]
        AssignDataRestrictionResponse CheckOwnerAndInvolvements(Guid dataRestrictionId, Guid recordId, string businessObjectName, AssignDataRestrictionOptionType option, string token);

        [OperationContract]
        AssignResponse ValidateRestrictionAndAssignTeam(AssignRequest request, string token);

        [OperationContract]
        AssignDataRestrictionResponse RestrictRecord(Guid id, string businessObjectName, Guid dataRestrictionId, AssignDataRestrictionOptionType option, string token);

        [OperationContract]
        AssignDataRestrictionResponse CanRemoveRestriction(Guid id, string businessObjectName, string token);

        [OperationContract]
        AssignDataRestrictionResponse RemoveDataRestriction(Guid id, string businessObjectName, AssignDataRestrictionOptionType option, string token);

        [OperationContract]
        UserTeamDataRestrictionResponse ValidateUserRestrictedDataAccess(UserTeamDataRestrictionRequest request, string token);

        /// <summary>
        /// This has the same request and response types as ValidateUserRestrictedDataAccess but is
        /// a separate operation. Callers must pick the one they mean, since WCF matches by name.
        /// </summary>
        [OperationContract]
        UserTeamDataRestrictionResponse Validate2UserRestrictedDataAccess(UserTeamDataRestrictionRequest request, string token);

        [OperationContract]
        UserTeamDataRestrictionResponse ValidateTeamRestrictedDataAccess(UserTeamDataRestrictionRequest request, string token);
        #endregion

        [OperationContract]
        RetrieveSarRelationshipHierarchyResponse RetrieveRelationshipsForIdentifySarContents(Guid sarId, string token);

        #region PrintDocument
        [OperationContract]
        FileExportResponse PrintRecord(RetrieveDataFormDisplayRequest request, string token);
        #endregion

        #region RecordInError
        [OperationContract]
        RecordInErrorResponse RecordInError(RecordInErrorRequest request, string token);

        [OperationContract]
        RecordInErrorResponse UndoRecordInError(UndoRecordInErrorRequest request, string token);
        #endregion

        /// <summary>
        /// Under the hood these jobs are like interface records, hence requirement to build a helper class
        /// Will be used in questionnaire
        /// </summary>
        [OperationContract]
        BusinessDataCollectionResponse RetrieveWorkflowJobs(RetrieveMultipleRequest request, string token);

        [OperationContract]
        RetrieveResponse<UserSetting> GetUserSetting(string token);

        [OperationContract]
        ExportDataResponse ExportData(DataExportRequest request, string token);

        /// <summary>
        /// An extension method now defined in the application layer
        /// Supports the exporting of reference data required for setting up the service
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ExportReferenceData(SingleIdRequest request, string token);

        [OperationContract]
        ChartResponse GetChart(ChartRequest request, string token);

        [OperationContract]
        CodeHandlerResponse ExecuteCode(CodeHandlerRequest request, string token);

        /// <summary>
        /// This is one-way, so unlike ExecuteCode no CodeHandlerResponse and no error comes back.
        /// Callers cannot tell whether the code ran.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ExecuteCodeAsync(CodeHandlerRequest request, string token);

        [OperationContract]
        FileExportResponse ExecuteFileDownloadHandler(FileDownloadHandlerRequest request, string token);

        /// <summary>
        /// Get data by view
        /// </summary>
        [OperationContract]
        RetrieveDataByViewResponse GetDataByViewApiRoute(GetDataByViewApiRouteRequest request, string token);

        [OperationContract]
        AddressGazetteerResponse RetrieveAddressGazetteerData(AddressGazetteerRequest request, string token);

        /// <summary>
        /// Check if last modified date of db record is different than date in client browser.
        /// </summary>
        /// <param name="request">ID &amp; modifiedon date</param>
        [OperationContract]
        RetrieveResponse<string> CheckModifiedOnDate(CheckModifiedOnDateRequest request, string token);
    }
}
