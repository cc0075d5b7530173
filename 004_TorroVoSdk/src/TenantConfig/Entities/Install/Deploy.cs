/*
 * Groups a deployment manifest's lists of products, SQL scripts, data packages and script
 * versions; each list is null until assigned.
 */
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Entities.Install
{
    public class Deploy
    {
        public List<ProductFile> Products { get; set; }
        public List<SqlScriptFile> SqlScripts { get; set; }
        public List<DataPackage> DataPackages { get; set; }
        public List<SqlScriptVersion> SqlScriptVersions { get; set; }



    }
}
