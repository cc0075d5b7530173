/*
 * Declares a migration map rule run against its handler context.
 */
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.Interface
{
    public interface IDataMigrationMapRuleHandler
    {
        void Execute(IDataMigrationMapRuleHandlerContext context);
    }
}
