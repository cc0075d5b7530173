/*
 * Matches values within the X minutes up to and including the captured current moment, where X is
 * the rule value as a boxed int. Only DateTime and Time columns can match; any other type gives
 * false.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class LastXMinutesOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public LastXMinutesOperator(DateTime currentDateTime)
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
                return (DateTime)columnValue >= _currentDateTime.AddMinutes(-ruleValueInt) && (DateTime)columnValue <= _currentDateTime;
            }

            if (dataType == DataType.Time)
            {
                // A Time value is set on today's date first. With now 10:00 and X = 30, a time of
                // 09:45 becomes today 09:45, inside 09:30 to 10:00, and matches.
                return _currentDateTime.Date.AddTicks(((TimeSpan)columnValue).Ticks) >= _currentDateTime.AddMinutes(-ruleValueInt) && _currentDateTime.Date.AddTicks(((TimeSpan)columnValue).Ticks) <= _currentDateTime;
            }
            return false;
        }
    }
}
