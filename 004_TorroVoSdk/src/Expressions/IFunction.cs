/*
 * One function in an expression: Validate checks its argument list, and Evaluate computes a value
 * from the arguments, receiving the function factory and alias map alongside them.
 */
using System.Collections.Generic;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.SystemEntities;

namespace TorroVo.Sdk.Expressions
{
    public interface IFunction
    {
        object Evaluate(List<FunctionArgument> functionArguments, NameValueDictionary<object> arguments, IFunctionFactory functionFactory, NameValueDictionary<string> argumentAliasMap);

        void Validate(List<FunctionArgument> functionArguments);

        DataType ReturnValueDataType { get; }
    }
}
