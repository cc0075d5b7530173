/*
 * Returns the BaseInstallProcess for a given InstallStep.
 */
using TorroVo.Sdk.TenantConfig.Enums;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IInstallProcessFactory
    {
        BaseInstallProcess Get(InstallStep step);
    }
}
