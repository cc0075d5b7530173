/*
 * Matches whole dates in the calendar year after the one holding the captured current date. The
 * rule value is not read.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class NextYearOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public NextYearOperator(DateTime currentDateTime)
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
            // From January 1 of the current year, adding one year gives the inclusive start and
            // adding two gives the exclusive end. With now in year Y, only dates in Y+1 match.
            var nextYearStartDate = new DateTime(_currentDateTime.Date.Year, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
            var nextYearEndDate = nextYearStartDate.AddYears(2);

            return date >= nextYearStartDate.AddYears(1) && date < nextYearEndDate;
        }
    }
}
