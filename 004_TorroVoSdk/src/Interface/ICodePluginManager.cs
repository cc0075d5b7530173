/*
 * Declares running a code handler request and returning its response.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Interface
{
    public interface ICodePluginManager
    {
        CodeHandlerResponse Execute(CodeHandlerRequest request);
    }
}
