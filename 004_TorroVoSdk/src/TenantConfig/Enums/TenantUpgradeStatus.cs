/*
 * Serializable outcomes of an upgrade request, numbered 0 to 5. UpgradeNotRequired and
 * UpgradeAlreadyScheduled have no counterpart in TenantStatus.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Enums
{
    [DataContract]
    public enum TenantUpgradeStatus
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        UpgradeScheduled = 1,

        [EnumMember]
        UpgradeNotRequired = 2,

        [EnumMember]
        UpgradeAlreadyScheduled = 3,

        [EnumMember]
        Upgrading = 4,

        [EnumMember]
        Failed = 5
    }
}
