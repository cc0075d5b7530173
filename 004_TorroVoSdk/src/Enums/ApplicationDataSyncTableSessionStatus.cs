/*
 * Table session status values numbered 0 to 4 by position, with Unknown at 0, Error at 3 and
 * Finished at 4.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ApplicationDataSyncTableSessionStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        NotStarted,
        [EnumMember]
        Started,
        [EnumMember]
        Error,
        [EnumMember]
        Finished
    }
}
