/*
 * Carries the same execute flag and cache type as ConditionalMappingCache, without the ids, and
 * the constructor likewise starts the type at None.
 */
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    public class ConditionalMappingResponse
    {
        public ConditionalMappingResponse()
        {
            this.MappingCacheType = ConditionalMappingCacheType.None;
        }

        public bool Execute { get; set; }
        public ConditionalMappingCacheType MappingCacheType { get; set; }
    }
}
