using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.Interface
{
    public interface IDataMigrationPackageManager
    {
        /// <summary>
        /// Export all data migraition package for a specific product type
        /// </summary>
        /// <param name="productTypeId"></param>
        /// <returns></returns>
        FileExportResponse ExportByProductType(int productTypeId);

        /// <summary>
        /// Exports only the listed packages.
        /// </summary>
        FileExportResponse Export(List<Guid> dataMigrationPackageIds);
        List<DataMigrationPackage> GetAll();

        /// <summary>
        /// To get/download config/master file that will be used for data migration loading
        /// </summary>
        /// <param name="productTypeId"></param>
        /// <returns>Returns the download URL for the processed file from s3 bucket</returns>
        string DownloadDataMigrationLoadConfig(int productTypeId);
    }
}
