/*
 * Matches whole dates in the calendar year before the one holding the captured current date. The
 * rule value is not read.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class LastYearOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public LastYearOperator(DateTime currentDateTime)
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
            // January 1 of the current year is the exclusive upper bound and one year earlier is
            // the inclusive lower bound. With now in year Y, only dates from 1 January to 31
            // December of Y-1 match.
            var lastYearStartDate = new DateTime(_currentDateTime.Date.Year, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
            var lastYearEndDate = lastYearStartDate;

            return date >= lastYearStartDate.AddYears(-1) && date < lastYearEndDate;
        }
    }
}
