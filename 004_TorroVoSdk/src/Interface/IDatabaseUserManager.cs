/*
 * Declares access to a database user password, either as is or refreshed first.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDatabaseUserManager
    {
        DatabaseUserPassword RefreshAndGet();
        DatabaseUserPassword Get();
    }
}
