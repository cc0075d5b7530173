/*
 * Returns the IFunction registered under a given name.
 */
namespace TorroVo.Sdk.Expressions
{
    public interface IFunctionFactory
    {
        IFunction Get(string name);
    }
}
