/*
 * Serializable progress states of a legacy data migration. Its failure state is named Error, where
 * InstallStatus uses Failed.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Enums
{
    [DataContract]
    public enum LegacyDataMigrationStatus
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
        Error = 4
    }
}
