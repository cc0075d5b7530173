/*
 * Declares exporting a configuration package and adding its missing items by process and package
 * id, and importing one from a request that returns a status.
 */
using System;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.Interface
{
    public interface IConfigurationPackageManager
    {
        void Export(Guid processId, Guid packageId);
        ExportImportProcessStatus Import(ImportPackageRequest request);
        void AddMissingItems(Guid processId, Guid packageId);
    }
}
