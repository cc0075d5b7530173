/*
 * Sync outcome with Unknown as the zero default and Suceeded at 1, serialized by member name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.Enums
{
    [DataContract]
    public enum ApplicationDataSyncOutcomeType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Suceeded,
        [EnumMember]
        Failed
    }
}
