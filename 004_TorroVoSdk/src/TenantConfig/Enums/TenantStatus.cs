/*
 * Serializable lifecycle states of a tenant, numbered 0 to 7 with no gaps. UpgradeScheduled also
 * exists in TenantUpgradeStatus under a different number, 1 there and 7 here, so the two enums
 * must not be cast into each other.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Enums
{
    [DataContract]
    public enum TenantStatus
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Available = 1,

        [EnumMember]
        PendingCreation = 2,

        [EnumMember]
        PendingUpgrade = 3,

        [EnumMember]
        CreatingTenant = 4,

        [EnumMember]
        UpgradingTenant = 5,

        [EnumMember]
        PendingDeletion = 6,

        [EnumMember]
        UpgradeScheduled = 7
    }
}
