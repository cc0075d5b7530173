/*
 * Negates an ordinal, case-sensitive substring test on the string forms of both values. A null
 * column or rule value still gives false, not true.
 */
using System;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class DoesNotContainOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || ruleValue == null)
            {
                return false;
            }
            return !columnValue.ToString().Contains(ruleValue.ToString());
        }
    }
}
