/*
 * Only Pending 1 and Running 2 exist, so 0 has no member.
 */
namespace TorroVo.Sdk.Enums
{
	public enum DataImportQueueStatus
    {
	    Pending = 1,
		Running = 2
    }
}
