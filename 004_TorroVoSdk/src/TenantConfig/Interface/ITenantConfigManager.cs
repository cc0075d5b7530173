/*
 * Single access point for the tenant configuration layer. It exposes the database context, the
 * user context and the config managers as properties: queues, users, audit, security, tenants,
 * caches, install processes, AWS resources, files, secrets, product data, portal and SSO setup.
 * Most properties are read-only; only PlatformManager and TenantId have setters.
 * GetTenantDbContext returns a DatabaseContext for a given tenant record, apart from the DbContext
 * property. Dispose is declared directly rather than through IDisposable, so a using statement
 * will not accept a variable of this interface type.
 */
using TorroVo.Sdk.Database;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.TenantConfig.Entities;
using System;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface ITenantConfigManager 
    {
        IUserSetting UserSetting { get; }
        DatabaseContext DbContext { get; }
        IScheduleJobQueueManager ScheduleJobQueueManager { get; }
        IDataImportQueueManager DataImportQueueManager { get; }
        IConfigUserManager ConfigUserManager { get; }
        IConfigAuditManager AuditManager { get; }
        IConfigUserSecurityManager UserSecurityManager { get; }
        IConfigOptionSetManager OptionSetManager { get; }
        ICustomerManager CustomerManager { get; }
        IConfigUserContext ConfigUserContext { get; }
        ITenantManager TenantManager { get; }
        IAdminAppCacheManager AdminAppCacheManager { get; }
        /// <summary>
        /// Settable, so the platform manager can be assigned after the object is created.
        /// </summary>
        IPlatformManager PlatformManager { get; set; }
        IInstallProcessManager InstallProcessManager { get; }
        ISecurityRoleManager SecurityRoleManager { get; }
        IApplicationSettingManager ApplicationSettingManager { get; }
        ICacheManager CacheManager { get; }
        IAwsListenerRuleManager AwsListenerRuleManager { get; }
        IAwsRoute53Manager AwsRoute53Manager { get;}
        IAwsLoadBalanceManager AwsLoadBalanceManager {get;}
        IAwsListenerManager AwsListenerManager { get; }
        IAwsTargetGroupManager AwsTargetGroupManager { get; }
        IAwsTagManager AwsTagManager { get; }
        IAwsEC2Manager AwsEC2Manager { get; }
        ITenantConfigFileManager FileManager { get; }
        ISecretsManager SecretsManager { get; }
        IProductBusinessModuleManager ProductBusinessModuleManager { get; }
        IProductTypeDataPackageManager ProductTypeDataPackageManager { get; }
        ITenantBatchManager TenantBatchManager { get; }
        IProductTypeTimelineConfigurationManager ProductTypeTimelineConfigurationManager { get; }
        /// <summary>
        /// A nullable Guid with a setter; callers must check HasValue before using it.
        /// </summary>
        Guid? TenantId { get; set; }
        IArtifacts InstallArtifacts { get; }
        void SetDatabaseUserInfo(DatabaseConnectionInfo dbInfo);
        DatabaseContext GetTenantDbContext(TenantRecord tenant);
        IProductTypeTranslationManager ProductTypeTranslationManager { get; }
        ITenantPortalSetupManager TenantPortalSetupManager { get; }
        ITenantAdvancedSsoOrganisationManager TenantAdvancedSsoOrganisationManager { get; }
        IBackgroundProcessQueueManager BackgroundProcessQueueManager { get; }
        void Dispose();
    }
}
