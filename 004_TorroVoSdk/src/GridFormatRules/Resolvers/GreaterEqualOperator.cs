/*
 * Two grid format rule operators compare a column value against a rule value, one with >= and one
 * with >. Both return false when either value is null. They also return false when the data type
 * is not Integer, Decimal, Money, Date, DateTime or Time. Each value is unboxed straight to that
 * type's CLR type, so the boxed values must already be of exactly that type.
 */
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class GreaterEqualOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }
            
            if (dataType == DataType.Integer)
            {
                return (int)columnValue >= (int)ruleValue;
            }

            if (dataType == DataType.Decimal || dataType == DataType.Money)
            {
                return (decimal)columnValue >= (decimal)ruleValue;
            }

            if (dataType == DataType.Date || dataType == DataType.DateTime)
            {
                // Date and DateTime both compare full DateTime values, so a time part on either
                // side affects a Date comparison.
                return (System.DateTime)columnValue >= (System.DateTime)ruleValue;
            }

            if (dataType == DataType.Time)
            {
                return (System.TimeSpan)columnValue >= (System.TimeSpan)ruleValue;
            }

            // Types such as Long, Text or Boolean reach this line, so the operator never matches
            // them.
            return false;
        }
    }

    /// <summary>
    /// Same casts and type handling as GreaterEqualOperator but strict, so equal values such as 5
    /// and 5 return false.
    /// </summary>
    public class GreaterThanOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }

            if (dataType == DataType.Integer)
            {
                return (int)columnValue > (int)ruleValue;
            }

            if (dataType == DataType.Decimal || dataType == DataType.Money)
            {
                return (decimal)columnValue > (decimal)ruleValue;
            }

            if (dataType == DataType.Date || dataType == DataType.DateTime)
            {
                return (System.DateTime)columnValue > (System.DateTime)ruleValue;
            }

            if (dataType == DataType.Time)
            {
                return (System.TimeSpan)columnValue > (System.TimeSpan)ruleValue;
            }

            return false;
        }
    }
}
