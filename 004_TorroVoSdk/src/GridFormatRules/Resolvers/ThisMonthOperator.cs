/*
 * Matches whole dates in the same calendar month as the date captured at construction. The rule
 * value is not read.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class ThisMonthOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public ThisMonthOperator(DateTime currentDateTime)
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
            // The range runs from the first of the month, inclusive, to the first of the next
            // month, exclusive. With now 20 December, 1 to 31 December match and 1 January does
            // not.
            var monthStartDate = new DateTime(_currentDateTime.Date.Year, _currentDateTime.Date.Month, 1, 0, 0, 0, DateTimeKind.Unspecified);
            var monthEndDate = monthStartDate.AddMonths(1);

            return date >= monthStartDate && date < monthEndDate;
        }
    }
}
