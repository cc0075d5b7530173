/*
 * Matches dates from the captured current date through N months later, both ends inclusive,
 * comparing whole days. N is the rule value as a boxed int.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class NextNMonthsOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public NextNMonthsOperator(DateTime currentDateTime)
        {
            _currentDateTime = currentDateTime;
        }

        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }
            var ruleValueInt = (int)ruleValue;
            var date = ((DateTime)columnValue).Date;
            // AddMonths clamps to the last valid day, so with today 31 January and N = 1, the
            // upper bound is the last day of February.
            return date >= _currentDateTime.Date && date <= _currentDateTime.Date.AddMonths(ruleValueInt);
        }
    }
}
