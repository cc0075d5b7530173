/*
 * Gets or creates a business-data instance for a product component type.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IMetadataComponentFactory
    {
        BusinessData GetOrCreateInstance(ProductComponentType componentType);
    }
}
