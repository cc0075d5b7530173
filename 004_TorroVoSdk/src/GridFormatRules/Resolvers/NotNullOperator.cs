/*
 * Matches any non-null column value, including an empty string. The rule value and data type are
 * not read.
 */
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class NotNullOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            return columnValue != null;
        }
    }
}
