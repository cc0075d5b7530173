/*
 * Matches dates from N days before the captured current date through that date, both ends
 * inclusive, comparing whole days. N is the rule value as a boxed int.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class LastNDaysOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public LastNDaysOperator(DateTime currentDateTime)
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
            // With today 10 March and N = 7, dates from 3 March to 10 March match, which is eight
            // days.
            return date >= _currentDateTime.Date.AddDays(-ruleValueInt) && date <= _currentDateTime.Date;
        }
    }
}
