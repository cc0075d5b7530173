/*
 * Holds one table's data and index sizes in kilobytes and its record count.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class TableDiscUsage
    {
        public string DisplayName { get; set; }
        public string TableName { get; set; }
        public int DataSizeInKB { get; set; }
        public int IndexSizeInKB { get; set; }
        public int Records { get; set; }
    }
}
