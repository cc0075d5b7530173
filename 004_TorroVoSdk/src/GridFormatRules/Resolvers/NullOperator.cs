/*
 * Matches only a null column value, so an empty string does not match. The rule value and data
 * type are not read.
 */
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class NullOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            return columnValue == null;
        }
    }
}
