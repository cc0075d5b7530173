using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using System.Collections.Generic;
using System.Text;


namespace TorroVo.Sdk.Expressions.Functions
{
    /// <summary>
    /// Provides the class used to join text values together
    /// </summary>
    public class Concatinate : IFunction
    {
        #region | IFunction Implementation |

        /// <summary>
        /// Gets the return value type of this function
        /// </summary>
        public DataType ReturnValueDataType
        {
            get { return DataType.Text; }
        }

        /// <summary>
        /// Evaluates this function using the provided arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        /// <param name="arguments"></param>
        /// <param name="functionFactory"></param>
        /// <param name="argumentAliasMap"></param>
        /// <returns></returns>
        public object Evaluate(List<FunctionArgument> functionArguments, NameValueDictionary<object> arguments, IFunctionFactory functionFactory, NameValueDictionary<string> argumentAliasMap)
        {
            StringBuilder result = new StringBuilder();
            foreach (var argument in functionArguments) {
                string value = argument.GetStringValue(arguments, functionFactory, argumentAliasMap);

                // A quoted literal, such as ", " in concat(a,", ",b), is added without its quotes.
                // Unresolved values add nothing.
                if (argument.Function == null && value != null && value.Length > 1 && value[0] == '"' && value[value.Length - 1] == '"')
                    value = value.Substring(1, value.Length - 2);

                result.Append(value);
            }

            return result.ToString();
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count < 2)
                throw new TorroVoException("Invalid number of arguments provided for concat function. Minimum 2 arguments required.");
        }

        #endregion
    }
}
