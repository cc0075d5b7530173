/*
 * Lists legacy data migration records that are pending or running, and reports progress through an
 * update request.
 */
using TorroVo.Sdk.TenantConfig.Entities;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface ITenantLegacyDataMigrationManager
    {
        List<LegacyDataMigrationRecord> GetPendingOrRunningRecords();

        void SetProgress(LegacyDataMigrationUpdateProgressRequest request);
    }
}
