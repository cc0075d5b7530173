/*
 * Returns the data packages for a product type; productTypeId is nullable here, unlike in the
 * other product-type managers.
 */
using TorroVo.Sdk.TenantConfig.Entities;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IProductTypeDataPackageManager
    {
        IEnumerable<ProductTypeDataPackage> GetDataPackagesForProductType(int? productTypeId);
    }
}
