/*
 * Sync stage values numbered 0 to 2, each marked for data contract serialization.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ApplicationDataSyncStageType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        PreDownload,
        [EnumMember]
        PostDownload
    }
}
