/*
 * Exposes read-only PDS settings, including an API key, a key id and a private key, plus a
 * Validate call.
 */
namespace TorroVo.Sdk.Interface
{
    public interface IPdsServiceSetting
    {

        string ApiKey { get; }
        string CustomerOdsCode { get; }
        bool IsEnabled { get; }
        string Kid { get; }
        string PrivateKey { get; }
        string ServiceUrl { get; }
        void Validate();
    }
}
