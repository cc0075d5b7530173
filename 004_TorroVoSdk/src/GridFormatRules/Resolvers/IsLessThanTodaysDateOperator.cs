/*
 * Matches when the column's calendar date is strictly before the date captured at construction,
 * ignoring time of day. Yesterday at 23:59 matches, today at 00:00 does not, and the rule value is
 * not read.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class IsLessThanTodaysDateOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public IsLessThanTodaysDateOperator(DateTime currentDateTime)
        {
            _currentDateTime = currentDateTime;
        }

        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null)
            {
                return false;
            }
            return ((DateTime)columnValue).Date < _currentDateTime.Date;
        }
    }
}
