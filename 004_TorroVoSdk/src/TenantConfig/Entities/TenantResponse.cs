/*
 * Plain property bags for tenant data: a tenant summary, a status with stage and last error, a
 * business module with an active flag, and a CLI execution record. They hold no logic.
 * EnvironmentType and ProductType are strings here, while CreateTenantRequest sends them as
 * integer codes.
 */
using System;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public class TenantBusinessModule
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
    }

    public class TenantCliStatus
    {
        public Guid Id { get; set; }
        public Guid TenantId { get; set; }
        public string ExecutionArn { get; set; }
        public string ExecutionStatus { get; set; }
    }

    public class TenantResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Version { get; set; }
        public string TenantUrl { get; set; }
        public string Status { get; set; }
        public string EnvironmentType { get; set; }
        public string ProductType { get; set; }
        public string ListnerRuleArn { get; set; }
        public bool IsDNSCreated { get; set; }
        /// <summary>
        /// Nullable, so null means no upgrade date is set.
        /// </summary>
        public DateTime? UpgradeScheduledDate { get; set; }
    }

    public class TenantStatusResponse
    {
        public string Status { get; set; }
        public string Stage { get; set; }
        public string LastError { get; set; }
        public DateTime? UpgradeScheduledDate { get; set; }
    }
}
