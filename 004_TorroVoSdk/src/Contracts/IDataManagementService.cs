/*
 * Declares the WCF contract for data migration work: exporting maps and packages, building default
 * maps, merging and unmerging records, running imports and scheduled jobs, and uploading package
 * files. Two operations take a tenant Guid and an ApiSecret in place of the token string that
 * every other operation ends with. Several operations are one-way, so callers get no result back
 * from them.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Contracts
{
    /// <summary>
    /// ConfigurationName sets the name by which client and service configuration refer to this
    /// contract, apart from the CLR interface name.
    /// </summary>
    [ServiceContract(Namespace = "http://schemas.vendor.example/", ConfigurationName = "IDataManagementService")]
    public interface IDataManagementService
    {
        [OperationContract]
        FileExportResponse ExportDataMigrationMaps(List<Guid> dataMigrationMapIds, string token);

        [OperationContract]
        FileExportResponse ExportDataMigrationPackageByDataPackages(List<Guid> dataMigrationPackageIds, string token);

        [OperationContract]
        BaseServiceResponse GenerateDefaultMapsByModule(string token);

        [OperationContract]
        FileExportResponse ExportDataMigrationPackageByProductType(int productTypeId, string token);

        [OperationContract]
        RetrieveResponse<string> DownloadDataMigrationLoadConfig(int productTypeId, string token);

        [OperationContract]
        RetrieveMultipleResponse<DataMigrationMap> GetDataMapsByBusinessObject(string businessObjectName, string token);

        [OperationContract]
        CreateResponse InitiateMerge(MergeRecordRequest mergeRequest, string token);

        [OperationContract]
        UpdateResponse IntiateUnmerge(Guid mergedRecordId, string token);

        /// <summary>
        /// IsOneWay makes the call return once the message is sent, and no response or fault comes
        /// back, which is why such methods must return void.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ExecuteDataImport(Guid processId, string token);

        [OperationContract(IsOneWay = true)]
        void ExecutePostDataImportProcess(Guid id, string token);

        [OperationContract]
        RetrieveMultipleResponse<PostDataMigrationProcessRecord> ResetAndGetPostDataMigrationProcesses(string token);

        [OperationContract(IsOneWay = true)]
        void ExecuteDataImportForLambda(Guid processId, Guid tenantId, ApiSecret apiSecret);

        [OperationContract]
        UploadFileResponse UploadDataPackageFile(PackageFile file, string token);

        /// <summary>
        /// Export and import run one-way, so they report nothing themselves;
        /// RetrieveImportExportProgress below, keyed by a process Guid, is the only operation here
        /// returning an ExportImportNotification.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ExportDataPackage(ExportPackageRequest request, string token);

        [OperationContract(IsOneWay = true)]
        void ImportDataPackage(ImportPackageRequest request, string token);

        [OperationContract]
        ExportImportNotification RetrieveImportExportProgress(Guid processId, string token);

        [OperationContract(IsOneWay = true)]
        void ExecuteScheduleJob(ScheduledJob job, string token);

        [OperationContract(IsOneWay = true)]
        void ExecuteScheduleJobById(Guid jobId, Guid tenantId, ApiSecret apiSecret);
    }
}
