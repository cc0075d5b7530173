/*
 * Maps a ProductComponentType to a MetadataBase instance, reusing an existing one or creating it.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IProductComponentFactory
    {
        MetadataBase GetOrCreateInstance(ProductComponentType componentType);
    }
}
