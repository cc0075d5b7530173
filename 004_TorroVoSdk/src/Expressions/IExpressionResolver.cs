/*
 * Parses expression text into a Function, evaluates it against named argument values (optionally
 * with an alias map), and reports its return DataType and the matching BusinessObjectFieldType.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.Expressions
{
    public interface IExpressionResolver
    {
        Function ParseExpression(string expression);
        object Evaluate(Function function, NameValueDictionary<object> arguments);
        object Evaluate(Function function, NameValueDictionary<object> arguments, NameValueDictionary<string> argumentAliasMap);
        DataType GetFunctionReturnDataType(Function function);
        BusinessObjectFieldType GetFieldType(DataType dataType);
    }
}
