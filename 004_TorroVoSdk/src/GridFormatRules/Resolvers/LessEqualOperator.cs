/*
 * Matches when the column value is at most the rule value. Both are unboxed by data type: int for
 * Integer, decimal for Decimal and Money, DateTime for Date and DateTime, TimeSpan for Time. Null
 * or any other type gives false.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class LessEqualOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }
            if (dataType == DataType.Integer)
            {
                // Unboxing needs the exact boxed type, so a long or double here throws
                // InvalidCastException instead of returning false.
                return (int)columnValue <= (int)ruleValue;
            }
            if (dataType == DataType.Decimal || dataType == DataType.Money)
            {
                return (decimal)columnValue <= (decimal)ruleValue;
            }
            if (dataType == DataType.Date || dataType == DataType.DateTime)
            {
                return (DateTime)columnValue <= (DateTime)ruleValue;
            }
            if (dataType == DataType.Time)
            {
                return (TimeSpan)columnValue <= (TimeSpan)ruleValue;
            }
            return false;
        }
    }
}
