/*
 * Checks ExpressionResolver, which parses function-call text such as sum(a,b) and evaluates it
 * against named argument values for an en-GB, UTC user. The tests cover calculated columns written
 * into records and the result of each registered function. They also cover null results for
 * missing or unusable operands, refusal of bad calls at parse time, and how return data types map
 * to field types.
 */
using System;
using System.Collections.Generic;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Expressions;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.SystemEntities;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    public class ExpressionTests
    {
        /// <summary>
        /// en-GB decides number and date text, and UTC makes the user's clock equal UtcNow.
        /// </summary>
        private static readonly UserSetting User = new UserSetting { CultureName = "en-GB", TimeZoneId = "UTC" };

        /// <summary>
        /// Parses the expression first, then evaluates it with the given names as arguments. Names
        /// that are not supplied are simply absent.
        /// </summary>
        private static object Eval(string expression, params (string Name, object Value)[] values)
        {
            var arguments = new NameValueDictionary<object>();
            foreach (var v in values) arguments.Add(v.Name, v.Value);
            var resolver = new ExpressionResolver(User);
            return resolver.Evaluate(resolver.ParseExpression(expression), arguments);
        }

        [Fact]
        public void CalculatedColumnsAreFilledIntoEachRecord()
        {
            var resolver = new ExpressionResolver(User);
            // Price is referenced by its ColumnName rather than its field name. The label column
            // uses total, which comes before it in the list.
            var columns = new List<PublishedDataViewColumn>
            {
                new PublishedDataViewColumn { BusinessObjectFieldName = "price", ColumnName = "Price" },
                new PublishedDataViewColumn { BusinessObjectFieldName = "qty" },
                new PublishedDataViewColumn { BusinessObjectFieldName = "total", IsCalculated = true, Function = resolver.ParseExpression("multiply(Price,qty)") },
                new PublishedDataViewColumn { BusinessObjectFieldName = "label", IsCalculated = true, Function = resolver.ParseExpression("concat(name,\": \",total)") },
                new PublishedDataViewColumn { BusinessObjectFieldName = "share", IsCalculated = true, Function = resolver.ParseExpression("percentage(qty,zero)") }
            };
            var a = new BusinessData("item", "itemid") { ["price"] = 2.5m, ["qty"] = 4, ["name"] = "Pen", ["zero"] = 0 };
            var b = new BusinessData("item", "itemid") { ["price"] = 10m, ["name"] = "Ink" };

            // Evaluate writes each calculated result back into the records.
            new CalculatedColumnDataBuilder(User).Evaluate(columns, new List<BusinessData> { a, b });

            // 2.5 × 4 keeps the decimal scale, giving 10.0, and that same text is concatenated
            // into label.
            Assert.Equal(10.0m, a["total"]);
            Assert.Equal("Pen: 10.0", a["label"]);
            // percentage with a zero denominator gives null.
            Assert.Null(a["share"]);
            // Record b has no qty, so total is null and label ends after the separator.
            Assert.Null(b["total"]);
            Assert.Equal("Ink: ", b["label"]);
        }

        /// <summary>
        /// x is not an argument and is skipped, so 1 + 2.5 = 3.5. percentage(a,c) is 1/3 × 100.
        /// to_numeric of 1.5 drops the fraction, giving 1. 1505 minutes are 1 day (1440) plus 65,
        /// so 1h 5m. Quoted commas and brackets stay inside one concat argument. Two missing values
        /// are unequal as numbers but equal as text. date_diff counts whole elapsed days: 27 Feb
        /// 23:00 to 1 Mar 01:00 in a leap year is 2 days 2 hours, so 2.
        /// </summary>
        [Theory]
        [InlineData("sum(1,2.5,x)", 3.5)]
        [InlineData("subtract(a,2)", -1.0)]
        [InlineData("multiply(b,0.5)", 1.0)]
        [InlineData("divide(c,b)", 1.5)]
        [InlineData("percentage(a,c)", 33.3333333333333333)]
        [InlineData("to_numeric(divide(c,b))", 1)]
        [InlineData("format_minutes(sum(1500,5))", "1d 1h 5m")]
        [InlineData("concat(t,\", \",a,\"(b)\")", "x, 1(b)")]
        [InlineData("concat(t,\"in(b)\")", "xin(b)")]
        [InlineData("is_greater(c,b)", true)]
        [InlineData("is_equal(divide(c,b),1.5)", true)]
        [InlineData("is_equal(missing,missing)", false)]
        [InlineData("is_equal_text(missing,missing)", true)]
        [InlineData("iif_text(and(is_greater(c,a),is_equal(a,1)),yes,no)", "yes")]
        [InlineData("iif_text(unknown,yes,no)", "no")]
        [InlineData("text_notin_array(t,x|y)", false)]
        [InlineData("time_diff(minute,start,end)", 90)]
        [InlineData("date_diff(day,from,to)", 2)]
        public void RegisteredFunctionsEvaluate(string expression, object expected)
        {
            // b is a long and c a decimal, so mixed numeric types meet in a single call.
            var result = Eval(expression, ("a", 1), ("b", 2L), ("c", 3m), ("t", "x"), ("start", new TimeSpan(8, 0, 0)), ("end", new TimeSpan(9, 30, 0)),
                ("from", new DateTime(2024, 2, 27, 23, 0, 0, DateTimeKind.Utc)), ("to", new DateTime(2024, 3, 1, 1, 0, 0, DateTimeKind.Utc)));
            // Doubles from the attribute are compared as decimals to 10 places, which covers the
            // repeating 33.33….
            if (expected is double d) Assert.Equal((decimal)d, (decimal)result, 10);
            else Assert.Equal(expected, result);
        }

        /// <summary>
        /// In each case at least one operand is missing or, for divide, zero.
        /// </summary>
        [Theory]
        [InlineData("subtract(a,missing)")]
        [InlineData("multiply(missing,a)")]
        [InlineData("divide(a,0)")]
        [InlineData("sum(missing,other)")]
        [InlineData("date_diff(day,missing,from)")]
        public void MissingOrUnusableOperandsGiveNull(string expression)
        {
            Assert.Null(Eval(expression, ("a", 1), ("from", DateTime.UtcNow)));
        }

        [Fact]
        public void NumbersFromAnyNumericFieldTypeAreUsed()
        {
            // A double, an int and a decimal sum to the decimal 3.75.
            Assert.Equal(3.75m, Eval("sum(a,b,c)", ("a", 1.25), ("b", 2), ("c", 0.5m)));
        }

        [Fact]
        public void ClockFunctionsUseTheUsersTime()
        {
            // The user is on UTC, so the current time must fall within a minute of UtcNow.
            var now = (DateTime)Eval("current_datetime()");
            Assert.InRange(now, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
            Assert.Equal(true, Eval("in_past(d)", ("d", DateTime.UtcNow.AddMinutes(-5))));
            Assert.Equal(false, Eval("in_past(d)", ("d", DateTime.UtcNow.AddHours(1))));
        }

        [Fact]
        public void AliasMapLetsExpressionsNameColumns()
        {
            var resolver = new ExpressionResolver(User);
            // The alias Cost names the price argument, so 4 + 4 = 8.
            var aliases = new NameValueDictionary<string> { { "Cost", "price" } };
            var arguments = new NameValueDictionary<object> { { "price", 4 } };
            Assert.Equal(8m, resolver.Evaluate(resolver.ParseExpression("sum(Cost,Cost)"), arguments, aliases));
        }

        /// <summary>
        /// These throw while parsing, before any evaluation: wrong argument counts, a unit that
        /// time_diff does not take, an unknown date_diff unit, an unknown function and broken
        /// brackets.
        /// </summary>
        [Theory]
        [InlineData("sum(1)")]
        [InlineData("subtract(1,2,3)")]
        [InlineData("multiply(1)")]
        [InlineData("divide(1)")]
        [InlineData("percentage(1,2,3)")]
        [InlineData("concat(a)")]
        [InlineData("to_numeric(1,2)")]
        [InlineData("iif_text(a,b)")]
        [InlineData("time_diff(day,a,b)")]
        [InlineData("date_diff(fortnight,a,b)")]
        [InlineData("in_past()")]
        [InlineData("nosuch(a,b)")]
        [InlineData("sum(a,b")]
        [InlineData("(a,b)")]
        public void BadExpressionsAreRefusedWhenParsed(string expression)
        {
            Assert.Throws<TorroVoException>(() => new ExpressionResolver(User).ParseExpression(expression));
        }

        /// <summary>
        /// A Boolean result maps to the Text field type.
        /// </summary>
        [Theory]
        [InlineData("sum(a,b)", DataType.Decimal, BusinessObjectFieldType.Decimal)]
        [InlineData("concat(a,b)", DataType.Text, BusinessObjectFieldType.Text)]
        [InlineData("date_diff(day,a,b)", DataType.Integer, BusinessObjectFieldType.Integer)]
        [InlineData("current_datetime()", DataType.DateTime, BusinessObjectFieldType.DateTime)]
        [InlineData("and(a,b)", DataType.Boolean, BusinessObjectFieldType.Text)]
        public void ReturnTypesMapToFieldTypes(string expression, DataType dataType, BusinessObjectFieldType fieldType)
        {
            var resolver = new ExpressionResolver(User);
            var type = resolver.GetFunctionReturnDataType(resolver.ParseExpression(expression));
            Assert.Equal((dataType, fieldType), (type, resolver.GetFieldType(type)));
        }
    }
}
