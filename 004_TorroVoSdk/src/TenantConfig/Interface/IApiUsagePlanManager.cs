/*
 * Lists API usage plans as published option set values and maps a Guid to a plan id.
 */
using TorroVo.Sdk.TenantConfig.Entities.Install;
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IApiUsagePlanManager
    {
        List<PublishedOptionSetValue> GetAsPublishedOptionSet();

        string GetUsagePlanId(Guid id);
    }
}
