/*
 * Snapshot kinds numbered 0 to 2, with Unknown as the default; all are data contract members.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum AssessmentSnapshotType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        StageCompletion,
        [EnumMember]
        CreatedByUser
    }
}
