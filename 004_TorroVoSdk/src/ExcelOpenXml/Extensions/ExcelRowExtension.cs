/*
 * Builds spreadsheet cells and appends them to a row, taking each cell's column letter from how
 * many cells the row already holds, so cells must be appended left to right through these methods.
 * Header cells get the header style and always reference row 1. Data cells take their row number
 * from the caller and get their data type either from the value's runtime type or from a field
 * type, which also picks the style. Every value is written as text, and null or blank values
 * become an empty string.
 */
using LorvoVia.Foundation.Enums;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace TorroVo.Sdk.ExcelOpenXml.Extensions
{
    [ExcludeFromCodeCoverage]
    public static class ExcelRowExtension
    {
        public static void AppendHeaderCells(this Row row, params string[] textArray)
        {
            foreach (var text in textArray)
            {
                AppendHeaderCell(row, text);
            }
        }

        public static void AppendHeaderCell(this Row row, string text)
        {
            // The column part comes from the current cell count, so the first header cell on an
            // empty row gets the column for index 0, the next one index 1, and so on.
            Cell c = new Cell()
            {
                CellReference = GetColumnName(row) + 1.ToString(),
                StyleIndex = 2,//ヘッダー用
                DataType = CellValues.String
            };
            c.AppendChild(new CellValue { Text = GetExcelCompatibleString(text) });

            row.AppendChild(c);
        }

        /// <summary>
        /// The rowNumber is not compared with the row's own RowIndex, so the caller must pass the
        /// matching number.
        /// </summary>
        public static void AppendCell(this Row row, uint rowNumber, object value, uint styleIndex = 1)
        {
            Cell c = new Cell()
            {
                CellReference = GetColumnName(row) + rowNumber.ToString(),
                StyleIndex = styleIndex,
                DataType = GetDataType(value)
            };
            c.AppendChild(new CellValue { Text = GetExcelCompatibleString(value) });

            row.AppendChild(c);
        }

        public static void AppendCell(this Row row, uint rowNumber, string value, BusinessObjectFieldType fieldType)
        {
            Cell c = new Cell()
            {
                CellReference = GetColumnName(row) + rowNumber.ToString(),
                StyleIndex = GetStyleIndex(fieldType),
                DataType = GetDataType(fieldType)
            };
            c.AppendChild(new CellValue { Text = GetExcelCompatibleString(value) });

            row.AppendChild(c);
        }

        /// <summary>
        /// This names the column that the next appended cell will occupy, not a filled one;
        /// GetLastColumnName passes the count minus one to name the last existing cell's column.
        /// </summary>
        public static string GetColumnName(this Row row)
        {
            var columnCount = row.Elements<Cell>().Count();

            return TorroVo.Sdk.ExcelOpenXml.ColumnCaption.Instance.Get(columnCount);
        }

        public static string GetLastColumnName(this Row row)
        {
            var columnCount = row.Elements<Cell>().Count();

            return TorroVo.Sdk.ExcelOpenXml.ColumnCaption.Instance.Get(columnCount - 1);
        }

        private static CellValues GetDataType(object val)
        {
            if (val == null) return CellValues.String;

            // Matching is by full type name, so only int and decimal become Number; a long, a
            // double or a boxed enum, for example, is written as String.
            string type = val.GetType().ToString();
            switch (type)
            {
                case "System.Int32":
                case "System.Decimal":
                    return CellValues.Number;

                default:
                    return CellValues.String;
            }
        }

        private static CellValues GetDataType(BusinessObjectFieldType fieldType)
        {
            if (fieldType == BusinessObjectFieldType.Unknown) return CellValues.String;

            switch (fieldType)
            {
                case BusinessObjectFieldType.Int:
                case BusinessObjectFieldType.Numeric:
                case BusinessObjectFieldType.UniqueNumber:
                    return CellValues.Number;

                default:
                    return CellValues.String;
            }
        }

        private static UInt32Value GetStyleIndex(BusinessObjectFieldType fieldType)
        {
            // Text shares style 3 with the numeric types even though GetDataType keeps it a String
            // cell; Unknown and every other field type use style 1.
            if (fieldType == BusinessObjectFieldType.Unknown) return 1;

            switch (fieldType)
            {
                case BusinessObjectFieldType.Int:
                case BusinessObjectFieldType.Numeric:
                case BusinessObjectFieldType.Text:
                case BusinessObjectFieldType.UniqueNumber:
                    return 3; // for numeric text
                default:
                    return 1;
            }
        }
        private static string GetExcelCompatibleString(object cellValue)
        {
            if (cellValue == null) return string.Empty;
            // A value such as "   " is stored as an empty string rather than as spaces.
            if (string.IsNullOrWhiteSpace(cellValue.ToString())) return string.Empty;

            return cellValue.ToString();
        }
    }
}
