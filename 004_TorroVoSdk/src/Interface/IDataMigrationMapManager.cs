/*
 * Declares data migration map export and lookup. Export returns a file response for the chosen
 * maps. The Append members write into a zip archive or Word document that the caller passes in,
 * adding map descriptions and example CSV files, optionally under an inner folder. Lookups and
 * deletes work by id, business object or data form.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using DocumentFormat.OpenXml.Packaging;
using Ionic.Zip;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDataMigrationMapManager
    {
        FileExportResponse Export(List<Guid> dataMigrationMapIds);
        void AppendDataMapsDocument(ZipFile zipFile, List<DataMigrationMap> dataMaps, List<DataMigrationFieldMap> dataMapFields, string innerFolderName = "");
        void AppendDataMap(WordprocessingDocument doc, DataMigrationMap dataMap, List<DataMigrationFieldMap> mapFields, string csvFileName);

        void AppendExampleCsvFile(ZipFile zipFile, string csvFileName, List<DataMigrationFieldMap> mapFields, DataMigrationMap dataMap, string innerFolderName = null);
        List<DataMigrationMap> GetAll();
        List<DataMigrationMap> GetList(List<Guid> ids);
        DataMigrationMap Get(Guid id);
        List<DataMigrationMap> GetByBusinessObject(string businessObjectName);
        void DeleteByBusinessObject(Guid businessObjectId);
        void DeleteByDataForm(Guid dataFormId);
    }
}
