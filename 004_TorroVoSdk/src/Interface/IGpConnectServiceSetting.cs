/*
 * Exposes read-only GP Connect settings (ASID, ODS code, an enabled flag and three URLs) plus a
 * Validate call.
 */
namespace TorroVo.Sdk.Interface
{
    public interface IGpConnectServiceSetting
    {

        string ConsumerASID { get; }
        string CustomerOdsCode { get; }
        bool IsEnabled { get; }
        string ServiceUrl { get; }
        string SpineDirectoryServiceUrl { get; }
        string TenantUrl { get; }

        void Validate();
    }
}
