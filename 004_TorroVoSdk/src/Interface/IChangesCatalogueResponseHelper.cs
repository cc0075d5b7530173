/*
 * Declares the steps for building a sync changes catalogue for one table: group record ids from a
 * business-data response by sync record type, since an optional last sync date, then fill the
 * catalogue's change list, collect valid ids into a set and add deletions taken from a query.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.Interface
{
    public interface IChangesCatalogueResponseHelper
    {
        Dictionary<MobileSynchRecordType, List<Guid>> GetSelectedRecords(BusinessDataCollectionResponse bdcResponse, string tableName, DateTime? lastSynchDate);
        void PopulateChangesList(ChangesCatalogResponse changesCatalogResponse, Dictionary<MobileSynchRecordType, List<Guid>> records, string tableName);
        void AddValidRecordIds(HashSet<Guid> validrecordIds, Dictionary<MobileSynchRecordType, List<Guid>> records);
        void PopulateRecordsToDelete(ChangesCatalogResponse changesCatalogResponse, DataQuery query, string tableName);
    }
}
