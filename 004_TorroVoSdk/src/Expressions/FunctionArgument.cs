/*
 * Resolves one argument of an expression function into a typed value: text, decimal, date-time,
 * boolean or time span. Each getter tries three sources in order. First comes a nested Function,
 * evaluated through the shared IFunctionFactory with the same arguments and alias map, so nesting
 * recurses to any depth. Next is NameOrValue read as a literal, and last is NameOrValue as the
 * name of an entry in the arguments dictionary, found directly or through the alias map. The
 * private ByDataType helpers turn a raw object into the requested type and give null when its
 * reported DataType does not match.
 */
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.Interface;
using Newtonsoft.Json;
using System;


namespace TorroVo.Sdk.Expressions
{
    /// <summary>
    /// Represents an item that can be passed into a function for processing
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class FunctionArgument
    {
        #region | Public Properties |

        /// <summary>
        /// Gets or sets a function to execute
        /// </summary>
        [JsonProperty("function")]
        public Function Function { get; set; }

        /// <summary>
        /// Gets or sets the name or value of the argument.
        /// </summary>
        /// <remarks>
        /// If set to a name, the name is expected to reference an argument, otherwise it is interpreted as a value
        /// </remarks>
        [JsonProperty("name_value")]
        public string NameOrValue { get; set; }
        
        #endregion

        #region | Functions |

        /// <summary>
        /// Gets a string value from either a function or the value
        /// </summary>
        /// <param name="arguments"></param>
        /// <param name="functionFactory"></param>
        /// <param name="argumentAliasMap"></param>
        /// <returns></returns>
        public string GetStringValue(NameValueDictionary<object> arguments, IFunctionFactory functionFactory, NameValueDictionary<string> argumentAliasMap)
        {
            // A nested function takes precedence and NameOrValue is then ignored. A null function
            // result becomes an empty string here, whereas a null value found in arguments below
            // comes back as null.
            if (Function != null) {
                IFunction function = functionFactory.Get(Function.Name);
                object result = function.Evaluate(Function.Arguments, arguments, functionFactory, argumentAliasMap);

                return (result != null ? result.ToString() : string.Empty);
            }

            // Numeric text is returned as a literal before any lookup, so an argument whose name
            // is numeric is never read from the dictionary.
            if (NameOrValue.IsDecimal())
                return NameOrValue;

            if (NameOrValue.IsNumeric())
                return NameOrValue;

            object value;
            if (TryGetValue(arguments, argumentAliasMap, out value))
                return (value != null ? value.ToString() : null);

            // Text that is neither a number nor a known argument name comes back unchanged, so a
            // misspelt argument name reads as literal text instead of failing.
            return NameOrValue;
        }

        /// <summary>
        /// Gets a decimal value
        /// </summary>
        /// <param name="arguments"></param>
        /// <param name="functionFactory"></param>
        /// <param name="argumentAliasMap"></param>
        /// <returns></returns>
        public decimal? GetDecimalValue(NameValueDictionary<object> arguments, IFunctionFactory functionFactory, NameValueDictionary<string> argumentAliasMap)
        {
            if (Function != null) {
                IFunction function = functionFactory.Get(Function.Name);
                object result = function.Evaluate(Function.Arguments, arguments, functionFactory, argumentAliasMap);

                return GetDecimalValueByDataType(result);
            }

            // The decimal test runs before the integer test, and the ToInt result widens
            // implicitly to decimal.
            if (NameOrValue.IsDecimal())
                return NameOrValue.ToDecimal();

            if (NameOrValue.IsNumeric())
                return NameOrValue.ToInt();

            object value;
            if (TryGetValue(arguments, argumentAliasMap, out value))
                return GetDecimalValueByDataType(value);

            // Unlike GetStringValue, plain text that names no argument gives null here, so numeric
            // callers see it as missing.
            return null;
        }

        /// <summary>
        /// Gets a datetime value
        /// </summary>
        /// <param name="arguments"></param>
        /// <param name="functionFactory"></param>
        /// <param name="userSetting"></param>
        /// <param name="argumentAliasMap"></param>
        /// <returns></returns>
        public DateTime? GetDateTimeValue(NameValueDictionary<object> arguments, IFunctionFactory functionFactory, IUserSetting userSetting,NameValueDictionary<string> argumentAliasMap)
        {
            // A function result is returned without any time-zone conversion; only values read
            // from the arguments dictionary below are shifted.
            if (Function != null) {
                IFunction function = functionFactory.Get(Function.Name);
                object result = function.Evaluate(Function.Arguments, arguments, functionFactory, argumentAliasMap);

                return GetDateValueByDataType(result);
            }

            // Literal text is parsed with the user's current culture and returned as is, with no
            // time-zone conversion.
            DateTime? value = NameOrValue.ToDate(userSetting.CurrentCulture);
            if (value.HasValue)
                return value.Value;

            object funargument;
            // Values taken from the arguments dictionary are treated as UTC and converted to the
            // user's time. A value that is not Date or DateTime reaches ConvertTimeFromUtc as
            // null.
            if (TryGetValue(arguments, argumentAliasMap, out funargument)) 
                return userSetting.ConvertTimeFromUtc(GetDateValueByDataType(funargument), true);
            
            return null;
        }

        /// <summary>
        /// Gets a boolean value
        /// </summary>
        /// <param name="arguments"></param>
        /// <param name="functionFactory"></param>
        /// <param name="argumentAliasMap"></param>
        /// <returns></returns>
        public bool? GetBooleanValue(NameValueDictionary<object> arguments, IFunctionFactory functionFactory,NameValueDictionary<string> argumentAliasMap)
        {
            if (Function != null) {
                IFunction function = functionFactory.Get(Function.Name);
                object result = function.Evaluate(Function.Arguments, arguments, functionFactory, argumentAliasMap);

                return GetBooleanValueByDataType(result);
            }

            // A literal that ToNullableBool recognizes is returned before any argument with the
            // same name is consulted.
            bool? value = NameOrValue.ToNullableBool();
            if (value.HasValue)
                return value.Value;

            object booleanvalue;
            if (TryGetValue(arguments, argumentAliasMap, out booleanvalue))
                return GetBooleanValueByDataType(booleanvalue);

            return null;
        }

        /// <summary>
        /// Gets a time value
        /// </summary>
        /// <param name="arguments"></param>
        /// <param name="functionFactory"></param>
        /// <param name="argumentAliasMap"></param>
        /// <returns></returns>
        public TimeSpan? GetTimeValue(NameValueDictionary<object> arguments, IFunctionFactory functionFactory, NameValueDictionary<string> argumentAliasMap)
        {
            if (Function != null) {
                IFunction function = functionFactory.Get(Function.Name);
                object result = function.Evaluate(Function.Arguments, arguments, functionFactory, argumentAliasMap);

                return GetTimeValueByDataType(result);
            }

            // A literal that parses as a time span is returned before any argument with the same
            // name is consulted.
            TimeSpan? value = NameOrValue.ToTimeSpan();
            if (value.HasValue)
                return value.Value;

            object timevalue;
            if (TryGetValue(arguments, argumentAliasMap, out timevalue))
                return GetTimeValueByDataType(timevalue);

            return null;
        }

        /// <summary>
        /// Returns the boxed DateTime only when TypeHelper reports Date or DateTime, and null for
        /// every other reported type.
        /// </summary>
        private DateTime? GetDateValueByDataType(object value)
        {
            switch (TypeHelper.GetType(value)) {
                case DataType.Date:
                case DataType.DateTime:
                    return (DateTime)value;
                default:
                    return null;
            }
        }

        private bool? GetBooleanValueByDataType(object value)
        {
            switch (TypeHelper.GetType(value)) {
                case DataType.Boolean:
                    return (bool)value;
                default:
                    return null;
            }
        }

        private TimeSpan? GetTimeValueByDataType(object value)
        {
            switch (TypeHelper.GetType(value)) {
                case DataType.Time:
                    return (TimeSpan)value;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Example: a boxed long 5 is reported as Long and gives 5m, while a value reported as Text
        /// gives null even if it holds digits.
        /// </summary>
        private decimal? GetDecimalValueByDataType(object value)
        {
            switch (TypeHelper.GetType(value)) {
                case DataType.Decimal:
                case DataType.Money:
                    // TypeHelper reports double as Decimal too, so the value is converted, not unboxed.
                    return Convert.ToDecimal(value);
                // These casts unbox, so the boxed object must be exactly an int or a long
                // respectively.
                case DataType.Integer:
                    return (decimal)((int)value);
                case DataType.Long:
                    return (decimal)((long)value);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Looks NameOrValue up directly first, so a real argument of that name beats an alias.
        /// Only if that lookup fails is the alias map consulted, and the aliased name must itself
        /// be present in arguments. Example: "qty" is absent, the alias map holds qty → quantity
        /// and arguments holds quantity = 3, so value is 3 and the result is true.
        /// </summary>
        private bool TryGetValue(NameValueDictionary<object> arguments, NameValueDictionary<string> argumentAliasMap, out object value)
        {
            if (arguments.TryGetValue(NameOrValue, out value))
                return true;

            string alias;
            if (argumentAliasMap.TryGetValue(NameOrValue, out alias)) {

                if (arguments.TryGetValue(alias, out value))
                    return true;
            }

            return false;
        }
        #endregion
    }
}
