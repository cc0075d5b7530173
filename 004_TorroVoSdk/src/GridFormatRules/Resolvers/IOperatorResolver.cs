/*
 * Tests a grid column value against a format rule's value for a given data type.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.GridFormatRules.Resolvers
{
    public interface IOperatorResolver
    {
        bool Parse(object columnValue, object ruleValue, DataType dataType, GridFormatRule rule);
    }
}
