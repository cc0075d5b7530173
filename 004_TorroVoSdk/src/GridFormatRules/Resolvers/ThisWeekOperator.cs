/*
 * Matches dates within the week containing the captured current date. The week bounds come from
 * DateHelper, both are inclusive, and whole dates are compared.
 */
using System;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Helpers;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class ThisWeekOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public ThisWeekOperator(DateTime currentDateTime)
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
            // Only the date part of the column is compared, so any time on the last day of the
            // week still matches. The rule value is not read.
            return date >= DateHelper.GetWeekStartDate(_currentDateTime.Date) && date <= DateHelper.GetWeekEndDate(_currentDateTime.Date);
        }
    }
}
