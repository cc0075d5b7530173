/*
 * Scheduled job queue keyed by job id. It creates entries from ScheduledJob definitions, queues
 * jobs with a next run date, lists pending items, marks a job running, moves its next run date and
 * deletes it. Job ids here are not nullable.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.TenantConfig.Entities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IScheduleJobQueueManager
    {
        void SetAsRunning(Guid jobId);
        void UpdateNextRunDate(Guid jobId,string jobName, DateTime nextRunDate);
        void Delete(Guid jobId);
        void QueueJob(Guid jobId, string jobName, DateTime nextRunDate);
        List<ScheduleJobQueueRecord> GetPendingItems();
        void Create(List<ScheduledJob> scheduledJobs);
    }
}
