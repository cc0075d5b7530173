/*
 * Builds a bordered grid table from a WordDataTable and appends it to a table cell, followed by an
 * empty paragraph. Each grid position is looked up among the table's items by 1-based row and
 * column. A found item becomes a styled label plus its value, written either as plain text or
 * converted from HTML, and an empty position gets an empty paragraph. Returns false without
 * touching the cell when either dimension is zero.
 */
using TorroVo.Sdk.Word;
using LorvoVia.Foundation.Logging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using HtmlToOpenXml;
using System;
using System.Linq;
using TableCell = DocumentFormat.OpenXml.Wordprocessing.TableCell;
using TableRow = DocumentFormat.OpenXml.Wordprocessing.TableRow;

namespace TorroVo.Sdk.WordOpenXml.Extensions
{
    public static class TableCellExtension
    {
        public static bool AppendTable(this TableCell parent, WordDataTable wordTable, MainDocumentPart mainPart)
        {
            var maxRowNo = wordTable.GetMaxColumns();
            var maxRowRol = wordTable.GetMaxRows();
            // maxRowNo holds the column count and maxRowRol the row count, as the loops below use
            // them.
            if (maxRowNo == 0 || maxRowRol == 0) return false;
            var table = new Table();
            table.Append(new Styles.TableWithOuterBorder().TableProperties);
            for (var i = 0; i < maxRowRol; i++)
            {
                var tr = new TableRow();
                for (var j = 0; j < maxRowNo; j++)
                {
                    var tc = new TableCell();
                    var tcp = new TableCellProperties();
                    var tcw = new TableCellWidth()
                    {
                        Type = TableWidthUnitValues.Pct
                    };
                    // Percentage widths are in fiftieths of a percent, so 5000 is the full width.
                    // Integer division, so with 3 columns each cell is 1666 and widths sum to 4998.
                    var width = 5000 / maxRowNo;
                    tcw.Width = width.ToString();
                    tcp.TableCellWidth = tcw;
                    tc.TableCellProperties = tcp;
                    var paragraphProperties = new ParagraphProperties();
                    paragraphProperties.AppendChild(new Justification() { Val = JustificationValues.Left });

                    // Loop indices start at zero while item positions start at one; if several
                    // items share a position, the first one wins.
                    var ct = wordTable.Items.FirstOrDefault(x => x.Row == i + 1 && x.Column == j + 1);
                    var p = new Paragraph(paragraphProperties);
                    if (ct != null)
                    {
                        // For label "Name" and plain value "Bob", the paragraph reads "Name: " in
                        // the label style followed by " Bob".
                        p.AppendText<Styles.CellLabel>(ct.Label + ": ");
                        if (ct.IsRichText == false)
                            p.AppendText(" " + ct.Value);
                        else
                        {
                            try
                            {
                                var htmlConverter = new HtmlConverter(mainPart);
                                // p is not yet in the cell, so the HTML path merges converted
                                // paragraphs into p instead of inserting them after it.
                                p.AppendText(ct.Value, htmlConverter);
                            }
                            catch (Exception ex)
                            {
                                // Any conversion failure is logged and the value is written as
                                // plain text, so one bad cell does not abort the table.
                                Logger.TraceError(ex);
                                p.AppendText(" " + ct.Value);
                            }
                        }
                    }
                    tc.Append(p);
                    tr.Append(tc);
                }
                table.Append(tr);
            }

            parent.Append(table);
            parent.Append(new Paragraph()); // 表の直後に段落がないと PDF 変換時に表示が消える
            return true;
        }
    }
}
