/*
 * Matches a date column whose month number, 1 to 12, equals the rule value unboxed as an int. Year
 * and day are ignored, so a rule value of 3 matches every 15 March.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class EqualsMonthNumberOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }
            var month = (int)ruleValue;
            var date = ((DateTime)columnValue).Date;
            return date.Month == month;
        }
    }
}
