/*
 * Gives a map rule handler business data access, the process id and target business object, and
 * error and failure reporting. It also provides the staging query and bulk marking of the failed
 * rows that match a query.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IDataMigrationMapRuleHandlerContext
    {
        IBusinessDataManager BusinessDataManager { get; }
        Guid ProcessId { get; }
        BusinessObject BusinessObject { get; }
        void SetToFailed(string message);
        void AddProcessError(string message, string field = null, int? rowIndex = null);
        DataQuery GetStagingQuery();
        void SetFailedRows(DataQuery query, string field, string message, DataImportCheckTypes importCheckType, bool importFailedRows);
    }
}
