/*
 * None is 0, so an unset value means None; Assessment is 1.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    public enum ConditionalMappingCacheType
    {
        [EnumMember]
        None,
        [EnumMember]
        Assessment
    }
}
