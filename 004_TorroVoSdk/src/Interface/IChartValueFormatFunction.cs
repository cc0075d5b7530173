/*
 * Declares turning one chart value of any type into display text.
 */
namespace TorroVo.Sdk.Interface
{
    public interface IChartValueFormatFunction
    {
        string Format(object value);
    }
}
