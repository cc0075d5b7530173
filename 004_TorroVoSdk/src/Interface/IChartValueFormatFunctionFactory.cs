/*
 * Declares looking up a chart value format function by its name.
 */
namespace TorroVo.Sdk.Interface
{
    public interface IChartValueFormatFunctionFactory
    {
        IChartValueFormatFunction Get(string functionName);
    }
}
