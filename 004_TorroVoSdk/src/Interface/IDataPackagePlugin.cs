/*
 * Declares a plugin run against a data package import context.
 */
namespace TorroVo.Sdk.Interface
{
    public interface IDataPackagePlugin
    {
        void Execute(IDataPackageImportContext context);
    }
}
