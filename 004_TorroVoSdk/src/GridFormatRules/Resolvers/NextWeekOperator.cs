/*
 * Matches dates in the week after the one containing the captured current date. The week bounds
 * come from DateHelper and are shifted forward seven days.
 */
using System;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Helpers;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class NextWeekOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public NextWeekOperator(DateTime currentDateTime)
        {
            _currentDateTime = currentDateTime;
        }

        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null)
            {
                return false;
            }
            var date = ((DateTime)columnValue).Date;
            // Both bounds are inclusive and compare whole dates, and the rule value is not read.
            return date >= DateHelper.GetWeekStartDate(_currentDateTime.Date).AddDays(7) && date <= DateHelper.GetWeekEndDate(_currentDateTime.Date).AddDays(7);
        }
    }
}
