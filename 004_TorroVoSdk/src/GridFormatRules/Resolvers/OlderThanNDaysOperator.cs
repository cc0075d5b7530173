/*
 * Matches dates on or before the day N days before the captured current date, comparing whole
 * days. N is the rule value as a boxed int.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class OlderThanNDaysOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public OlderThanNDaysOperator(DateTime currentDateTime)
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
            // With today 10 March and N = 7, 3 March and every earlier date match.
            return ((DateTime)columnValue).Date <= _currentDateTime.Date.AddDays(-ruleValueInt);
        }
    }
}
