/*
 * Explicit values 0 to 2 with no Unknown member, so an unset field reads as Disabled.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum AssessmentAutoSaveType
    {
        [EnumMember]
        Disabled = 0,
        [EnumMember]
        Prompt = 1,
        [EnumMember]
        Silent = 2
    }
}
