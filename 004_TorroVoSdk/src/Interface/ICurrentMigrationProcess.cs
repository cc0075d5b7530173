/*
 * Exposes readable and writable text for the current migration process.
 */
namespace TorroVo.Sdk.Interface
{
    public interface ICurrentMigrationProcess
    {
        string CurrentProcess { get; set; }
    }
}
