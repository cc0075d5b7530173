/*
 * Declares package import with a settable process id, import sequence and text log. It covers
 * creating the import log and clearing it down to a kept count, importing a whole request with a
 * status result, importing per object and per template, and a notification manager.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Logging;
using System;
using System.Text;

namespace TorroVo.Sdk.Interface
{
    public interface IDataPackageImportManager
    {
        Guid ProcessId { get; set; }
        int ImportSequence { get; set; }
        StringBuilder Log { get; set; }

        void CreateImportLog(string packageName);
        ExportImportProcessStatus Import(ImportPackageRequest request);
        void ImportBusinessDataObject(DataPackageConfiguration packageConfig, DataPackage dataPackage);
        bool ImportTemplate(PackageFile template);

        IAsyncProcessNotificationManager NotificationManager { get; }

        void ClearImportLog(int numberOfRecordsToKeep);


    }
}
