/*
 * Role values numbered 0 to 3 by position, with Unknown at 0 and FullAccess at 3, serialized by
 * name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ConfigUserRole
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        NoAccess,
        [EnumMember]
        Edit,
        [EnumMember]
        FullAccess
    }
}
