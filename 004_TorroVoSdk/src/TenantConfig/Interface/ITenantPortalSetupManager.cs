/*
 * Declares portal setup operations: a default name per integer portal type, per-tenant deletion
 * and version update, enabling a portal config, and key and secret renewal.
 */
using TorroVo.Sdk.TenantConfig.Entities;
using System;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface ITenantPortalSetupManager
    {
        string GetDefaultPortalName(int portalType);

        void DeleteByTenant(TenantRecord tenant);

        void EnablePortalConfig(TenantPortalSetup tenantPortalSetup);

        void RenewKeyAndSecret(Guid id);

        void UpdateVersion(TenantRecord tenant);
    }
}
