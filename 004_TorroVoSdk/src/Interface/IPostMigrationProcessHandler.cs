/*
 * Handler contract: Execute receives an IPostMigrationHandlerContext and returns nothing, so
 * output can only travel through that context's Result.
 */
using System.Runtime.CompilerServices;

namespace TorroVo.Sdk.Interface
{
    public interface IPostMigrationProcessHandler
    {
        void Execute(IPostMigrationHandlerContext context);
    }
}
