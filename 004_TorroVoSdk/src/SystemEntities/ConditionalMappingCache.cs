/*
 * Holds one conditional-mapping decision: whether to execute, which cache type applies, and
 * optional target and plugin type ids.
 */
using TorroVo.Sdk.Enums;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class ConditionalMappingCache
    {
        /// <summary>
        /// Sets MappingCacheType to None explicitly, so a new instance reports None until a type is
        /// assigned.
        /// </summary>
        public ConditionalMappingCache()
        {
            this.MappingCacheType = ConditionalMappingCacheType.None;
        }

        public bool Execute { get; set; }
        public ConditionalMappingCacheType MappingCacheType { get; set; }
        public Guid? TargetId { get; set; }
        public Guid? PluginTypeId { get; set; }
    }
}
