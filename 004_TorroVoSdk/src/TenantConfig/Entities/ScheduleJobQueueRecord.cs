using System;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    // Note: this cannot be in DataContract.cs since it is not throwaway class for UpgradeActivity
    // as it is used as an input parameter for QueueActivity
    public class ScheduleJobQueueRecord
    {
        /// <summary>
        /// Queue item for one scheduled job run against one tenant, carrying the tenant URL and
        /// name along.
        /// </summary>
        public Guid ScheduleJobId { get; set; }
        public Guid TenantId { get; set; }
        public string TenantUrl { get; set; }
        public string Name { get; set; }
        public string TenantName { get; set; }
    }
}
