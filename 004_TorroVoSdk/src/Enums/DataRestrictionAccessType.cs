/*
 * Access values numbered 0 to 2, with Unknown at 0, serialized by name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DataRestrictionAccessType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Allow,
        [EnumMember]
        Deny
    }
}
