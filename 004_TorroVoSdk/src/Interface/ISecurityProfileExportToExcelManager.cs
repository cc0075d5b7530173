/*
 * Declares exporting security profiles from a request into a file export response.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Interface
{
    public interface ISecurityProfileExportToExcelManager
    {
        FileExportResponse Export(ExportSecurityProfileRequest request);
    }
}
