using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using System;
using System.Collections.Generic;


namespace TorroVo.Sdk.Expressions.Functions
{
    /// <summary>
    /// Provides the current datetime based on the user
    /// </summary>
    public class CurrentDateTime : IFunction
    {
        #region | Constructor |

        /// <summary>
        /// Initializes a new instance of the CurrentDateTime function
        /// </summary>
        /// <param name="userSetting"></param>
        public CurrentDateTime(IUserSetting userSetting)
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
            get { return DataType.DateTime; }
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
            // Returns the user's local current time, which is the same clock InPast compares
            // against.
            return _userSetting.GetCurrentDateTime();
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            
        }

        
        #endregion

        #region | Fields |
        private readonly IUserSetting _userSetting;
        #endregion
    }
}
