/*
 * Declares one conditional mapping step from map context to mapping response.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IConditionalSDEMapping
    {
        ConditionalMappingResponse Execute(SdeMapContext context);
    }
}
