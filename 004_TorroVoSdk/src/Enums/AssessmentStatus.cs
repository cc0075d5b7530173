/*
 * Values follow declaration order, so NotStarted is 4, after Closed 3, and Approved is last at 6.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum AssessmentStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        InProgress,
        [EnumMember]
        Complete,
        [EnumMember]
        Closed,
        [EnumMember]
        NotStarted,
        [EnumMember]
        Cancelled,
        [EnumMember]
        Approved
    }
}
