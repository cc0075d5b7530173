/*
 * Declares package export with a settable process id and text log, plus export of business data by
 * ids and of templates by ids under a package configuration.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Text;

namespace TorroVo.Sdk.Interface
{
    public interface IDataPackageExportManager
    {
        Guid ProcessId { get; set; }
        StringBuilder Log { get; set; }

        void Export(ExportPackageRequest request);
        DataPackage ExportBusinessDataObjectByIds(DataPackageConfiguration packageConfig, List<Guid> ids);
        List<PackageFile> ExportTemplates(DataPackageConfiguration packageConfig, List<Guid> ids);
    }
}
