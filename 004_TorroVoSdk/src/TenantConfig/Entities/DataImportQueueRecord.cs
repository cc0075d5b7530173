using System;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    // Note: this cannot be in DataContract.cs since it is not throwaway class for UpgradeActivity
    // as it is used as an input parameter for QueueActivity
    public class DataImportQueueRecord
    {
        /// <summary>
        /// Queue item for one data import run against one tenant; TenantUrl and TenantName come
        /// with it, so the worker can reach the tenant without looking it up.
        /// </summary>
        public Guid DataImportId { get; set; }
        public Guid TenantId { get; set; }
        public string TenantUrl { get; set; }
        public string Name { get; set; }
        public string TenantName { get; set; }
    }
}
