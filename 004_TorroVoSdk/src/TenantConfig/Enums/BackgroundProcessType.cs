/*
 * Kinds of background process; 0 marks an unset value.
 */
namespace TorroVo.Sdk.TenantConfig.Enums
{
    public enum BackgroundProcessType
    {
        Unknown = 0,
        SyncAdvancedSsoUsers = 1,
    }
}
