/*
 * Returns security roles as published option-set values.
 */
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface ISecurityRoleManager
    {
        List<PublishedOptionSetValue> GetAsPublishedOptionSet();

    }
}
