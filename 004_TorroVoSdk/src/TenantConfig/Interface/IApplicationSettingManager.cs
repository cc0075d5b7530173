/*
 * Application-wide settings. GetCached and GetCurrent return different types, ApplicationSetting
 * and ApplicationSettingRecord, so they are not interchangeable. The interface also gives
 * per-tenant portal and mobile URLs by tenant name, advanced SSO endpoints and the Route53 hosted
 * zone id.
 */
using TorroVo.Sdk.TenantConfig.Entities;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IApplicationSettingManager
    {
        ApplicationSetting GetCached();
        ApplicationSettingRecord GetCurrent();
        string GetTenantUrl(string name);
        ScheduleJobLambdaSetting GetScheduleJobLambdaSetting();
        string GetPortalServiceUrl(string tenantName);
        string GetMobileServiceUrl(string tenantName);
        string AdvancedSSOUrl { get;  }
        string AdvancedSSOIdentityApiUrl { get; }
        string AdvancedSSOTokenUrl { get; }

        string Route53HostedZoneId { get; }
    }
}
