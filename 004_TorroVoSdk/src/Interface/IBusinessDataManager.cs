/*
 * Central data service for business records. It exposes the sub-managers for auditing, assignment,
 * merging, email, data queries and more, so callers reach them all through one object. It also
 * offers single, multiple and bulk create, update and delete, data-query execution, raw SQL and
 * stored procedures, business-day arithmetic and record pinning. Where the impersonate flag is
 * optional it defaults to false.
 */
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessDataManager
    {
        IAuditManager AuditManager { get; }
        IAssignDataManager AssignDataManager { get; }
        IUserSetting UserSetting { get; }
        IMergeRecordManager MergeRecordManager { get; }
        IUnmergeRecordManager UnmergeRecordManager { get; }
        IPrintDataFormManager PrintDataFormManager { get; }
        IRecordHierarchyManager RecordHierarchyManager { get; }
        IDataQueryManager DataQueryManager { get; }
        ITimelineManager TimelineManager { get; }
        IAppointmentMailboxSyncManager AppointmentMailboxSyncManager { get; }
        ICodePluginManager CodePluginManager { get; }
        IDuplicateDetectionManager DuplicateDetectionManager { get; }
        IRecordInErrorManager RecordInErrorManager { get; }
        IFileDownloadHandlerManager FileDownloadHandlerManager { get; }

        /// <summary>
        /// The import modes are read-write properties on the manager instance rather than per-call
        /// arguments, so a value set here stays on the instance across calls.
        /// </summary>
        bool ImportMode { get; set; }
        bool DataPackageImportMode { get; set; }
        IRecordTitleManager RecordTitleManager { get; }

        IEmailManager EmailManager { get; }
        ISmsManager SmsManager { get; }
        IFileDestructionManager FileDestructionManager { get; }
        IDataExtractManager DataExtractManager { get; }
        IDataRestrictionManager DataRestrictionManager { get; }
        IGazetteerManager GazetteerManager { get; }
        ITeamBusinessUnitMoveManager TeamBusinessUnitMoveManager { get; }
        IMapsApiManager MapsApiManager { get; }

        ExecuteStoredProcResponse ExecuteStoredProcedure(ExecuteStoredProcRequest request);
        BaseServiceResponse ExecuteSqlQuery(ExecuteSqlQueryRequest request);

        T ExecuteScalar<T>(ExecuteStoredProcRequest request);

        /// <summary>
        /// Create(data) binds to this overload with impersonate false; audit comments need the
        /// three-argument overload, where impersonate must be stated.
        /// </summary>
        CreateResponse Create(BusinessData data, bool impersonate = false);
        CreateResponse Create(BusinessData data, bool impersonate, string auditComments);
        UpdateResponse Update(BusinessData data, bool impersonate = false);
        UpdateResponse Update(BusinessData data, bool impersonate, string auditComments);
        DeleteResponse Delete(string businessObjectName, Guid id, bool impersonate = false);
       
        CreateMultipleResponse CreateMultiple(CreateMultipleRequestCollection request);
        /// <summary>
        /// The overloads differ in whether the caller states isTransactional and impersonate; the
        /// collection overload takes neither as arguments.
        /// </summary>
        CreateMultipleResponse CreateMultiple(CreateMultipleRequest request, bool isTransactional);
        CreateMultipleResponse CreateMultiple(CreateMultipleRequest request, bool isTransactional, bool impersonate);
        /// <summary>
        /// Generic form for a typed list; T must derive from BusinessData and the business object
        /// name is passed separately.
        /// </summary>
        CreateMultipleResponse CreateMultiple<T>(string businessObjectName, List<T> collection, bool impersonate) where T : BusinessData;
        UpdateMultipleResponse UpdateMultiple(UpdateMultipleRequestCollection request);
        UpdateMultipleResponse UpdateMultiple(UpdateMultipleRequest request, bool isTransactional);
        UpdateMultipleResponse UpdateMultiple(UpdateMultipleRequest request, bool isTransactional, bool impersonate);
        DeleteMultipleResponse DeleteMultiple(DeleteMultipleRequestCollection request);
        DeleteMultipleResponse DeleteMultiple(DeleteMultipleRequest request, bool isTransactional);
        DeleteMultipleResponse DeleteMultiple(DeleteMultipleRequest request, bool isTransactional, bool impersonate);

        /// <summary>
        /// Takes bare ids with a business object name instead of a DeleteMultipleRequest.
        /// </summary>
        DeleteMultipleResponse DeleteMultiple(string businessObjectName, List<Guid> ids, bool impersonate);

        BusinessDataResponse RetrieveBusinessData(RetrieveRequest request);
       
        void AssignChecklistFieldData(BusinessData data, BusinessObject businessObject, List<IDataQueryBusinessObjectField> fields);
        /// <summary>
        /// operation defaults to AuditOperation.Update when omitted.
        /// </summary>
        BulkUpdateResponse ExecuteBulkUpdateQuery(BulkUpdateQuery query, Enums.AuditOperation operation = Enums.AuditOperation.Update);
        BulkDeleteResponse ExecuteBulkDeleteQuery(BulkDeleteQuery query);

        BusinessDataCollectionResponse ExecuteDataQuery(DataQuery dataQuery);
        /// <summary>
        /// T must implement IBusinessData and have a public parameterless constructor, which lets
        /// the implementation create the typed results.
        /// </summary>
        List<T> ExecuteDataQuery<T>(DataQuery dataQuery) where T : IBusinessData, new();
        ExecuteMultipleResponse ExecuteMultiple(ExecuteMultipleRequest request);
        ExecuteMultipleResponse ExecuteMultiple(ExecuteMultipleRequest request, bool impersonate);
        ExecuteMultipleDataQueryResponse ExecuteMultipleDataQuery(ExecuteMultipleDataQueryRequest request);
        ExecuteMultipleDataQueryResponse ExecuteMultipleDataQueryXml(ExecuteMultipleDataQueryXmlRequest request);

        /// <summary>
        /// Takes the query as XML text rather than as a DataQuery object; preventImpersonation
        /// defaults to false.
        /// </summary>
        BusinessDataCollectionResponse ExecuteXmlDataQuery(string dataQueryXml, bool preventImpersonation = false);
        /// <summary>
        /// GetCount and IsExist take the same DataQuery as ExecuteDataQuery but return only a count
        /// or a bool.
        /// </summary>
        int GetCount(DataQuery dataQuery);
        bool IsExist(DataQuery dataQuery);

        DateTime AddBusinessDays(DateTime date, int days);
        DateTime SubtractBusinessDays(DateTime date, int days);
        bool IsBusinessDay(DateTime date);
        List<DateTime> RetrieveBankHolidays();

        /// <summary>
        /// PinRecord takes record ids, while UnpinRecords below takes user favourite record ids, so
        /// unpinning needs the ids of the favourite records rather than those of the pinned
        /// records.
        /// </summary>
        CreateMultipleResponse PinRecord(List<Guid> ids, string businessObjectName, Guid? userId, bool internalCall = false);
        CreateMultipleResponse PinRecords(List<UserFavouriteRecord> records);

        DeleteMultipleResponse UnpinRecords(Guid[] userFavouriteRecordIds);
        void ChangeContextLanguage(Guid languageId);

        RetrieveResponse<string> CheckModifiedOnDate(CheckModifiedOnDateRequest request);
    }
}
