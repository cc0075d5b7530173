/*
 * In and NotIn operators test a column value's string form against the tilde-separated list in
 * rule.RuleValue. The ruleValue argument is not used.
 */
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Enums;
using System.Linq;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public class NotInOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            // A null column, or rule text that IsEmpty reports as empty, returns false from both,
            // so NotIn does not match either.
            if (columnValue == null || rule.RuleValue.IsEmpty())
            {
                return false;
            }

            var ruleValues = rule.RuleValue.Split(new string[] { "~" }, System.StringSplitOptions.RemoveEmptyEntries);

            // Matching is exact and case-sensitive on ToString output: 'A~B~~C' gives A, B and C,
            // so a column value of 'b' is not found.
            return !ruleValues.Contains(columnValue.ToString());
        }
    }

    public class InOperator : IOperatorResolver
    {
        public bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule)
        {
            if (columnValue == null || rule.RuleValue.IsEmpty())
            {
                return false;
            }

            var ruleValues = rule.RuleValue.Split(new string[] { "~" }, System.StringSplitOptions.RemoveEmptyEntries);

            return ruleValues.Contains(columnValue.ToString());
        }
    }
}
