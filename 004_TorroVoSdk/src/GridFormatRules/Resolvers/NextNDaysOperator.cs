/*
 * Matches dates from the captured current date through N days later, both ends inclusive,
 * comparing whole days. N is the rule value as a boxed int.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class NextNDaysOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public NextNDaysOperator(DateTime currentDateTime)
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
            // With today 10 March and N = 7, dates from 10 March to 17 March match.
            return date >= _currentDateTime.Date && date <= _currentDateTime.Date.AddDays(ruleValueInt);
        }
    }
}
