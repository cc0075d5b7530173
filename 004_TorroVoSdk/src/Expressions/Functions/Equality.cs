using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;


namespace TorroVo.Sdk.Expressions.Functions
{
    /// <summary>
    /// Provides the class used to determine whether the text is equal to the another text
    /// </summary>
    public class IsEqualText : IFunction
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
        public object Evaluate(List<FunctionArgument> functionArguments, NameValueDictionary<object> arguments, IFunctionFactory functionFactory,NameValueDictionary<string> argumentAliasMap)
        {
            string argument1 = functionArguments[0].GetStringValue(arguments, functionFactory, argumentAliasMap);
            string argument2 = functionArguments[1].GetStringValue(arguments, functionFactory, argumentAliasMap);

            // This is an ordinal, case-sensitive comparison. Two unresolved values that are both
            // null compare as equal.
            return argument1 == argument2;
        }

        
        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count < 2 || functionArguments.Count>2)
                throw new TorroVoException("Invalid number of arguments provided for is_equal_text function. 2 arguments required.");
        }

        #endregion
    }

    /// <summary>
    /// Provides the class to determine whether the given numeric value is equal to another numeric value
    /// </summary>
    public class IsEqual : IFunction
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
            bool result = false;
            decimal? value1 = functionArguments[0].GetDecimalValue(arguments, functionFactory, argumentAliasMap);
            decimal? value2 = functionArguments[1].GetDecimalValue(arguments, functionFactory, argumentAliasMap);

            // Missing operands give false. This means is_equal(null, null) is false, unlike
            // is_equal_text.
            if (value1.HasValue && value2.HasValue)
                result = value1 == value2;

            return result;
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count < 2 || functionArguments.Count > 2)
                throw new TorroVoException("Invalid number of arguments provided for is_equal function. 2 arguments required.");
        }

        #endregion
    }

    /// <summary>
    /// Provides the class to determine whether the numeric value is greater than another numeric value
    /// </summary>
    public class IsGreater : IFunction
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
            bool result = false;
            decimal? value1 = functionArguments[0].GetDecimalValue(arguments, functionFactory, argumentAliasMap);
            decimal? value2 = functionArguments[1].GetDecimalValue(arguments, functionFactory, argumentAliasMap);

            // Missing operands give false rather than null.
            if (value1.HasValue && value2.HasValue)
                result = value1 > value2;

            return result;
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count < 2 || functionArguments.Count > 2)
                throw new TorroVoException("Invalid number of arguments provided for is_greater function. 2 arguments required.");
        }

        #endregion
    }

}
