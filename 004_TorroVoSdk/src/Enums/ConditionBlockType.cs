/*
 * Block kinds numbered 0 to 3, with Unknown at 0 and Step last; all are data contract members.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ConditionBlockType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Then,
        [EnumMember]
        Else,
        [EnumMember]
        Step

    }
}
