/*
 * Explicit values 0 to 3; FieldValue is 2, the same number as FieldValue in the target value type.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    public enum CMSQuestionParameterValueType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        UserDefinedValue = 1,
        [EnumMember]
        FieldValue = 2,
        [EnumMember]
        FieldDescription = 3,
    }
}
