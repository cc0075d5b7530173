/*
 * Treats Like as a plain substring test: true when the column's string form contains the rule's,
 * compared ordinally and case-sensitively. No pattern characters are interpreted, and nulls give
 * false.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class LikeOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }
            return columnValue.ToString().Contains(ruleValue.ToString());
        }
    }
}
