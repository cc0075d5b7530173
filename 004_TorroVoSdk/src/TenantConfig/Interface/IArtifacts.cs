/*
 * Install artifacts: folder paths for release databases, migration configs, data maps, SQL
 * scripts, solutions and data packages, plus the upgrade config and a file reader.
 * GetTenantDatabaseBackDirectory gives a path per tenant id. FileExists lets callers test a path
 * before reading it through FileReader.
 */
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.TenantConfig.Entities.Install;
using System;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IArtifacts
    {
        string ArtifactsFolder { get; }
        string ReleaseDatabaseFolder { get; }
        string DataMigrationLoadConfigFolder { get; }
        string DataMapsPackageFolder { get; }
        string SqlScriptsFolder { get; }
        string SolutionFolder { get; }
        string DataPackageFolder { get; }
        UpgradeConfig UpgradeConfig { get; }
        string TenantFilePath { get; }
        IFileReader FileReader { get; }
        string GetTenantDatabaseBackDirectory(Guid tenantId);
        bool FileExists(string filePath);
    }
}
