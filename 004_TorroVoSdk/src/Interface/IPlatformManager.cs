using TorroVo.Sdk.Database;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.TenantConfig.Entities;
using TorroVo.Sdk.TenantConfig.Interface;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Provides access to the platform's operations, including system and data-driven.
    /// </summary>
    public interface IPlatformManager : IDisposable
    {
        /// <summary>
        /// Gets an instance of a user setting.
        /// </summary>
        IUserSetting UserSetting { get; }

        /// <summary>
        /// Gets an instance of a user context.
        /// </summary>
        IUserContext Configuration { get; }

        /// <summary>
        /// Returns the current Application in context.
        /// </summary>
        Application CurrentApplication { get; }

        /// <summary>
        /// Gets an instance of a cache manager.
        /// </summary>
        ICacheManager CacheManager { get; }

        /// <summary>
        /// The sub-managers below are exposed as read-only properties.
        /// </summary>
        IAuditManager AuditManager { get; }

        IApplicationManager ApplicationManager { get; }

        IApplicationMetadataManager ApplicationMetadataManager { get; }

        IWorkflowManager WorkflowManager { get; }

        IBusinessDataManager BusinessDataManager { get; }

        IBusinessMetadataManager MetadataManager { get; }

        ISecurityManager SecurityManager { get; }

        ISecurityTokenManager SecurityTokenManager { get; }

        IFileManager FileManager { get; }

        IWorkflowEditorManager WorkflowEditorManager { get; }

        IAssessmentManager AssessmentManager { get; }

        IFormsMetadataManager FormsMetadataManager { get; }

        IPrintManager PrintManager { get; }

        IPortalManager PortalManager { get; }

        IPortalUserContext PortalUserContext { get; }

        IUserDataFormManager UserDataFormManager { get; }

        IExternalApplicationDataAccessManager ExternalApplicationDataAccessManager { get; }

        /// <summary>
        /// Tenant-wide settings, apart from the per-user settings above.
        /// </summary>
        ITenantConfigManager TenantConfigManager { get; }

        IDataPackageManager DataPackageManager { get; }

        IDataMigrationPackageManager DataMigrationPackageManager { get; }

        /// <summary>
        /// Gets or sets a value indicating if the platform is in import mode.
        /// </summary>
        bool ImportMode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the platform is in upgrade mode.
        /// </summary>
        bool UpgradeMode { get; set; }

        /// <summary>
        /// Exposes the hosting mode read-only; callers cannot switch it.
        /// </summary>
        bool IsAWSMode { get; }

        string TenantUrl { get; }

        string TenantDisplayName { get; }

        /// <summary>
        /// Gets the current client security token.
        /// </summary>
        ISecurityToken SecurityToken { get; }

        ICachedItemManager CachedItemManager { get; }

        IDatabaseReportManager DatabaseReportManager { get; }

        /// <summary>
        /// The shared database context for this manager.
        /// </summary>
        DatabaseContext DbContext { get; }

        /// <summary>
        /// True while a transaction begun by BeginTransaction is open.
        /// </summary>
        bool InTransaction { get; }

        /// <summary>
        /// Pair with CommitCacheTransaction or RollbackCacheTransaction so the transaction is
        /// closed.
        /// </summary>
        void BeginTransaction();

        void CommitCacheTransaction();

        void RollbackCacheTransaction();

        /// <summary>
        /// Returns a context apart from DbContext, unlike the shared property.
        /// </summary>
        DatabaseContext GetNewDatabaseContext();

        bool IsAuroraMySql { get; }

        /// <summary>
        /// A null userId is allowed; it is the default.
        /// </summary>
        void SetSystemUser(Guid? userId = null);

        /// <summary>
        /// The name marks this query as not secured; T needs a parameterless constructor so rows
        /// can be built.
        /// </summary>
        List<T> ExecuteNonSecureQuery<T>(DataQuery dataQuery) where T : IBusinessData, new();

        ServiceResponse.BusinessDataCollectionResponse ExecutePaginatedNonSecureQuery(DataQuery dataQuery);

        AwsS3Config GetAwsS3Config();

        /// <summary>
        /// Each data import manager is tied to one process id.
        /// </summary>
        IDataImportManager GetDataImportManager(Guid processId);

        TenantRecord GetTenant();
    }
}
