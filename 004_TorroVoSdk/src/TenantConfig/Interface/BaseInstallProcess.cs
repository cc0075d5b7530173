/*
 * Base for install steps: Execute runs one step against a tenant, and the process id, step id and
 * create-mode flag are set on the instance.
 */
using System;
using TorroVo.Sdk.TenantConfig.Entities;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public abstract class BaseInstallProcess
    {
        public Guid? ProcessId { get; set; }
        public Guid? StepId { get; set; }
        public bool IsCreateMode { get; set; } = false;
        
        public abstract void Execute(ITenantConfigManager tenantConfigManager, TenantRecord tenant);
    }
}
