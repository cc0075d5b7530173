/*
 * Declares tenant user operations: syncing a tenant's users, activating, deactivating and renaming
 * users, looking up a TenantUser, and linking one to a tenant.
 */
using TorroVo.Sdk.TenantConfig.Entities;
using System;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface ITenantUserManager
    {
        void SyncTenantUsers(Guid tenantId);

        void Deactive(string username, Guid tenantId);

        void Activate(string username, Guid tenantId);

        /// <summary>
        /// The new name comes before the old name in this parameter list.
        /// </summary>
        void UpdateUserName(Guid tenantId, string newUserName, string oldUserName);

        TenantUser Get(string username);

        TenantUser Get(Guid id);

        Guid? GetId(string username);

        void ConfigureTenantUserLink(TenantUser userData, Guid tenantId, bool isActive);
    }
}
