/*
 * Returns the chart object that handles a given chart type.
 */
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.Interface
{
    public interface IChartFactory
    {
        IChart Get(ChartType chartType);
    }
}
