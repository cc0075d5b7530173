/*
 * Builds Word and Excel packages in memory with the TorroVo Open XML extensions, then reopens the
 * saved bytes and checks elements, styles and schema validity. Word tests go through
 * WriteAndReopen. It creates a document with an empty body and runs the writing callback. It then
 * disposes the package so it is saved to the stream, and opens the stream again read-only. Form
 * tests assemble WordDataForm tabs, sections and WordDataTable items, with SetStyles run before
 * any heading is appended. Spreadsheet tests append rows, cells and list validations, then check
 * cell references, data types, style indexes and validation ranges.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.ExcelOpenXml.Extensions;
using TorroVo.Sdk.Word;
using TorroVo.Sdk.WordOpenXml.Extensions;
using TorroVo.Sdk.WordOpenXml.Styles;
using Xunit;
using Cell = DocumentFormat.OpenXml.Spreadsheet.Cell;
using Row = DocumentFormat.OpenXml.Spreadsheet.Row;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Break = DocumentFormat.OpenXml.Wordprocessing.Break;
using Columns = DocumentFormat.OpenXml.Spreadsheet.Columns;
using Column = DocumentFormat.OpenXml.Spreadsheet.Column;
using WordTable = DocumentFormat.OpenXml.Wordprocessing.Table;
using X14 = DocumentFormat.OpenXml.Office2010.Excel;

namespace ZenreTix.Tests.Sdk
{
    public class DocumentOutputTests
    {
        /// <summary>
        /// The tests use columns 1 and 2 and rows from 1; rich marks the value as HTML to convert.
        /// </summary>
        private static WordDataTableItem Item(string label, string value, int column, int row, bool rich = false)
        {
            return new WordDataTableItem { Label = label, Value = value, Column = column, Row = row, IsRichText = rich };
        }

        /// <summary>Writes into a new Word package, then opens the saved bytes again.</summary>
        private static WordprocessingDocument WriteAndReopen(Action<MainDocumentPart, Body> write)
        {
            // The stream is not disposed here because the reopened document reads from it; the
            // caller disposes the returned document.
            var stream = new MemoryStream();
            using (var document = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document))
            {
                var mainPart = document.AddMainDocumentPart();
                mainPart.Document = new Document(new Body());
                write(mainPart, mainPart.Document.Body);
            }
            // Leaving the using block saves the created package, and the position must return to 0
            // before reopening.
            stream.Position = 0;
            // false opens the package read-only.
            return WordprocessingDocument.Open(stream, false);
        }

        private static WordprocessingDocument WriteAndReopen(WordDataForm form)
        {
            return WriteAndReopen((mainPart, body) =>
            {
                // SetStyles runs first, so the headings and cells written next can refer to its
                // style IDs.
                mainPart.SetStyles();
                body.AppendH1(form.Label);
                body.ProcessWordDataFormItem(form, mainPart);
            });
        }

        /// <summary>
        /// One tab with one unlabeled section in the first column holds the items; no other tab or
        /// section is added.
        /// </summary>
        private static WordDataForm OneSectionForm(params WordDataTableItem[] items)
        {
            var table = new WordDataTable();
            table.Items.AddRange(items);
            var tab = new WordDataFormItemTab();
            tab.Column1Sections.Add(new WordDataFormItemSection { RecordTable = table });
            var form = new WordDataForm { Label = "Form" };
            form.Tabs.Add(tab);
            return form;
        }

        [Fact]
        public void DataFormIsWrittenToWordAndReadBack()
        {
            var details = new WordDataTable();
            details.Items.AddRange(new[]
            {
                Item("Name", "Ann Lee", 1, 1),
                Item("Ward", "  ", 1, 2),
                Item("Notes", "<p><b>Allergic</b> to &amp; nuts</p>", 2, 4, rich: true),
            });
            // The whitespace-only Ward entry is removed first, and rows are then renumbered, so
            // Notes moves from row 4 to row 1 beside Name. Balancing then finds one entry per
            // column and leaves them as they are.
            details.RemoveEntriesWithEmptyValues();
            details.CorrectRowIndexes();
            details.BalanceColumns();
            var tab = new WordDataFormItemTab { Label = "General" };
            tab.Column1Sections.Add(new WordDataFormItemSection { Label = "Details", RecordTable = details });
            // The empty section and the second tab without sections are expected to add nothing to
            // the output.
            tab.Column2Sections.Add(new WordDataFormItemSection { Label = "Empty", RecordTable = new WordDataTable() });
            var form = new WordDataForm { Label = "Patient record" };
            form.Tabs.Add(tab);
            form.Tabs.Add(new WordDataFormItemTab { Label = "Nothing" });

            using (var document = WriteAndReopen(form))
            {
                var mainPart = document.MainDocumentPart;
                var styleIds = mainPart.StyleDefinitionsPart.Styles.Elements<Style>().Select(s => s.StyleId.Value).ToList();
                // Exactly these six style IDs are expected, in this order.
                Assert.Equal(new[] { "Heading1", "Heading2", "Heading3", "TableWithOuterBorder", "CellLabel", "customHeading" }, styleIds);

                var body = mainPart.Document.Body;
                var title = body.Elements<Paragraph>().First();
                Assert.Equal("Patient record", title.InnerText);
                Assert.Equal("Heading1", title.ParagraphProperties.ParagraphStyleId.Val.Value);

                // One page table for the one tab with content; the empty section adds no cell.
                var page = Assert.Single(body.Elements<WordTable>());
                var cell = Assert.Single(Assert.Single(page.Elements<TableRow>()).Elements<TableCell>());
                Assert.Equal("Details", cell.Elements<Paragraph>().First().InnerText);

                var record = Assert.Single(cell.Elements<WordTable>());
                var cells = Assert.Single(record.Elements<TableRow>()).Elements<TableCell>().ToList();
                // The plain value follows its label with two spaces in the text. The rich value is
                // decoded HTML, so &amp; reads as &, and it follows its label with one space.
                Assert.Equal(new[] { "Name:  Ann Lee", "Notes: Allergic to & nuts" }, cells.Select(c => c.InnerText));
                // Two columns share the width: 2500 fiftieths of a percent each.
                Assert.All(cells, c => Assert.Equal("2500", c.TableCellProperties.TableCellWidth.Width.Value));
                // Each cell paragraph is left aligned; the label run carries the CellLabel colour and
                // bold, and the converted HTML keeps its own bold run.
                Assert.All(cells, c => Assert.Equal(JustificationValues.Left, c.Elements<Paragraph>().Single().ParagraphProperties.Justification.Val.Value));
                // 00768d is the hex RGB colour expected on the label run.
                Assert.Equal("00768d", cells[0].Descendants<Run>().First().RunProperties.Color.Val.Value);
                // Runs are matched by local name, an r that holds a b, so both the label run and
                // the run converted from <b> count.
                var boldRuns = cells[1].Descendants().Where(e => e.LocalName == "r" && e.Descendants().Any(d => d.LocalName == "b"));
                Assert.Equal(new[] { "Notes: ", "Allergic" }, boldRuns.Select(r => r.InnerText));
            }
        }

        [Theory]
        [InlineData("<span></span>", "<span></span>", false)]
        [InlineData("<p>Allergic</p>", "Allergic", true)]
        public void RichTextIsConvertedOrKeptAsWrittenWhenItHoldsNoContent(string html, string expectedText, bool converted)
        {
            using (var document = WriteAndReopen(OneSectionForm(Item("Notes", html, 1, 1, rich: true))))
            {
                // Descendants come in document order, so the last table cell is the record cell
                // inside the page cell.
                var cell = document.MainDocumentPart.Document.Body.Descendants<TableCell>().Last();
                Assert.Equal("Notes: " + expectedText, cell.InnerText);
                // Converted HTML joins the cell paragraph after a line break, as a paragraph may not hold paragraphs.
                Assert.Equal(1, cell.Descendants().Count(e => e.LocalName == "p"));
                // A span with no content is written as its literal markup, so no break is expected
                // for it.
                Assert.Equal(converted, cell.Descendants<Break>().Any());
            }
        }

        [Theory]
        [InlineData(5, 2, 4, 3)]
        [InlineData(1, 3, 2, 2)]
        [InlineData(0, 2, 1, 1)]
        [InlineData(3, 2, 3, 2)]
        public void BalancingMovesOverflowRowsSoTheFirstColumnHoldsAtMostOneMore(int first, int second, int expectedFirst, int expectedSecond)
        {
            var table = new WordDataTable();
            table.Items.AddRange(Enumerable.Range(1, first).Select(r => Item("a" + r, "x", 1, r)));
            table.Items.AddRange(Enumerable.Range(1, second).Select(r => Item("b" + r, "x", 2, r)));

            // Worked cases: 5 and 2 rows make 7, split 4 and 3. From 1 and 3, one row moves to the
            // first column, making 2 and 2. 0 and 2 give 1 and 1. 3 and 2 already differ by one
            // and stay.
            table.BalanceColumns();

            var column1 = table.GetEntriesFromColumn(1).Select(e => e.Row).OrderBy(r => r);
            var column2 = table.GetEntriesFromColumn(2).Select(e => e.Row).OrderBy(r => r);
            // Rows in each column are expected renumbered from 1 without gaps, and no item is
            // lost.
            Assert.Equal(Enumerable.Range(1, expectedFirst), column1);
            Assert.Equal(Enumerable.Range(1, expectedSecond), column2);
            Assert.Equal(first + second, table.Items.Count);
        }

        [Fact]
        public void MultiRecordHeaderIsAValidBorderedParagraphFollowedByAPageBreak()
        {
            using (var document = WriteAndReopen((mainPart, body) =>
            {
                // InnerText joins run texts without separators, so the two labels of the header
                // read as one string.
                body.AppendMultiRecordsHeader("patient", 2);
                body.NewPageBreak();
            }))
            {
                // An empty result means the header paragraph and the page break fit the Office
                // 2010 schema.
                Assert.Empty(new OpenXmlValidator(FileFormatVersions.Office2010).Validate(document));
                var paragraphs = document.MainDocumentPart.Document.Body.Elements<Paragraph>().ToList();
                Assert.Equal("Record Type: patientNumber of Records: 2", paragraphs[0].InnerText);
                Assert.Equal(BorderValues.Single, paragraphs[0].ParagraphProperties.ParagraphBorders.TopBorder.Val.Value);
                // The page break sits in its own second paragraph.
                Assert.Equal(BreakValues.Page, paragraphs[1].Descendants<Break>().Single().Type.Value);
            }
        }

        [Fact]
        public void BorderedTitleKeepsItsStyleInOneValidParagraph()
        {
            // The true argument is expected to add a dashed bottom border in the same paragraph
            // that carries the Heading2 style.
            using (var document = WriteAndReopen((mainPart, body) => body.AppendTitle<H2>("Visits", true)))
            {
                Assert.Empty(new OpenXmlValidator(FileFormatVersions.Office2010).Validate(document));
                var properties = Assert.Single(document.MainDocumentPart.Document.Body.Elements<Paragraph>()).ParagraphProperties;
                Assert.Equal("Heading2", properties.ParagraphStyleId.Val.Value);
                Assert.Equal(BorderValues.Dashed, properties.ParagraphBorders.BottomBorder.Val.Value);
            }
        }

        [Fact]
        public void StylesAreAddedOnceWhenSetTwice()
        {
            using (var stream = new MemoryStream())
            using (var document = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document))
            {
                var mainPart = document.AddMainDocumentPart();
                mainPart.Document = new Document(new Body());
                mainPart.SetStyles();
                // A second SetStyles call must not add duplicates, so the count stays at six.
                mainPart.SetStyles();
                Assert.Equal(6, mainPart.StyleDefinitionsPart.Styles.Elements<Style>().Count());
            }
        }

        [Fact]
        public void SpreadsheetWithListValidationsIsWrittenAndReadBack()
        {
            var stream = new MemoryStream();
            using (var document = SpreadsheetDocument.Create(stream, SpreadsheetDocumentType.Workbook))
            {
                var workbookPart = document.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();
                var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();

                var header = new Row { RowIndex = 1U };
                // 28 header cells run past column Z, so AA1 and AB1 exercise two-letter column
                // names.
                header.AppendHeaderCells(Enumerable.Range(1, 28).Select(i => "Field " + i).ToArray());
                var data = new Row { RowIndex = 2U };
                // Row 2 cells are expected at A2 to D2; the text "7" given the Integer field type
                // is written as a number cell.
                data.AppendCell(2U, "Ann");
                data.AppendCell(2U, 41);
                data.AppendCell(2U, "Yes");
                data.AppendCell(2U, "7", BusinessObjectFieldType.Integer);
                // The Yes/No list goes on column C. The list from sheet Lists, column B rows 1 to
                // 12, goes on column D from row 2. Both ranges are expected to stop at row 5000.
                var validations = DataValidationsExtension.CreateValidations();
                validations.AppendYesNoDataValidation("C");
                validations.AppendListValidation("D", 2, "Lists", "B", 12);

                var worksheet = ExcelWorksheetExtension.Get();
                // One column definition covers all 28 columns; the expected dimension is A1:AB2,
                // and the auto filter covers the header row A1:AB1.
                ExcelWorksheetExtension.AppendData(worksheet, new Columns(new Column { Min = 1U, Max = 28U, Width = 12D, CustomWidth = true }), 2U, header, new SheetData(header, data));
                worksheet.AppendValidations(validations);
                worksheetPart.Worksheet = worksheet;
                // The sheet entry links the workbook to the worksheet part by relationship ID.
                workbookPart.Workbook.AppendChild(new Sheets(new Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = 1U, Name = "Data" }));
            }

            stream.Position = 0;
            using (var document = SpreadsheetDocument.Open(stream, false))
            {
                // Schema order only; the style indexes point into the caller's stylesheet.
                Assert.Empty(new OpenXmlValidator(FileFormatVersions.Office2010).Validate(document).Where(e => e.ErrorType == ValidationErrorType.Schema));
                var sheet = document.WorkbookPart.WorksheetParts.Single().Worksheet;
                Assert.Equal("A1:AB2", sheet.GetFirstChild<SheetDimension>().Reference.Value);
                Assert.Equal("A1:AB1", sheet.GetFirstChild<AutoFilter>().Reference.Value);
                var rows = sheet.GetFirstChild<SheetData>().Elements<Row>().ToList();
                Assert.Equal(new[] { "Z1", "AA1", "AB1" }, rows[0].Elements<Cell>().Skip(25).Select(c => c.CellReference.Value));
                Assert.Equal(new[] { "A2", "B2", "C2", "D2" }, rows[1].Elements<Cell>().Select(c => c.CellReference.Value));
                // All four values are read back as cell text.
                Assert.Equal(new[] { "Ann", "41", "Yes", "7" }, rows[1].Elements<Cell>().Select(c => c.CellValue.Text));

                var dataValidations = sheet.Descendants<X14.DataValidations>().Single();
                // The validations are expected in the Office 2010 X14 namespace, two of them;
                // formula and range are joined by | for comparison.
                Assert.Equal(2U, dataValidations.Count.Value);
                Assert.Equal(new[] { "\"Yes,No\"|C2:C5000", "Lists!$B$1:$B$12|D2:D5000" },
                    dataValidations.Elements<X14.DataValidation>().Select(v => v.DataValidationForumla1.InnerText + "|" + v.ReferenceSequence.InnerText));
            }
        }

        [Theory]
        [InlineData(41, "Number", "41")]
        [InlineData(41L, "String", "41")]
        [InlineData(" ", "String", "")]
        [InlineData(null, "String", "")]
        public void CellTypeFollowsTheValueTypeAndBlankTextIsWrittenEmpty(object value, string expectedType, string expectedText)
        {
            var row = new Row();
            // An int becomes a Number cell, while a long, whitespace text or null becomes a String
            // cell. Blank values are written as empty text, and style index 1 is expected in every
            // case.
            row.AppendCell(3U, value);

            var cell = row.Elements<Cell>().Single();
            Assert.Equal(expectedType, cell.DataType.Value.ToString());
            Assert.Equal(expectedText, cell.CellValue.Text);
            Assert.Equal(1U, cell.StyleIndex.Value);
        }

        [Theory]
        [InlineData(BusinessObjectFieldType.Integer, "Number", 3U)]
        [InlineData(BusinessObjectFieldType.Text, "String", 3U)]
        [InlineData(BusinessObjectFieldType.Date, "String", 1U)]
        public void CellTypeAndStyleFollowTheFieldType(BusinessObjectFieldType fieldType, string expectedType, uint expectedStyle)
        {
            var row = new Row();
            // With a field type, Integer gives Number and Text gives String, both with style 3;
            // Date is written as a String with style 1.
            row.AppendCell(3U, "12", fieldType);

            var cell = row.Elements<Cell>().Single();
            Assert.Equal(expectedType, cell.DataType.Value.ToString());
            Assert.Equal(expectedStyle, cell.StyleIndex.Value);
        }

        [Theory]
        [InlineData(26, "Z")]
        [InlineData(27, "AA")]
        public void LastColumnNameCountsCellsInSpreadsheetLetters(int cells, string expected)
        {
            var row = new Row();
            // The cell count maps to spreadsheet letters: 26 cells end at Z and 27 at AA.
            row.AppendHeaderCells(Enumerable.Repeat("h", cells).ToArray());
            Assert.Equal(expected, row.GetLastColumnName());
        }
    }
}
