/*
 * Pairs a section label with the WordDataTable that holds its records.
 */
namespace TorroVo.Sdk.Word
{
    public class WordDataFormItemSection
    {
        public string Label { get; set; }
        public WordDataTable RecordTable { get; set; }
    }
}
