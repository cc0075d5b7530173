/*
 * Matches values from the captured current moment through X minutes later, both ends inclusive,
 * where X is the rule value as a boxed int. Only DateTime and Time columns can match; any other
 * type gives false.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class NextXMinutesOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public NextXMinutesOperator(DateTime currentDateTime)
        {
            _currentDateTime = currentDateTime;
        }

        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }
            var ruleValueInt = (int)ruleValue;
            if (dataType == DataType.DateTime)
            {
                return (DateTime)columnValue >= _currentDateTime && (DateTime)columnValue <= _currentDateTime.AddMinutes(ruleValueInt);
            }

            if (dataType == DataType.Time)
            {
                // A Time value is set on today's date first. With now 10:00 and X = 30, a time of
                // 10:20 becomes today 10:20, inside 10:00 to 10:30, and matches.
                return _currentDateTime.Date.AddTicks(((TimeSpan)columnValue).Ticks) >= _currentDateTime && _currentDateTime.Date.AddTicks(((TimeSpan)columnValue).Ticks) <= _currentDateTime.AddMinutes(ruleValueInt);
            }
            return false;
        }
    }
}
