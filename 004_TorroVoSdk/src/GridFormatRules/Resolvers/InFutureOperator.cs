/*
 * Tests whether a column value lies after the moment captured at construction, choosing the
 * comparison by data type. The rule value is not read, and null or any type other than Date,
 * DateTime or Time gives false.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class InFutureOperator : IOperatorResolver
    {
        private readonly DateTime _currentDateTime;

        public InFutureOperator(DateTime currentDateTime)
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
                // A Date value of today at 00:00 is not later than today's midnight, so today
                // itself does not count.
                return (DateTime)columnValue > _currentDateTime.Date;
            }
            if (dataType == DataType.DateTime)
            {
                return (DateTime)columnValue > _currentDateTime;
            }

            if (dataType == DataType.Time)
            {
                // A Time value is placed on today's date before comparing: with now at 09:00, a
                // time of 14:30 becomes today 14:30 and matches.
                return _currentDateTime.Date.AddTicks(((TimeSpan)columnValue).Ticks) > _currentDateTime;
            }

            return false;
        }
    }
}
