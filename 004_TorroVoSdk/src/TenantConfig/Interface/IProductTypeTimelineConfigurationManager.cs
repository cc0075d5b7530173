/*
 * Returns the timeline configuration for one product type, by int id.
 */
using TorroVo.Sdk.TenantConfig.Entities;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IProductTypeTimelineConfigurationManager
    {
        ProductTypeTimelineConfiguration GetForProductType(int productTypeId);
    }
}
