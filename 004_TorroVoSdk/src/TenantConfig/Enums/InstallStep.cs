/*
 * Identifies the steps of a tenant install or upgrade, each member marked EnumMember for
 * data-contract serialization. IInstallProcessFactory.Get turns a value into the
 * BaseInstallProcess for that step. The numbers are ascending but not contiguous. Code must not
 * take the next step to be the value plus one, or loop over an integer range.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Enums
{
    [DataContract]
    public enum InstallStep
    {
        /// <summary>
        /// Unknown is 0, the default of any InstallStep field that was never assigned, so it does
        /// not name a real step.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        CreateDatabase = 1,

        [EnumMember]
        RestoreDatabase = 2,

        [EnumMember]
        SetBusinessUnitName = 3,

        [EnumMember]
        SetTeamName = 4,

        [EnumMember]
        SetAdminUser = 5,

        [EnumMember]
        SetBusinessModules = 6,

        [EnumMember]
        SetBusinessFeatures = 7,

        [EnumMember]
        SetScheduledJobs = 8,

        /// <summary>
        /// Numbering jumps from 8 to 11 here; an integer 9 or 10 cast to InstallStep is not a
        /// defined member, and Enum.IsDefined returns false for it.
        /// </summary>
        [EnumMember]
        SetTenantVersionInConfig = 11,

        [EnumMember]
        SetTenantUser = 12,

        [EnumMember]
        RunPreUpgradeSqlScripts = 13,

        [EnumMember]
        ImportProducts = 14,

        [EnumMember]
        RunPostUpgradeSqlScripts = 15,

        [EnumMember]
        ImportDataPackages = 16,

        [EnumMember]
        UpdateTenantProductVersion = 17,

        [EnumMember]
        SetMetadataInactiveFlag = 18,

        [EnumMember]
        SyncAwsListner = 19,

        [EnumMember]
        SetS3EdmsRepository = 20,

        [EnumMember]
        PublishMetadata = 21,

        /// <summary>
        /// Another gap: 22 is unassigned between PublishMetadata (21) and ClearCache (23).
        /// </summary>
        [EnumMember]
        ClearCache = 23,

        [EnumMember]
        ImportProductDataPackages = 24,

        [EnumMember]
        ImportProductTranslations = 25,

        [EnumMember]
        SetSystemSettings = 26,

        [EnumMember]
        SetupTimelineConfiguration = 27,

        [EnumMember]
        SetupDataInactiveFlag = 28,

        [EnumMember]
        UpdatePortalVersion = 29,

        [EnumMember]
        BackupTenantDatabase = 30,

        [EnumMember]
        CloneS3Folders = 31
    }
}
