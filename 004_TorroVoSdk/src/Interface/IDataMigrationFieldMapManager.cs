/*
 * Declares field map queries by one or many parent map ids, an import-oriented query, and deletion
 * by target field.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataMigrationFieldMapManager
    {
        void DeleteByTargetField(Guid businessObjectFieldId);
        List<DataMigrationFieldMap> GetByParent(Guid dataMapId);
        List<DataMigrationFieldMap> GetByParent(List<Guid> dataMapIds);
        List<DataMigrationFieldMap> GetForDataImport(Guid dataMapId);
    }
}
