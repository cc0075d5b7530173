/*
 * Builds queries for offline data: a non-filtered read that uses a record filter and an optional
 * last sync date, a read built from query XML, and per-table delete queries for an app user, which
 * can be limited to given record ids.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IOfflineDataQueryHelper
    {
        DataQuery GetNonFilteredQuery(OfflineRecordFilter recordType, BusinessObject bo, bool impersonate, Guid appUserId, DateTime? lastSyncDate);

        DataQuery GetFilterQuery(string queryXml, BusinessObject bo, bool impersonate, Guid appUserId, Guid systemUserId);

        DataQuery GetNonFilteredDeleteQuery(string tableName, Guid appUserId);

        DataQuery GetFilteredDeleteQuery(string tableName, Guid appUserId, IEnumerable<Guid> recordIds);

    }
}
