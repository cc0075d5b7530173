/*
 * Resolves a field query from a CMS field plugin context into an entity data collection.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentFieldQueryHandler
    {
        EntityDataCollection ResolveQuery(ICmsFieldPluginContext context);
    }
}
