/*
 * Matches when the column value is strictly less than the rule value. Both are unboxed by data
 * type: int, decimal for Decimal and Money, DateTime for Date and DateTime, TimeSpan for Time.
 * Null or any other type gives false.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class LessThanOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }
            if (dataType == DataType.Integer)
            {
                return (int)columnValue < (int)ruleValue;
            }
            if (dataType == DataType.Decimal || dataType == DataType.Money)
            {
                return (decimal)columnValue < (decimal)ruleValue;
            }
            if (dataType == DataType.Date || dataType == DataType.DateTime)
            {
                // Full values are compared, time included, so for a Date type 00:00 on a day is
                // less than 08:00 on that same day.
                return (DateTime)columnValue < (DateTime)ruleValue;
            }
            if (dataType == DataType.Time)
            {
                return (TimeSpan)columnValue < (TimeSpan)ruleValue;
            }
            return false;
        }
    }
}
