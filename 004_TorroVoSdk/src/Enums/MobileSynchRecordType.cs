/*
 * Marks a mobile sync record as modified, which is the zero default, or unchanged.
 */
namespace TorroVo.Sdk.Enums
{
    public enum MobileSynchRecordType
    {
        Modified = 0,
        Unchanged = 1
    }
}
