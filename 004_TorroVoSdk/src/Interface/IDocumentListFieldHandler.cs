/*
 * Resolves a CMS field plugin context into a table display.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentListFieldHandler
    {
        TableDisplay Resolve(ICmsFieldPluginContext context);
    }
}
