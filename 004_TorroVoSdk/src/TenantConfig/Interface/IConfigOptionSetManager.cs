/*
 * Returns an option set's values by id; orderByText defaults to true when omitted.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IConfigOptionSetManager
    {
        List<PublishedOptionSetValue> GetValues(Guid optionSetId, bool orderByText = true);
    }
}
