/*
 * Declares one call that sets the database connection info to use.
 */
using TorroVo.Sdk.Database;

namespace TorroVo.Sdk.Interface
{
    public interface IDatabaseConnectionInfoManager
    {
        void SetDatabaseConnectionInfo(DatabaseConnectionInfo dbInfo);
    }
}
