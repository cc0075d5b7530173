/*
 * Turns call-style text such as Name(a, Other(b)) into a tree of Function nodes, then evaluates
 * such trees through a function factory. ParseExpression cuts off the outer name and splits the
 * argument text at top-level commas. It recurses into any argument that looks like a nested call.
 * Each level's name is then checked and its arguments validated against the factory. Evaluate and
 * GetFunctionReturnDataType look the root name up again when they run, and GetFieldType maps data
 * types onto business object field types.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Logging;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.SystemEntities;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.Expressions
{
    public class ExpressionResolver : IExpressionResolver
    {
        /// <summary>
        /// Built on first read of the FunctionFactory property and not assigned anywhere else in
        /// this class.
        /// </summary>
        private IFunctionFactory _FunctionFactory;
        private readonly IUserSetting _userSetting;

        /// <summary>
        /// Leaves the user setting null, so a factory built later through FunctionFactory receives
        /// null.
        /// </summary>
        public ExpressionResolver()
        {

        }

        public ExpressionResolver(IUserSetting userSetting)
        {
            this._userSetting = userSetting;
        }

        /// <summary>
        /// Builds one factory per resolver on first use and reuses it for parsing, evaluation and
        /// return-type lookups.
        /// </summary>
        private IFunctionFactory FunctionFactory
        {
            get
            {
                if (_FunctionFactory == null)
                {
                    _FunctionFactory = new FunctionFactory(this._userSetting);
                }
                return _FunctionFactory;
            }
        }

        public Function ParseExpression(string expression)
        {
            // The name ends at the first '(' while the argument list ends at the last ')', so
            // nested calls stay inside the argument text.
            int startIndex = expression.IndexOf('(');
            int last = expression.LastIndexOf(')');

            // Rejects text with no '(' (index -1) and an empty name ('(' at index 0). It also
            // rejects anything after the final ')', so 'Now() ' fails.
            if (startIndex < 1 || last != expression.Length - 1)
            {
                throw new TorroVoException("Unable to parse expression. Expression should have format of functioname()");
            }

            Function function = new Function();

            function.Name = expression.Substring(0, startIndex);

            // Example: 'Concat(a,Upper(b))' gives name 'Concat' and argument text 'a,Upper(b)';
            // 'Now()' gives empty text and so no arguments.
            string argumentsText = expression.Substring(startIndex + 1, expression.LastIndexOf(')') - (startIndex + 1));

            // compoundArgCount is the parenthesis depth, strValueArgCount flips between 0 and 1 on
            // each double quote, and commaPosition holds the last split comma, with 0 read as none
            // recorded yet.
            int compoundArgCount = 0;
            int strValueArgCount = 0;
            int commaPosition = 0;

            List<string> splitArguments = new List<string>();
            for (int i = 0; i < argumentsText.Length; i++)
            {
                char currentChar = argumentsText.ElementAt(i);
                if (currentChar == '(')
                {
                    compoundArgCount++;
                }
                else if (currentChar == ')')
                {
                    compoundArgCount--;
                }
                else if (currentChar == '\"')
                {
                    if (strValueArgCount > 0)
                    {
                        strValueArgCount--;
                    }
                    else
                    {
                        strValueArgCount++;
                    }
                }
                else if (currentChar == ',' && compoundArgCount == 0 && strValueArgCount == 0)
                {
                    // Splits only at depth 0 outside quotes, so x,"a,b",f(c,d) yields three
                    // pieces: x, "a,b" and f(c,d). The first piece starts at 0 and later ones
                    // start just after the previous comma.
                    startIndex = (commaPosition == 0) ? commaPosition : commaPosition + 1;
                    splitArguments.Add(argumentsText.Substring(startIndex, i - startIndex));
                    commaPosition = i;
                }
            }

            // Adds the text after the last split comma, or the whole text when there was no split.
            // A trailing comma leaves an empty final argument, as 'a,' gives 'a' and ''.
            if (argumentsText.Length > commaPosition)
            {
                startIndex = commaPosition == 0 ? commaPosition : commaPosition + 1;
                splitArguments.Add(argumentsText.Substring(startIndex, argumentsText.Length - startIndex));
            }

            foreach (string splitArg in splitArguments)
            {
                FunctionArgument arg = new FunctionArgument();
                // Text with "(" after its second character and before any double quote is treated
                // as a nested call and parsed recursively. Otherwise it is kept as a literal or
                // name. Argument text is not trimmed.
                int quoteIndex = splitArg.IndexOf('\"');
                if (splitArg.IndexOf('(') > 1 && (quoteIndex < 0 || splitArg.IndexOf('(') < quoteIndex))
                {
                    // The recursive call parses and validates the nested call first, so an unknown
                    // nested name throws the same error before the outer name is checked.
                    arg.Function = ParseExpression(splitArg);
                }
                else
                {
                    arg.NameOrValue = splitArg;
                }
                function.Arguments.Add(arg);
            }

            // Make sure we get a valid function
            IFunction fn = FunctionFactory.Get(function.Name);

            if (fn == null)
            {
                throw new TorroVoException("RecordNotFound", "Unable to find function with name " + function.Name + ".");
            }

            // Runs after every nested call has already been validated, with the fully parsed
            // argument list.
            fn.Validate(function.Arguments);

            return function;
        }

        /// <summary>
        /// Uses an empty alias map; otherwise the same as the three-argument overload.
        /// </summary>
        public object Evaluate(Function function, NameValueDictionary<object> arguments)
        {
            return Evaluate(function, arguments, new NameValueDictionary<string>());
        }

        /// <summary>
        /// Only the root name is resolved here. The argument list, the supplied values, this
        /// resolver's factory and the alias map are handed to that function's Evaluate.
        /// </summary>
        public object Evaluate(Function function, NameValueDictionary<object> arguments, NameValueDictionary<string> argumentAliasMap)
        {
            IFunction fn = FunctionFactory.Get(function.Name);

            if (fn == null)
            {
                throw new TorroVoException("RecordNotFound", "Unable to find function with name " + function.Name + ".");
            }

            return fn.Evaluate(function.Arguments, arguments, FunctionFactory, argumentAliasMap);
        }

        public DataType GetFunctionReturnDataType(Function function)
        {
            IFunction fn = FunctionFactory.Get(function.Name);
            return fn.ReturnValueDataType;
        }

        /// <summary>
        /// Long collapses to Integer, and any type without a case, such as Boolean or
        /// UniqueIdentifier, falls back to Text.
        /// </summary>
        public BusinessObjectFieldType GetFieldType(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.Text:
                    return BusinessObjectFieldType.Text;
                case DataType.Date:
                    return BusinessObjectFieldType.Date;
                case DataType.DateTime:
                    return BusinessObjectFieldType.DateTime;
                case DataType.Integer:
                case DataType.Long:
                    return BusinessObjectFieldType.Integer;
                case DataType.Decimal:
                    return BusinessObjectFieldType.Decimal;
                case DataType.Money:
                    return BusinessObjectFieldType.Money;
                case DataType.Time:
                    return BusinessObjectFieldType.Time;
            }
            
            return BusinessObjectFieldType.Text;
        }
    }

    /// <summary>
    /// Null items are left out of the JSON, and the two properties use lower-case keys.
    /// </summary>
    [Newtonsoft.Json.JsonObject(ItemNullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public class Function
    {
        /// <summary>
        /// Starts with an empty list so ParseExpression can add arguments without a null check.
        /// </summary>
        public Function()
        {
            Arguments = new List<FunctionArgument>();
        }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("arguments")]
        public List<FunctionArgument> Arguments { get; set; }
    }
}
