/*
 * Finds one advanced SSO organisation by tenant id and organisation name, and deletes them by
 * tenant.
 */
using TorroVo.Sdk.TenantConfig.Entities;
using System;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface ITenantAdvancedSsoOrganisationManager
    {
        void DeleteByTenant(Guid tenantId);

        TenantAdvancedSsoOrganisation Get(Guid tenantId, string orgName);
    }
}
