/*
 * Matches dates from N months before the captured current date through that date, both ends
 * inclusive, comparing whole days. N is the rule value as a boxed int.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class LastNMonthsOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public LastNMonthsOperator(DateTime currentDateTime)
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
            // AddMonths clamps to the last valid day, so with today 31 May and N = 3, the lower
            // bound is the last day of February.
            return date >= _currentDateTime.Date.AddMonths(-ruleValueInt) && date <= _currentDateTime.Date;
        }
    }
}
