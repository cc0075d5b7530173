/*
 * Matches when the column's calendar date is exactly N days after the date captured at
 * construction. N is the rule value, unboxed as an int, and a null column or rule value never
 * matches.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class AfterNDaysOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public AfterNDaysOperator(DateTime currentDateTime)
        {
            _currentDateTime = currentDateTime;
        }

        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }
            var days = (int)ruleValue;
            // Times of day are dropped on both sides, so with today 10 March and N = 3, any value
            // on 13 March matches.
            return ((DateTime)columnValue).Date == _currentDateTime.Date.AddDays(days);
        }
    }
}
