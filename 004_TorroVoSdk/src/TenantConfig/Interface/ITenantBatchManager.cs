/*
 * Tenant batch lookups: an id by name, option-set values, and a list through GetMany whose name
 * argument is optional.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.TenantConfig.Entities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface ITenantBatchManager
    {
        Guid? Get(string name);
        List<PublishedOptionSetValue> GetAsPublishedOptionSet();
        List<TenantBatch> GetMany(string name = "");
    }
}
