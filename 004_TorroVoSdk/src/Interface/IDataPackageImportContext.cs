/*
 * Extends the plugin context with forms metadata access and the imported data items.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataPackageImportContext : IPluginContext
    {
        IFormsMetadataManager FormsMetadataManager { get; }
        EntityDataCollection DataItems { get; }
    }
}
