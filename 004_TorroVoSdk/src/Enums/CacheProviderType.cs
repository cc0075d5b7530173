/*
 * Starts at 1 with no zero member, so the default value 0 has no name.
 */
namespace TorroVo.Sdk.Enums
{
    public enum CacheProviderType
    {
        Redis = 1,
        Http
    }
}
