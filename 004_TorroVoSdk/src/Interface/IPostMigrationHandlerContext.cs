/*
 * Extends IPluginContext with a settable string Result for post-migration handlers.
 */
using System.Runtime.CompilerServices;

namespace TorroVo.Sdk.Interface
{
    public interface IPostMigrationHandlerContext : IPluginContext
    {
        string Result { get; set; }
    }
}
