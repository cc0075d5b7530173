/*
 * Sync status values with Unknown 0 as the default, then Idle and DownloadingChanges.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ApplicationDataSyncStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Idle,
        [EnumMember]
        DownloadingChanges
    }
}
