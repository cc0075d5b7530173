namespace TorroVo.Sdk.ExcelOpenXml
{
    /// <summary>
    /// Spreadsheet column letters by zero-based column index: 0 is "A", 25 is "Z", 26 is "AA".
    /// </summary>
    public class ColumnCaption
    {
        public static ColumnCaption Instance { get; } = new ColumnCaption();

        private ColumnCaption()
        {
        }

        public string Get(int index)
        {
            var caption = string.Empty;
            for (var n = index + 1; n > 0; n = (n - 1) / 26)
                caption = (char)('A' + (n - 1) % 26) + caption;
            return caption;
        }
    }
}
