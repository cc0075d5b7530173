/*
 * Matches whole dates in the calendar month after the one holding the captured current date. The
 * rule value is not read.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class NextMonthOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public NextMonthOperator(DateTime currentDateTime)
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
            // From the first of the current month, adding one month gives the inclusive start and
            // adding two gives the exclusive end. With now 20 December, all of January of the next
            // year matches.
            var nextMonthStartDate = new DateTime(_currentDateTime.Date.Year, _currentDateTime.Date.Month, 1, 0, 0, 0, DateTimeKind.Unspecified);
            var nextMonthEndDate = nextMonthStartDate.AddMonths(2);

            return date >= nextMonthStartDate.AddMonths(1) && date < nextMonthEndDate;
        }
    }
}
