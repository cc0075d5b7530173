/*
 * Equality and inequality operators for grid format rules. Each switches on the rule's data type
 * to compare the column value with the rule value. A null on either side returns false from both,
 * so NotEqual does not treat a missing value as different from a present one. Data types without a
 * case also return false from both operators, which means neither of them matches those types.
 */
using TorroVo.Sdk.Enums;
using System;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class NotEqualOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }

            // Apart from Long, the cast types must match the boxed runtime types exactly. Unboxing
            // a value as a different numeric type throws instead of converting.
            switch (dataType)
            {
                case DataType.Text:
                    // Text uses ordinal, case-sensitive comparison, so 'abc' and 'ABC' count as
                    // different.
                    return (string)columnValue != (string)ruleValue;
                case DataType.Date:
                case DataType.DateTime:
                    // DateTime equality compares ticks and ignores Kind, so both values must match
                    // to the tick.
                    return (DateTime)columnValue != (DateTime)ruleValue;
                case DataType.Integer:
                    return (int)columnValue != (int)ruleValue;
                case DataType.Long:
                    // Convert.ToInt64 accepts any convertible boxed value, so an int 5 column and
                    // a long 5 rule value compare as equal here.
                    return Convert.ToInt64(columnValue) != Convert.ToInt64(ruleValue);
                case DataType.Decimal:
                case DataType.Money:
                    // Decimal equality ignores scale, so 1.0m and 1.00m are equal.
                    return (decimal)columnValue != (decimal)ruleValue;
                case DataType.Boolean:
                    return (bool)columnValue != (bool)ruleValue;
                case DataType.UniqueIdentifier:
                    return (Guid)columnValue != (Guid)ruleValue;
                case DataType.Time:
                    return (TimeSpan)columnValue != (TimeSpan)ruleValue;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Uses the same cases and casts as NotEqualOperator and gives the opposite result for non-null
    /// values of a listed type.
    /// </summary>
    public class EqualOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }

            switch (dataType)
            {
                case DataType.Text:
                    return (string)columnValue == (string)ruleValue;
                case DataType.Date:
                case DataType.DateTime:
                    return (DateTime)columnValue == (DateTime)ruleValue;
                case DataType.Integer:
                    return (int)columnValue == (int)ruleValue;
                case DataType.Long:
                    return Convert.ToInt64(columnValue) == Convert.ToInt64(ruleValue);
                case DataType.Decimal:
                case DataType.Money:
                    return (decimal)columnValue == (decimal)ruleValue;
                case DataType.Boolean:
                    return (bool)columnValue == (bool)ruleValue;
                case DataType.UniqueIdentifier:
                    return (Guid)columnValue == (Guid)ruleValue;
                case DataType.Time:
                    return (TimeSpan)columnValue == (TimeSpan)ruleValue;
                default:
                    return false;
            }

        }
    }

}
