/*
 * Matches dates on or before the day N months before the captured current date, comparing whole
 * days. N is the rule value as a boxed int.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class OlderThanNMonthsOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public OlderThanNMonthsOperator(DateTime currentDateTime)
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
            // With today 31 May and N = 3, AddMonths clamps the cutoff to the last day of
            // February; that day and earlier match.
            return ((DateTime)columnValue).Date <= _currentDateTime.Date.AddMonths(-ruleValueInt);
        }
    }
}
