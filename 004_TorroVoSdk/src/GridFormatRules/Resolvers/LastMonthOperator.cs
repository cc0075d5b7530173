/*
 * Matches whole dates that fall in the calendar month before the one holding the captured current
 * date. The rule value is not read.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class LastMonthOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public LastMonthOperator(DateTime currentDateTime)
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
            // The first of the current month is the exclusive upper bound, and one month earlier
            // is the inclusive lower bound. With now 15 March, the range is all of February; with
            // now in January, it is December of the prior year.
            var lastMonthStartDate = new DateTime(_currentDateTime.Date.Year, _currentDateTime.Date.Month, 1, 0, 0, 0, DateTimeKind.Unspecified);
            var lastMonthEndDate = lastMonthStartDate;

            return date >= lastMonthStartDate.AddMonths(-1) && date < lastMonthEndDate;
        }
    }
}
