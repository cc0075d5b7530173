/*
 * Unknown is 0, so an unset value defaults to it.
 */
namespace LorvoVia.Foundation.Enums
{
    public enum ImportOperationType
    {
        Unknown = 0,
        Create = 1,
        Update = 2
    }
}
