/*
 * Declares an import process identified by a Guid. UploadImportFile may yield a process id, Import
 * runs the process with or without a byte array, and GetProgress reports on it. Notify raises
 * string messages.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IProductImportManager
    {
        event NotifyHandler Notify;
        void PopulateMissingComponents();
        Guid? UploadImportFile(ImportProductRequest request);
        ProductImportStatus Import(Guid processId, bool upgradeMode);
        ProductImportStatus Import(Guid processId, byte[] data, bool upgradeMode);
        ImportProductNotification GetProgress(Guid processId);
        void FailPendingProcess();

        public delegate void NotifyHandler(string message);
    }
}
