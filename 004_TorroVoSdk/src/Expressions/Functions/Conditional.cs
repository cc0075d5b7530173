using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.Expressions.Functions
{
    /// <summary>
    /// Provides the class used to generate a text value based on the given conditional
    /// </summary>
    public class IIfText : IFunction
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
        public object Evaluate(List<FunctionArgument> functionArguments, NameValueDictionary<object> arguments, IFunctionFactory functionFactory,NameValueDictionary<string> argumentAliasMap)
        {
            bool? condition = functionArguments[0].GetBooleanValue(arguments, functionFactory, argumentAliasMap);
            string ifTrue = functionArguments[1].GetStringValue(arguments, functionFactory, argumentAliasMap);
            string ifFalse = functionArguments[2].GetStringValue(arguments, functionFactory, argumentAliasMap);

            // A condition that is null or cannot be resolved selects the false branch. Both
            // branches are always evaluated, including nested functions.
            return (condition.GetValueOrDefault() ? ifTrue : ifFalse);
        }

        
        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count != 3)
                throw new TorroVoException("Invalid number of arguments provided for iif_text function. 3 arguments required.");
        }

        #endregion
    }

    /// <summary>
    /// Provides the class used to perform 'and' operation
    /// </summary>
    public class AndOperator : IFunction
    {
        #region | IFunction Implementation |

        /// <summary>
        /// Gets the return value type of this function
        /// </summary>
        public DataType ReturnValueDataType
        {
            get { return DataType.Boolean; }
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
            // Arguments that do not resolve to a boolean are skipped rather than treated as false.
            // If none resolve, the result is true.
            bool result = true;
            foreach (var argument in functionArguments) {
                bool? value=argument.GetBooleanValue(arguments, functionFactory, argumentAliasMap);
                if(value.HasValue)
                    result = result && value.Value;
            }

            return result;
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            // Any number of operands from two upward is accepted.
            if (functionArguments.Count < 2)
                throw new TorroVoException("Invalid number of arguments provided for and function. Minimum 2 arguments required.");
        }

        #endregion
    }

    /// <summary>
    /// Provides the class to determine whether the text is not in give array
    /// </summary>
    public class TextNotInArray : IFunction
    {

        #region | IFunction Implementation |

        /// <summary>
        /// Gets the return value type of this function
        /// </summary>
        public DataType ReturnValueDataType
        {
            get { return DataType.Boolean; }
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

            string text = functionArguments[0].GetStringValue(arguments, functionFactory, argumentAliasMap);
            string array = functionArguments[1].GetStringValue(arguments, functionFactory, argumentAliasMap);
            // An empty text or an empty list counts as "not in", so the result is true.
            if (text.IsEmpty())
                return true;

            if (array.IsEmpty())
                return true;

            // The list is pipe-separated and compared exactly and case-sensitively. For example,
            // "b" against "a|b|c" gives false.
            string[] arr = array.Split('|');
            return !arr.Contains(text);
        }

        #endregion


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count != 2)
                throw new TorroVoException("Invalid number of arguments provided for text_notin_array function. 2 arguments required.");
        }


    }

}
