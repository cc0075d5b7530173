/*
 * Pairs a table's index with its display name and its combined read and write count.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class IndexUsage
    {
        public string DisplayName { get; set; }
        public string TableName { get; set; }
        public string IndexName { get; set; }
        public int TotalReadsAndWrites { get; set; }
    }
}
