/*
 * Decision values numbered 0 to 5 by position, with Unknown at 0 and ClearOnAll last, all data
 * contract members.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum AssignResponsibleUserDecision
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        DoNotChange,
        [EnumMember]
        ChangeOnCurrent,
        [EnumMember]
        ChangeOnAll,
        [EnumMember]
        ClearOnCurrent,
        [EnumMember]
        ClearOnAll
    }
}
