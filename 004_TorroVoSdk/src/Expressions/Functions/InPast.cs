using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using System;
using System.Collections.Generic;


namespace TorroVo.Sdk.Expressions.Functions
{
    /// <summary>
    /// Provides a function to determine if the date argument is in the past based on the logged-in user
    /// </summary>
    public class InPast : IFunction
    {
        #region | Constructor |

        /// <summary>
        /// Initializes a new instance of the InPast function
        /// </summary>
        /// <param name="userSetting"></param>
        public InPast(IUserSetting userSetting)
        {
            _userSetting = userSetting;
        }
        #endregion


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
            // A date that cannot be resolved counts as not in the past, rather than causing an
            // error.
            bool result = false;
            DateTime? value = functionArguments[0].GetDateTimeValue(arguments, functionFactory, _userSetting, argumentAliasMap);
            if (value.HasValue) {
                // Both sides are in the user's local time, because argument dates are converted
                // from UTC by GetDateTimeValue.
                result = value.Value < _userSetting.GetCurrentDateTime();
            }

            return result;
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            // Exactly one argument, the date to test, is required.
            if (functionArguments.Count != 1)
                throw new TorroVoException("Invalid number of arguments provided for in_past function. 1 argument required.");
        }

        #endregion

        #region | Fields |
        private readonly IUserSetting _userSetting;
        #endregion
    }
}
