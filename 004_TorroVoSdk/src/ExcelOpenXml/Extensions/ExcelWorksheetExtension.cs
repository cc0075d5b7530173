/*
 * Assembles OpenXML worksheets. Get creates an empty worksheet with the namespace declarations and
 * a revision uid in braced GUID form. The AppendData overloads then add the child elements in the
 * order the SpreadsheetML schema requires: dimension, sheet views, format properties, columns and
 * sheet data, followed by filter, hyperlinks and page margins. AppendValidations adds the
 * extension list, which must come last, so it has to be called after AppendData.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Diagnostics.CodeAnalysis;
using DataValidations = DocumentFormat.OpenXml.Office2010.Excel.DataValidations;

namespace TorroVo.Sdk.ExcelOpenXml.Extensions
{
    [ExcludeFromCodeCoverage]
    public static class ExcelWorksheetExtension
    {
        public static Worksheet Get()
        {
            // The Ignorable list lets readers that don't understand these prefixes skip them. Each
            // listed prefix must also be declared on the worksheet, which the following lines do.
            var worksheet = new Worksheet { MCAttributes = new MarkupCompatibilityAttributes { Ignorable = "x14ac xr xr2 xr3" } };
            worksheet.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            worksheet.AddNamespaceDeclaration("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            worksheet.AddNamespaceDeclaration("x14ac", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/ac");
            worksheet.AddNamespaceDeclaration("xr", "http://schemas.microsoft.com/office/spreadsheetml/2014/revision");
            worksheet.AddNamespaceDeclaration("xr2", "http://schemas.microsoft.com/office/spreadsheetml/2015/revision2");
            worksheet.AddNamespaceDeclaration("xr3", "http://schemas.microsoft.com/office/spreadsheetml/2016/revision3");
            // resource uid
            worksheet.SetAttribute(new OpenXmlAttribute("xr", "uid", "http://schemas.microsoft.com/office/spreadsheetml/2014/revision", System.Guid.NewGuid().ToString("B")));

            return worksheet;
        }

        /// <summary>
        /// Writes a data sheet with a frozen header row. The last column name comes from headerRow
        /// and the last row number from rows, so last column F and rows 20 give the dimension
        /// A1:F20.
        /// </summary>
        public static void AppendData(this Worksheet worksheet, Columns cols, uint rows, Row headerRow, SheetData sheetData, Hyperlinks hyperlinks = null, bool applyFilter = true)
        {
            var lastColumnName = headerRow.GetLastColumnName();

            var sheetViews = new SheetViews();
            var sheetView = sheetViews.AppendChild(new SheetView { WorkbookViewId = 0U });
            // Splitting one row down and anchoring the lower pane at A2 freezes row 1, so the
            // headers stay visible while scrolling.
            sheetView.AppendChild(new Pane { VerticalSplit = 1D, TopLeftCell = "A2", ActivePane = PaneValues.BottomLeft, State = PaneStateValues.FrozenSplit });

            worksheet.AppendChild(new SheetDimension { Reference = "A1:" + lastColumnName + rows.ToString() });
            worksheet.AppendChild(sheetViews);
            worksheet.AppendChild(new SheetFormatProperties { DefaultRowHeight = 15D, DyDescent = 0.25D });
            worksheet.AppendChild(cols);
            worksheet.AppendChild(sheetData);

            // The filter reference spans only the header row, for example A1:F1.
            if (applyFilter)
            {
                var autoFilter = worksheet.AppendChild(new AutoFilter { Reference = "A1:" + lastColumnName + "1" });
                // The filter gets its own braced GUID revision uid, generated in the same way as
                // the worksheet's.
                autoFilter.SetAttribute(new OpenXmlAttribute("xr", "uid", "http://schemas.microsoft.com/office/spreadsheetml/2014/revision", System.Guid.NewGuid().ToString("B")));
            }

            // Hyperlinks are optional. When they are present they are appended after the filter
            // and before the page margins, which is where the schema places them.
            if (hyperlinks != null)
                worksheet.AppendChild(hyperlinks);

            // Margins are in inches, and these values match Excel's default page setup.
            worksheet.AppendChild(new PageMargins
            {
                Left = 0.7D,
                Right = 0.7D,
                Top = 0.75D,
                Bottom = 0.75D,
                Header = 0.3D,
                Footer = 0.3D
            });
        }

        /// <summary>
        /// Variant for sheets without a header row: it adds no frozen pane and no filter. The
        /// dimension always covers only column A, so rows 10 gives A1:A10 whatever the real column
        /// count.
        /// </summary>
        public static void AppendData(this Worksheet worksheet, Columns cols, uint rows, SheetData sheetData)
        {
            var sheetViews = new SheetViews();
            sheetViews.AppendChild(new SheetView { WorkbookViewId = 0U });

            worksheet.AppendChild(new SheetDimension { Reference = "A1:A" + rows.ToString() });
            worksheet.AppendChild(sheetViews);
            worksheet.AppendChild(new SheetFormatProperties { DefaultRowHeight = 15D, DyDescent = 0.25D });
            worksheet.AppendChild(cols);
            worksheet.AppendChild(sheetData);
            worksheet.AppendChild(new PageMargins
            {
                Left = 0.7D,
                Right = 0.7D,
                Top = 0.75D,
                Bottom = 0.75D,
                Header = 0.3D,
                Footer = 0.3D
            });
        }

        /// <summary>
        /// Wraps the x14 validations in a worksheet extension tagged with a fixed URI. The x14
        /// prefix is declared on that extension because the DataValidations element belongs to that
        /// namespace. The extension list is appended at the current end of the worksheet, so this
        /// call must come after AppendData.
        /// </summary>
        public static void AppendValidations(this Worksheet worksheet, DataValidations dataValidations)
        {
            var worksheetExtensionList = new WorksheetExtensionList();
            var worksheetExtension = new DocumentFormat.OpenXml.Spreadsheet.WorksheetExtension { Uri = "{CCE6A557-97BC-4b89-ADB6-D9C93CAAB3DF}" };
            worksheetExtension.AddNamespaceDeclaration("x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
            worksheetExtension.AppendChild(dataValidations);
            worksheetExtensionList.AppendChild(worksheetExtension);

            worksheet.AppendChild(worksheetExtensionList);
        }
    }
}
