/*
 * Groups the import and export managers with package code lookup by group, configuration lookup by
 * code, and package file upload.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDataPackageManager
    {
        IDataPackageImportManager ImportManager { get; }
        IDataPackageExportManager ExportManager { get; }
        List<string> RetrieveDataPackageCodes(string packageGroup);
        DataPackageConfiguration RetrieveDataPackageConfiguration(string packageCode);
        UploadFileResponse UploadDataPackageFile(PackageFile file);
    }
}
