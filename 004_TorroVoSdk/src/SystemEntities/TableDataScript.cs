/*
 * Plain holder for a named script with update and delete flags, an export order and a primary-key
 * column name.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class TableDataScript
    {
        public string Name { get; set; }
        public bool CanUpdate { get; set; }
        public bool CanDelete { get; set; }
        public int ExportOrder { get; set; }
        public string PrimaryKeyColumnName { get; set; }
        public string Script { get; set; }

    }
}
