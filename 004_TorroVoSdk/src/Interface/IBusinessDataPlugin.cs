using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Operations for Business Data
    /// </summary>
    public interface IBusinessDataPlugin
    {        
        /// <summary>
        /// Plugins implement this single entry point, and all input arrives through the context.
        /// </summary>
        void Execute(PluginContext context);
    }
}
