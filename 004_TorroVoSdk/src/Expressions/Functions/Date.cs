using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using System;
using System.Collections.Generic;


namespace TorroVo.Sdk.Expressions.Functions
{
    /// <summary>
    /// Provides functionality to obtain difference between two times
    /// </summary>
    public class TimeDiff : IFunction
    {
        #region | IFunction Implementation |


        /// <summary>
        /// Gets the return value type of this function
        /// </summary>
        public DataType ReturnValueDataType
        {
            get { return DataType.Integer; }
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
            int? result = null;
            // The interval is always read as a literal and is never resolved through arguments or
            // functions.
            string interval = functionArguments[0].NameOrValue;
            TimeSpan? value1 = functionArguments[1].GetTimeValue(arguments, functionFactory, argumentAliasMap);
            TimeSpan? value2 = functionArguments[2].GetTimeValue(arguments, functionFactory, argumentAliasMap);

            DateInterval dateInterval;

            if (value1.HasValue && value2.HasValue
                && Enum.TryParse(interval, true, out dateInterval))
            {
                // Both times are anchored to the same UTC date, so a time that wraps past midnight
                // gives a negative difference, e.g. 23:00 to 01:00 in hours gives -22.
                result = (int)DateHelper.DateDiff(dateInterval, DateTime.UtcNow.Date.Add(value1.Value), DateTime.UtcNow.Date.Add(value2.Value));
            }

            // Returns null when either time or the interval cannot be resolved.
            return result;
        }

        
        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count != 3)
                throw new TorroVoException("Invalid number of arguments provided for time_diff function. 3 arguments required.");

            DateInterval interval;
            // Only hour, minute and second make sense for time-of-day values, so date-level
            // intervals are rejected here.
            if (!Enum.TryParse(functionArguments[0].NameOrValue, true, out interval)
                || (interval != DateInterval.Hour
                && interval != DateInterval.Minute
                && interval != DateInterval.Second))
                throw new TorroVoException("Invalid interval argument provided for time_diff function. Valid values are hour, minute, second.");
        }

        #endregion
    }


    /// <summary>
    /// Provides the function used to format a number of minutes as text.
    /// </summary>
    public class FormatMinutes : IFunction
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
            string result = null;

            decimal? value = functionArguments[0].GetDecimalValue(arguments, functionFactory, argumentAliasMap);
            

            if (value.HasValue)
                result = DateHelper.FormatMinutes((int)value.Value,"d","h","m");

            return result;
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count != 1)
                throw new TorroVoException("Invalid number of arguments provided for format_minutes. 1 argument required.");
        }

        #endregion
    }

    /// <summary>
    /// Provides the function used to convert a value to an integer.
    /// </summary>
    public class ToNumeric : IFunction
    {
        #region | IFunction Implementation |

        /// <summary>
        /// Gets the return value type of this function
        /// </summary>
        public DataType ReturnValueDataType
        {
            get { return DataType.Integer; }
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
            int? result = null;

            decimal? value = functionArguments[0].GetDecimalValue(arguments, functionFactory, argumentAliasMap);

            if (value.HasValue)
                result = (int)value.Value;

            return result;
        }


        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count != 1)
                throw new TorroVoException("Invalid number of arguments provided for to_numeric. 1 argument required.");
        }

        #endregion
    }

    /// <summary>
    /// Provides functionality to obtain difference between two datetimes
    /// </summary>
    public class DateDiff : IFunction
    {
        #region | Constructor |

        /// <summary>
        /// Initializes a new instance of the DateDiff function
        /// </summary>
        /// <param name="userSetting"></param>
        public DateDiff(IUserSetting userSetting)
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
            get { return DataType.Integer; }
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
            int? result = null;
            string interval = functionArguments[0].NameOrValue;
            DateTime? value1 = functionArguments[1].GetDateTimeValue(arguments, functionFactory, _userSetting, argumentAliasMap);
            DateTime? value2 = functionArguments[2].GetDateTimeValue(arguments, functionFactory, _userSetting, argumentAliasMap);

            DateInterval dateInterval;

            if (value1.HasValue && value2.HasValue
                && Enum.TryParse(interval, true, out dateInterval)) {
                // Both dates are in the user's local time when they come from arguments, so the
                // difference is measured in the user's zone.
                result = (int)DateHelper.DateDiff(dateInterval, value1.Value, value2.Value);
            }


            return result;
        }

       
        /// <summary>
        /// Validates that the function has the correct number of arguments
        /// </summary>
        /// <param name="functionArguments"></param>
        public void Validate(List<FunctionArgument> functionArguments)
        {
            if (functionArguments.Count != 3)
                throw new TorroVoException("Invalid number of arguments provided for date_diff function. 3 arguments required.");

            DateInterval interval;
            // Any DateInterval name is accepted. The message lists the valid ones, but the check
            // itself is only that the name parses.
            if (!Enum.TryParse(functionArguments[0].NameOrValue, true, out interval))
                throw new TorroVoException("Invalid interval argument provided for date_diff function. Valid values are year, month, weekday, day, hour, minute, second.");
        }

        #endregion

        #region | Fields |
        private readonly IUserSetting _userSetting;
        #endregion
    }
}
