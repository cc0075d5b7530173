/*
 * Option values numbered 0 to 3, with Unknown at 0; each is serialized by name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum AssignDataRestrictionOptionType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        All,
        [EnumMember]
        Unrestricted,
        [EnumMember]
        Parent
    }
}
