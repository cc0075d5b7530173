/*
 * Tests whether a resource carries the given tags, each passed as a pair of strings.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IAwsTagManager
    {
        bool ContainTags(string resourceArn, List<Tuple<string, string>> sourceTags);
    }
}
