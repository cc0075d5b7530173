using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Charts;
using LorvoVia.Foundation.Logging;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Splits charts into system-owned ones and user-owned ones.
    /// </summary>
    public interface IChartManager
    {
        /// <summary>
        /// Standard Chart Manager
        ///   -> Used only by system
        /// </summary>
        ISystemChartManager SystemChartManager { get; }

        /// <summary>
        /// User Chart Manager
        /// </summary>
        IUserChartManager UserChartManager { get; }
    }
}
