/*
 * Two plain enums for the admin security model, without the DataContract attributes the status
 * enums carry. SecurityRoleTaskPrivileges is the argument type of
 * IConfigUserSecurityManager.HasTaskAccess. The record checks there take a string type instead of
 * SecurityRoleRecordTypes.
 */
namespace TorroVo.Sdk.TenantConfig.Enums
{
    /// <summary>
    /// Numbered 0 to 23 without gaps; a new member should take the next free number so existing
    /// numeric values keep their meaning.
    /// </summary>
    public enum SecurityRoleRecordTypes
    {
        Unknown = 0,
        Customer = 1,
        Tenant = 2,
        SecurityRole = 3,
        User = 4,
        Settings = 5,
        RecordPrivilege = 6,
        TaskPrivilege = 7,
        BusinessModule = 8,
        BusinessFeature = 9,
        InstallProcess = 10,
        InstallProcessStep = 11,
        ScheduledJobQueue = 12,
        DataImportQueue = 13,
        ProductBusinessModule = 14,
        ProductTypeDataPackage = 15,
        ProductTypeTranslation = 16,
        TenantBatch = 17,
        ProductTypeTimelineConfiguration = 18,
        TenantAuthenticationProvider = 19,
        TenantPortalSetup = 20,
        TenantAdvancedSsoOrganisation = 21,
        TenantLegacyDataMigration = 22,
        BackgroundProcessQueue = 23
    }

    /// <summary>
    /// Numbered 0 to 15 without gaps; Unknown (0) is what an unset field of this type would pass to
    /// HasTaskAccess.
    /// </summary>
    public enum SecurityRoleTaskPrivileges
    {
        Unknown = 0,
        PublishTenantChanges = 1,
        ActivateOrDeactivateBusinessModule = 2,
        ActivateOrDeactivateBusinessFeature = 3,
        UpgradeTenant = 4,
        ScheduleTenantUpgrade = 5,
        CancelTenantUpgrade = 6,
        LoadTenantCache = 7,
        SyncTenantUsers = 8,
        ActivateTenant = 9,
        DeactivateTenant = 10,
        SyncTenantListner = 11,
        SyncTenantMetadata = 12,
        CloneTenant = 13,
        ViewReports = 14,
        RefreshTenant = 15
    }

}
