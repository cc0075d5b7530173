/*
 * Maps expression function names to IFunction implementations and hands out one instance per name
 * for the factory's lifetime. The constructor only registers creator delegates. An instance is
 * built on the first Get for its name and then cached, so later calls share it, including nested
 * ones made through FunctionArgument.
 */
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Expressions.Functions;
using TorroVo.Sdk.Interface;
using System;


namespace TorroVo.Sdk.Expressions
{
    /// <summary>
    /// Provides the class responsible for providing instances of available functions
    /// </summary>
    public class FunctionFactory : IFunctionFactory
    {
        #region | Constructor |

        /// <summary>
        /// Initializes a new instance of FunctionFactory
        /// </summary>
        /// <param name="userSetting"></param>
        public FunctionFactory(IUserSetting userSetting)
        {
            _map = new NameValueDictionary<Func<IFunction>>();
            _instanceMap = new NameValueDictionary<IFunction>();

            // Each key is the name that Function.Name must match. The userSetting passed in is
            // captured by the date_diff, current_datetime and in_past creators and reaches those
            // functions when they are first built.
            _map.Add("sum", () => new Sum());
            _map.Add("subtract", () => new Subtract());
            _map.Add("multiply", () => new Multiply());
            _map.Add("divide", () => new Divide());
            _map.Add("to_numeric", () => new ToNumeric());
            _map.Add("percentage", () => new Percentage());
            _map.Add("concat", () => new Concatinate());
            _map.Add("date_diff", () => new DateDiff(userSetting));
            _map.Add("time_diff", () => new TimeDiff());
            _map.Add("format_minutes", () => new FormatMinutes());
            _map.Add("current_datetime", () => new CurrentDateTime(userSetting));
            _map.Add("is_greater", () => new IsGreater());
            _map.Add("is_equal", () => new IsEqual());
            _map.Add("is_equal_text", () => new IsEqualText());
            _map.Add("iif_text", () => new IIfText());
            _map.Add("in_past", () => new InPast(userSetting));
            _map.Add("text_notin_array", ()=>new TextNotInArray());
            _map.Add("and", () => new AndOperator());
        }

        #endregion

        #region | IFunctionFactory Implementation |

        /// <summary>
        /// Gets an instance of a function
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IFunction Get(string name)
        {
            // The cache is checked first, so a registered creator runs at most once per name.
            // Because instances are shared, a function must not keep per-call state.
            if (_instanceMap.ContainsKey(name))
                return _instanceMap[name];

            if (_map.ContainsKey(name)) {
                IFunction function = _map[name]();
                _instanceMap.Add(name, function);

                return function;
            }

            // An unknown name gives null rather than an exception.
            return null;
        }

        #endregion

        #region | Fields |

        /// <summary>
        /// _map holds the creators registered in the constructor, and _instanceMap caches the
        /// instance each creator produced.
        /// </summary>
        private readonly NameValueDictionary<Func<IFunction>> _map;
        private readonly NameValueDictionary<IFunction> _instanceMap;
        #endregion
    }
}
