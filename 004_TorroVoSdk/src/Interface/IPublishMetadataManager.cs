/*
 * Holds a single parameterless Publish call, reached through
 * IProductManager.PublishMetadataManager.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IPublishMetadataManager
    {
        void Publish();
    }
}
