/*
 * Creates worksheet roots that carry the namespace declarations and a random revision uid, then
 * fills one with its layout and data in the element order that the SpreadsheetML schema requires.
 * AppendData expects a worksheet with no children yet, such as one from Get. It takes the last
 * column from the header row to size both the dimension and the auto filter.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace TorroVo.Sdk.ExcelOpenXml.Extensions
{
    public static class WorksheetExtension
    {
        public static Worksheet Get()
        {
            Worksheet workSheet = new Worksheet();
            // The prefixes marked ignorable are declared below, so readers that don't know them
            // can skip those parts; the uid is a new brace-wrapped GUID on each call.
            workSheet.MCAttributes = new MarkupCompatibilityAttributes { Ignorable = "x14ac xr xr2 xr3" };

            workSheet.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            workSheet.AddNamespaceDeclaration("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            workSheet.AddNamespaceDeclaration("x14ac", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/ac");
            workSheet.AddNamespaceDeclaration("xr", "http://schemas.microsoft.com/office/spreadsheetml/2014/revision");
            workSheet.AddNamespaceDeclaration("xr2", "http://schemas.microsoft.com/office/spreadsheetml/2015/revision2");
            workSheet.AddNamespaceDeclaration("xr3", "http://schemas.microsoft.com/office/spreadsheetml/2016/revision3");
            workSheet.SetAttribute(new OpenXmlAttribute("xr", "uid", "http://schemas.microsoft.com/office/spreadsheetml/2014/revision", System.Guid.NewGuid().ToString("B")));

            return workSheet;
        }

        public static void AppendData(
            this Worksheet worksheet, Columns cols, uint rows,
            Row headerRow, SheetData sheetData,
            Hyperlinks hyperlinks = null, bool applyFilter = true)
        {
            // The header row must already hold all its cells, because its cell count fixes the
            // last column. With rows = 10, the dimension runs from A1 to that column on row 10.
            string lastColumnIndex = ExcelRowExtension.GetLastColumnName(headerRow);

            SheetViews firstSheetViews = new SheetViews();
            SheetView firstSheetView = new SheetView() { WorkbookViewId = (UInt32Value)0U };

            firstSheetViews.Append(firstSheetView);

            // A vertical split of one row, with A2 as the top-left cell, freezes the header row so
            // it stays visible while scrolling.
            Pane pane = new Pane()
            {
                VerticalSplit = 1D,
                TopLeftCell = "A2",
                ActivePane = PaneValues.BottomLeft,
                State = PaneStateValues.Frozen
            };
            firstSheetView.Append(pane);

            // Children are appended in schema order: dimension, sheet views, format properties,
            // columns, data, then filter, hyperlinks and margins. Appending them out of order can
            // produce a file that Excel reports as corrupt.
            worksheet.Append(
                new SheetDimension(){ Reference = "A1:" + lastColumnIndex + rows.ToString() }
            );
            worksheet.Append(firstSheetViews);
            worksheet.Append(
                new SheetFormatProperties {
                    DefaultRowHeight = 15D, DyDescent = 0.25D
                }
            );
            worksheet.Append(cols);
            worksheet.Append(sheetData);
            
            if (applyFilter)
            {
                // The filter range covers only the header row; Excel applies it to the data rows
                // beneath.
                AutoFilter autoFilter = new AutoFilter() { Reference = "A1:" + lastColumnIndex + "1" };
                autoFilter.SetAttribute(new OpenXmlAttribute("xr", "uid", "http://schemas.microsoft.com/office/spreadsheetml/2014/revision", System.Guid.NewGuid().ToString("B")));
                worksheet.Append(autoFilter);
            }

            if(hyperlinks != null)
            {
                worksheet.Append(hyperlinks);
            }

            // These values are in inches, the unit SpreadsheetML uses for page margins.
            worksheet.Append(new PageMargins()
            {
                Left = 0.7,
                Right = 0.7,
                Top = 0.75,
                Bottom = 0.75,
                Header = 0.3,
                Footer = 0.3,
            });
        }
    }
}
