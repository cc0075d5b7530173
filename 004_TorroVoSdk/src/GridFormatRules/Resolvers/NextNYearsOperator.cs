/*
 * Matches dates from the captured current date through N years later, both ends inclusive,
 * comparing whole days. N is the rule value as a boxed int.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class NextNYearsOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public NextNYearsOperator(DateTime currentDateTime)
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
            // AddYears clamps to a valid day, so with today 29 February and N = 1, the upper bound
            // is 28 February of the next year.
            return date >= _currentDateTime.Date && date <= _currentDateTime.Date.AddYears(ruleValueInt);
        }
    }
}
