/*
 * Declares package item queries for all items, active items, items valid for export and items by
 * parent. A filtered query combines package ids with the active-only and export-valid flags.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataMigrationPackageItemManager
    {
        List<DataMigrationPackageItem> GetAll();
        List<DataMigrationPackageItem> GetFilteredRecords(List<Guid> packageIds, bool activeOnly, bool validForExportOnly);
        List<DataMigrationPackageItem> GetActiveRecords();
        List<DataMigrationPackageItem> GetValidForExport();
        List<DataMigrationPackageItem> GetByParentId(Guid parentId);
    }
}
