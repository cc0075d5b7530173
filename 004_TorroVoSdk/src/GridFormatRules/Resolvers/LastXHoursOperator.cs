/*
 * Matches values within the X hours up to and including the captured current moment, where X is
 * the rule value as a boxed int. Only DateTime and Time columns can match; any other type gives
 * false.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class LastXHoursOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public LastXHoursOperator(DateTime currentDateTime)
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
                return (DateTime)columnValue >= _currentDateTime.AddHours(-ruleValueInt) && (DateTime)columnValue <= _currentDateTime;
            }

            if (dataType == DataType.Time)
            {
                // A Time value is set on today's date first. With now 01:00 and X = 3, a time of
                // 23:00 becomes today 23:00, which is after now, so it does not match even though
                // it was three hours ago.
                return _currentDateTime.Date.AddTicks(((TimeSpan)columnValue).Ticks) >= _currentDateTime.AddHours(-ruleValueInt) && _currentDateTime.Date.AddTicks(((TimeSpan)columnValue).Ticks) <= _currentDateTime;
            }
            return false;
        }
    }
}
