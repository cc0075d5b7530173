/*
 * Matches whole dates in the same calendar year as the date captured at construction. The rule
 * value is not read.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class ThisYearOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public ThisYearOperator(DateTime currentDateTime)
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
            // The range runs from 1 January, inclusive, to 1 January of the next year, exclusive.
            // With now in year Y, 31 December of Y matches and 1 January of Y+1 does not.
            var yearStartDate = new DateTime(_currentDateTime.Date.Year, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
            var yearEndDate = yearStartDate.AddYears(1);

            return date >= yearStartDate && date < yearEndDate;
        }
    }
}
