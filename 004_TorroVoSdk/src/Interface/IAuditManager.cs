/*
 * Declares how record operations are written to and read from the audit trail. Each Audit member
 * has overloads that add a title field, comments or field metadata, and the generic Create members
 * take an AuditOperation instead. Partition tables are created and loaded through this interface.
 * Reads can be narrowed by year, and RetrieveAuditYears lists the years available.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IAuditManager
    {
        void AuditCreate(BusinessData businessData);
        void AuditCreate(BusinessData businessData, string titleField);
        void AuditCreate(BusinessData businessData, string titleField, string comments);

        void AuditUpdate(BusinessData businessData);
        void AuditUpdate(BusinessData businessData, string titleField);
        /// <summary>
        /// reasonId and comments default to null, so this metadata overload can be called without
        /// an update reason.
        /// </summary>
        void AuditUpdate(BusinessData businessData, string titleField, NameValueDictionary<BusinessObjectField> businessObjectFields, Guid? reasonId = null, string comments = null);

        void AuditDelete(BusinessData businessData);
        void AuditDelete(BusinessData businessData, string titleField);
        void AuditAssign(BusinessData businessData, string titleField);
        void AuditAssign(BusinessData businessData, string titleField, string comments);
        /// <summary>
        /// Unlike AuditUpdate, the reason id here is required, not nullable.
        /// </summary>
        void AuditErrorManagement(BusinessData businessData, string titleField, AuditOperation operation, Guid errorManagementReasonId, string comments);
        void AuditShare(RecordLevelAccess businessData);
        void AuditUnShare(RecordLevelAccess businessData);
        void AuditMerge(BusinessData businessData);

        void LoadAuditPartitionTables();
        void ClearAuditTables();
        CreateResponse CreateAuditViewRecord(List<BusinessData> businessDataColection);
		void CreateAuditPartitionTables();
		void Create(Audit audit);
		void Create(string businessObjectName, Guid recordId, string title, AuditOperation operation, string comments = "");
		/// <summary>
		/// Returns a Guid? rather than void, and no change set is requested unless createChangeSet
		/// is passed as true.
		/// </summary>
		Guid? Create(BusinessData businessData, AuditOperation operation, string titleFieldName, bool createChangeSet = false, NameValueDictionary<BusinessObjectField> businessObjectFields = null, Guid? reasonId = null, string comments = null);
		Audit RetrieveAuditById(Guid auditId, int? year, bool includeFormattedData = true);
        RetrieveAuditsResponse RetrieveAudits(AuditRetrieveMultipleRequest request);
        BusinessDataCollectionResponse RetrieveAuditChangeSets(AuditRetrieveMultipleRequest request);
        List<int> RetrieveAuditYears();
        RetrieveRecordAuditResponse RetrieveRecordAudit(RetrieveRecordAuditRequest request);
    }
}
