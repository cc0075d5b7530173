/*
 * Tenant install processes. Create returns a process id, either immediately or with a schedule
 * date. ExecuteProcess runs a process by id, synchronously or not, and CanExecuteProcess comes
 * with and without an id. Progress is read through GetCurrentStep and GetLastEndedStep.
 * IsProcessExist, GetCurrentProcessForTenant, DeletePendingProcesses and CancelRunningProcess take
 * a tenant id, while the others take a process id, so the two Guids must not be mixed up.
 */
using TorroVo.Sdk.TenantConfig.Entities;
using TorroVo.Sdk.TenantConfig.Entities.Install;
using TorroVo.Sdk.TenantConfig.Enums;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IInstallProcessManager
    {
        Guid Create(TenantRecord tenant, bool createMode);
        Guid Create(TenantRecord tenant, bool createMode, DateTime scheduleDate);
        bool IsProcessExist(Guid tenantId);
        InstallProcess GetCurrentProcessForTenant(Guid tenantId);
        void DeletePendingProcesses(Guid tenantId);
        
        List<PendingProcess> GetPendingProcesses();
        void ExecuteProcess(Guid processId, bool isAsync);
        InstallProcess GetProcess(Guid processId);

        bool CanExecuteProcess(Guid processId);
        void CancelRunningProcess(Guid tenantId);
        bool CanExecuteProcess();
        InstallProcessStep GetCurrentStep(Guid processId);
        InstallProcessStep GetLastEndedStep(Guid processId);

        List<InstallProcess> GetPendingOrRunningProcesses();
        void UpdateTenantCliStatus(TenantCliStatus tenantCliStatus);
    }
}
