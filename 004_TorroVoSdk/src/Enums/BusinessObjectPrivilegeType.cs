/*
 * Unknown is 0 and the other members are fixed at 2 to 5, so value 1 has no member.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum BusinessObjectPrivilegeType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        TeamRecords = 2,
        [EnumMember]
        OwnBusinessUnitRecords = 3,
        [EnumMember]
        OwnAndChildBusinessUnitRecords = 4,
        [EnumMember]
        AllRecords = 5
    }
}
