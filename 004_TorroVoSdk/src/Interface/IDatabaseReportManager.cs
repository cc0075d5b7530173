/*
 * Declares reports on database disc usage, both overall and per table or top tables, and index
 * usage statistics.
 */
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;
namespace TorroVo.Sdk.Interface
{
    public interface IDatabaseReportManager
    {
        DatabaseDiscUsage GetDatabaseDiscUsage();
        List<TableDiscUsage> GetDiscUsageByTable();
        List<TableDiscUsage> GetDiscUsageByTopTable();
        List<IndexUsage> GetIndexUsageStatistics();
    }
}
