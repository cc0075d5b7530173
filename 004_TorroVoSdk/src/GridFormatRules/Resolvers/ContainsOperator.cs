/*
 * Matches when the column value's string form contains the rule value's string form. The test is
 * ordinal and case-sensitive, and either value being null gives false.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class ContainsOperator : IOperatorResolver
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
