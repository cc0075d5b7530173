/*
 * Matches when the column's string form starts with the rule's, compared case-sensitively under
 * the current culture. Either value being null gives false, and an empty rule value matches any
 * non-null column.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class StartsWithOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }
            return columnValue.ToString().StartsWith(ruleValue.ToString());
        }
    }
}
