/*
 * Cache maintenance for the admin application. One tenant's entries can be cleared by id or by
 * record, or cleared locally only. Listed items or one named object can be removed through
 * RemoveTenantRedisCache. All tenants can be reloaded, or everything flushed.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.TenantConfig.Entities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IAdminAppCacheManager
    {
        void ClearTenantCache(Guid tenantId);
        void ClearTenantCache(TenantRecord tenant);
        void ClearTenantLocalCache(Guid tenantId);
        void RemoveTenantCache(TenantRecord tenant, List<CachedItem> cachedItems);

        void ReloadTenants();
        void FlushCache();

        void RemoveTenantRedisCache(Guid tenantId, string objectName);
    }
}
