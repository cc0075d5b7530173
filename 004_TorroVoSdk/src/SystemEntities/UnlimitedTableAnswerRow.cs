/*
 * Plain holder pairing a grid row id with a row number.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class UnlimitedTableAnswerRow
    {
        public int GridRowId { get; set; }
        public int RowNumber { get; set; }
    }
}
