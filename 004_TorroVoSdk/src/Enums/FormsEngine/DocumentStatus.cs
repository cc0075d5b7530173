/*
 * Document states for the forms engine; Published uses 100000000 rather than the next number after
 * Draft.
 */
namespace TorroVo.Sdk.Enums.FormsEngine
{
    public enum DocumentStatus
    {
        Unknown = 0,
        Draft = 1,
        Published = 100000000,
    }
}
