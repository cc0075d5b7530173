/*
 * Resolves a metadata manager for a product component type, either by a plain get or by
 * get-or-create.
 */
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.Interface
{
    public interface IMetadataManagerFactory
    {
        IMetadataManager GetManager(ProductComponentType componentType);

        IMetadataManager GetOrCreateInstance(ProductComponentType componentType);
    }
}
