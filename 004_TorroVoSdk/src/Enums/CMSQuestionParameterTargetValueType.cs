/*
 * Values 0, 2 and 3 only, so an integer 1 matches no named member.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    public enum CMSQuestionParameterTargetValueType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        FieldValue = 2,
        [EnumMember]
        LookupText = 3,
    }
}
