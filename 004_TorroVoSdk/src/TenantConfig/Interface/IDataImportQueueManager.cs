/*
 * Data import job queue: queue a job by process id and name, list pending items, mark one running,
 * remove it; all ids are nullable Guids.
 */
using TorroVo.Sdk.TenantConfig.Entities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IDataImportQueueManager
    {
        void SetAsRunning(Guid? dataImportId);
        void Remove(Guid? dataImportId);
        void QueueJob(Guid? dataImportProcessId, string dataImportProcessName);
        List<DataImportQueueRecord> GetPendingItems();       
    }
}
