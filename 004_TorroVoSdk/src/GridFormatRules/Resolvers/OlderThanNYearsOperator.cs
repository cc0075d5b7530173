/*
 * Matches dates on or before the day N years before the captured current date, comparing whole
 * days. N is the rule value as a boxed int.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class OlderThanNYearsOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public OlderThanNYearsOperator(DateTime currentDateTime)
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
            // With today 10 March of year Y and N = 2, 10 March of Y-2 and earlier match.
            return ((DateTime)columnValue).Date <= _currentDateTime.Date.AddYears(-ruleValueInt);
        }
    }
}
