/*
 * Matches when the column's calendar date equals the date captured at construction, ignoring time
 * of day. Both 00:00 and 23:59 of that day match.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class TodayOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public TodayOperator(DateTime currentDateTime)
        {
            _currentDateTime = currentDateTime;
        }

        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null)
            {
                return false;
            }
            // The rule value and data type are not read, and a non-DateTime column throws
            // InvalidCastException.
            return ((DateTime)columnValue).Date == _currentDateTime.Date;
        }
    }
}
