/*
 * Serializable states of an install run, numbered 0 to 5 with no gaps; Unknown (0) is the default
 * of an unset field.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Enums
{
    [DataContract]
    public enum InstallStatus
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Pending = 1,

        [EnumMember]
        Running = 2,

        [EnumMember]
        Finished = 3,

        [EnumMember]
        Failed = 4,

        [EnumMember]
        Cancelled = 5
    }
}
