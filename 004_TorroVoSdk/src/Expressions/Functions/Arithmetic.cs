using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using System.Collections.Generic;


namespace TorroVo.Sdk.Expressions.Functions
{
    /// <summary>
    /// Provides the class used to add numeric values together
    /// </summary>
    public class Sum : IFunction
    {
        #region | IFunction Implementation |

        /// <summary>
        /// Gets the return value type of this function
        /// </summary>
        public DataType ReturnValueDataType
        {
            get { return DataType.Decimal; }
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
            // Arguments that do not resolve to a number are skipped. If none resolve, the result
            // is null.
            decimal? result = null;
            foreach (var argument in functionArguments) {
                decimal? value = argument.GetDecimalValue(arguments, functionFactory, argumentAliasMap);
                if (value.HasValue)
                    result = result.GetValueOrDefault() + value.Value;
            }

            return result;
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count < 2)
                throw new TorroVoException("Invalid number of arguments provided for sum function. Minimum 2 arguments required.");
        }

        #endregion
    }

    /// <summary>
    /// Provides the class used to subtract the second numeric value from the first
    /// </summary>
    public class Subtract : IFunction
    {
        #region | IFunction Implementation |

        /// <summary>
        /// Gets the return value type of this function
        /// </summary>
        public DataType ReturnValueDataType
        {
            get { return DataType.Decimal; }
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
            decimal? value1 = functionArguments[0].GetDecimalValue(arguments, functionFactory, argumentAliasMap);
            decimal? value2 = functionArguments[1].GetDecimalValue(arguments, functionFactory, argumentAliasMap);

            // A missing operand gives null.
            return value1 - value2;
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count != 2)
                throw new TorroVoException("Invalid number of arguments provided for subtract function. 2 arguments required.");
        }

        #endregion
    }

    /// <summary>
    /// Provides the class used to multiply two numeric values
    /// </summary>
    public class Multiply : IFunction
    {
        #region | IFunction Implementation |

        /// <summary>
        /// Gets the return value type of this function
        /// </summary>
        public DataType ReturnValueDataType
        {
            get { return DataType.Decimal; }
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
            decimal? value1 = functionArguments[0].GetDecimalValue(arguments, functionFactory, argumentAliasMap);
            decimal? value2 = functionArguments[1].GetDecimalValue(arguments, functionFactory, argumentAliasMap);

            // A missing operand gives null.
            return value1 * value2;
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count != 2)
                throw new TorroVoException("Invalid number of arguments provided for multiply function. 2 arguments required.");
        }

        #endregion
    }

    /// <summary>
    /// Provides the class used to divide the first numeric value by the second
    /// </summary>
    public class Divide : IFunction
    {
        #region | IFunction Implementation |

        /// <summary>
        /// Gets the return value type of this function
        /// </summary>
        public DataType ReturnValueDataType
        {
            get { return DataType.Decimal; }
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
            decimal? value1 = functionArguments[0].GetDecimalValue(arguments, functionFactory, argumentAliasMap);
            decimal? value2 = functionArguments[1].GetDecimalValue(arguments, functionFactory, argumentAliasMap);

            // A missing operand or a zero divisor gives null.
            if (value2 == 0)
                return null;

            return value1 / value2;
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count != 2)
                throw new TorroVoException("Invalid number of arguments provided for divide function. 2 arguments required.");
        }

        #endregion
    }

    /// <summary>
    /// Provides the class used to express the first numeric value as a percentage of the second
    /// </summary>
    public class Percentage : IFunction
    {
        #region | IFunction Implementation |

        /// <summary>
        /// Gets the return value type of this function
        /// </summary>
        public DataType ReturnValueDataType
        {
            get { return DataType.Decimal; }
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
            decimal? value = functionArguments[0].GetDecimalValue(arguments, functionFactory, argumentAliasMap);
            decimal? total = functionArguments[1].GetDecimalValue(arguments, functionFactory, argumentAliasMap);

            // percentage(25,200) gives 12.5. A missing operand or a zero total gives null.
            if (total == 0)
                return null;

            return value * 100 / total;
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count != 2)
                throw new TorroVoException("Invalid number of arguments provided for percentage function. 2 arguments required.");
        }

        #endregion
    }
}
