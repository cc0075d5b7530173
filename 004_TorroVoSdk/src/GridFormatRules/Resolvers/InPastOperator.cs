/*
 * Tests whether a column value lies before the moment captured at construction, choosing the
 * comparison by data type. The rule value is not read, and null or any type other than Date,
 * DateTime or Time gives false.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class InPastOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public InPastOperator(DateTime currentDateTime)
        {
            _currentDateTime = currentDateTime;
        }

        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null)
            {
                return false;
            }
            if (dataType == DataType.Date)
            {
                // Compared against today's midnight, so only earlier days match and a Date value
                // of today at 00:00 does not.
                return (DateTime)columnValue < _currentDateTime.Date;
            }
            if (dataType == DataType.DateTime)
            {
                return (DateTime)columnValue < _currentDateTime;
            }

            if (dataType == DataType.Time)
            {
                // A Time value is placed on today's date: with now at 09:00, a time of 08:15
                // becomes today 08:15 and matches.
                return _currentDateTime.Date.AddTicks(((TimeSpan)columnValue).Ticks) < _currentDateTime;
            }

            return false;
        }
    }
}
