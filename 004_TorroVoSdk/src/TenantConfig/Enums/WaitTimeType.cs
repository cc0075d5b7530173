/*
 * Unit for a wait time, from Minutes (1) to Days (3); 0 is unset.
 */
namespace TorroVo.Sdk.TenantConfig.Enums
{
    public enum WaitTimeType
    {
        Unknown = 0,
        Minutes = 1,
        Hours = 2,
        Days = 3
    }
}
