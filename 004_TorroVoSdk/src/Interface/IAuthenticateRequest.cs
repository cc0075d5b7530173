/*
 * Carries the client device, browser, operating system and app details sent with an authentication
 * request, plus a flag asking for security data to be retrieved. GetAccessAudit returns a
 * SystemUserAccessAudit for the request.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IAuthenticateRequest
    {
        string DeviceId { get; set; }
        string BrowserType { get; set; }
        string BrowserVersion { get; set; }
        string UserAgent { get; set; }
        string UserIPAddress { get; set; }
        bool? IsMobileDevice { get; set; }
        string MobileDeviceModel { get; set; }
        string MobileDeviceManufacturer { get; set; }
        string ApplicationVersion { get; set; }
        string DeviceName { get; set; }
        string OSVersion { get; set; }
        bool RetrieveSecurityData { get; set; }
        decimal? ScreenSize { get; set; }
        MobileOS MobileOS { get; set; }
        SystemUserAccessAudit GetAccessAudit();
    }
}
