/*
 * Declares a code handler that takes a context and JSON text and returns a string.
 */
namespace TorroVo.Sdk.Interface
{
    public interface ICodeHandler
    {
        string Execute(ICodeHandlerContext context, string jsonData);
    }
}
