/*
 * There is no Unknown member: None is 0 and the default, and the values run from SingleValue 1 to
 * DiffField 5.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ConditionValueType
    {
        [EnumMember]
        None,
        [EnumMember]
        SingleValue,
        [EnumMember]
        MultipleValues,
        [EnumMember]
        Field,
        [EnumMember]
        Parameter,
        [EnumMember]
        DiffField
    }
}
