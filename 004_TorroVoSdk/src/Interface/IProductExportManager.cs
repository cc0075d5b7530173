/*
 * Runs a single export, driven entirely by an ExportProductRequest and returning nothing.
 */
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.Interface
{
    public interface IProductExportManager
    {
        void Export(ExportProductRequest request);
    }
}
