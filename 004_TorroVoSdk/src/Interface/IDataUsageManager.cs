/*
 * Declares two refreshes of stored usage figures, one for the database and one for attachments.
 */
namespace TorroVo.Sdk.Interface
{
    public interface IDataUsageManager
    {
        void UpdateDatabaseUsage();
        void UpdateAttachmentsUsage();
    }
}
