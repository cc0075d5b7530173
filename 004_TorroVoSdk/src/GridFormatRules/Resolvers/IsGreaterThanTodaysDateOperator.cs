/*
 * Matches when the column's calendar date is strictly after the date captured at construction,
 * ignoring time of day. Tomorrow at 00:01 matches, today at 23:59 does not, and the rule value is
 * not read.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class IsGreaterThanTodaysDateOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public IsGreaterThanTodaysDateOperator(DateTime currentDateTime)
        {
            _currentDateTime = currentDateTime;
        }

        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null)
            {
                return false;
            }
            return ((DateTime)columnValue).Date > _currentDateTime.Date;
        }
    }
}
