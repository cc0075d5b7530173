/*
 * Builds SQL requests for audit partitions without running them: each method returns an
 * ExecuteSqlQueryRequest, the type that IBusinessDataManager.ExecuteSqlQuery takes.
 */
using TorroVo.Sdk.ServiceRequest;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IAuditPartitionSqlScript
    {
        ExecuteSqlQueryRequest BuildCreateTableQuery(int year, Guid systemUserId);
        ExecuteSqlQueryRequest BuildSelectAuditYearsQuery();
        ExecuteSqlQueryRequest GetClearScript(int year, int month, int daysToKeep);
        ExecuteSqlQueryRequest GetLoadAuditTables(int year, DateTime? lastSyncDateTime);
    }
}
