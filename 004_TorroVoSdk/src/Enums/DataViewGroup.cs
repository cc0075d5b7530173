/*
 * Group values numbered 0 to 3, with Unknown at 0, each serialized by name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataViewGroup
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        System,
        [EnumMember]
        User,
        [EnumMember]
        Shared
    }
}
