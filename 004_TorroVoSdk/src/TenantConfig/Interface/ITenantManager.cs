/*
 * Declares the tenant management contract. It covers looking up a TenantRecord by Guid or name,
 * and setters for status, install step and error that return a bool. It also covers scheduling and
 * cancelling upgrades for tenants or batches, creation, cloning and refresh, and separate first
 * and second deletion approval calls. Alongside these it exposes an IAwsS3Provider and cache
 * lookups that return Tenant rather than TenantRecord.
 */
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.TenantConfig.Entities;
using TorroVo.Sdk.TenantConfig.Enums;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface ITenantManager
    {
        IAwsS3Provider AwsS3Provider { get; }

        TenantRecord Get(Guid id);

        TenantRecord Get(string name);

        bool SetStatus(Guid id, TenantStatus status);

        bool SetInstallStep(Guid id, string step);

        bool SetError(Guid id, string error);

        void Upgrade(Guid id);

        bool SetAvailable(Guid id);

        /// <summary>
        /// Takes several tenant ids with one shared schedule date and returns a list of
        /// TenantUpgradeResponse. The string overload below schedules a single tenant by name and
        /// returns one response.
        /// </summary>
        List<TenantUpgradeResponse> ScheduleUpgrade(List<Guid> ids, DateTime scheduleDate);

        List<TenantUpgradeResponse> BatchScheduleUpgrade(DateTime scheduleDate, bool ignoreBatchSchedule, string batchName = "");

        void CancelUpgradeForBatches(List<Guid> batchIds);

        string CancelUpgrade(List<Guid> ids);

        void PublishChanges(Guid id);

        void SyncAwsListner(Guid id);

        void SetListnerRuleArn(Guid id, string resourceArn, Guid loadBalancerId);

        void SetIsDnsCreated(Guid id);

        Tenant GetFromCache(Guid id);

        Tenant GetFromCache(string name);

        TenantUpgradeResponse ScheduleUpgrade(string tenantName, DateTime scheduleDate);

        List<TenantRecord> GetActive();

        /// <summary>
        /// Guid? lets a call come back with null. The other overloads add an isAsync flag or take a
        /// SystemEntities.BusinessData record.
        /// </summary>
        Guid? Create(CreateTenantRequest request);

        Guid? Create(CreateTenantRequest request, bool isAsync);

        void Upgrade(Guid id, bool isAsync);

        void SyncMetadata(Guid id);

        List<TenantBusinessModule> GetFilteredTenants(int productType, Guid moduleId, int status);

        void SyncAdvancedSsoUsers(Guid id, Guid processId);

        void Clone(CloneTenantRequest request);

        void Refresh(Guid tenantId);

        void ProcessDeletion(Guid id);
        Guid? Create(SystemEntities.BusinessData r);
        void BulkBatchResumeScheduleUpgrade(List<Guid> batchIds);

        void FirstApprovalForDeletion(Guid id);
        void SecondApprovalForDeletion(Guid id);
        void RemoveDeletionApproval(Guid id);
        TenantRecord ValidateAdvancedSso(Guid id);

        void DeactivateInvalidModules(TenantRecord tenant);
    }
}
