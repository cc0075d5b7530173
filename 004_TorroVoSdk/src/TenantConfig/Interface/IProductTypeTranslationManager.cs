/*
 * Returns the list of translations for a product type id.
 */
using TorroVo.Sdk.TenantConfig.Entities;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IProductTypeTranslationManager
    {
        List<ProductTypeTranslation> Get(int productTypeId);
    }
}
