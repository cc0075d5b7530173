/*
 * Matches when the column's string form does not start with the rule's string form, compared
 * case-sensitively under the current culture. Either value being null gives false.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class DoesNotStartWithOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }
            return !columnValue.ToString().StartsWith(ruleValue.ToString());
        }
    }
}
