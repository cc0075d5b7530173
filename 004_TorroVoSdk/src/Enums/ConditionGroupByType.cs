/*
 * Grouping values with Unknown 0 as the default, And at 1 and Or at 2.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ConditionGroupByType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        And,
        [EnumMember]
        Or
    }
}
