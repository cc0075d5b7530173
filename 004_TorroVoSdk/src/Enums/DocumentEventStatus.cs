/*
 * Status values numbered 0 to 2, with Unknown at 0, as data contract members.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum DocumentEventStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Active,
        [EnumMember]
        Inactive
    }
}
