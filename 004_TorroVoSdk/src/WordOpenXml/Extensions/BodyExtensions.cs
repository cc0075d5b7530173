/*
 * Appends content to the end of an Open XML Word body: headings, page breaks, a record-count
 * header, and, for data forms, one borderless single-row table per tab whose cells hold that tab's
 * columns. ProcessWordDataFormItem drives the form path and calls AppendDataTable once per column
 * to fill a shared TableRow. The table is added only when at least one cell got content. The
 * heading methods get their paragraph properties by creating an instance of the style type T. Each
 * method appends at the end of the body, so the order of calls sets the order in the document.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.Word;
using TorroVo.Sdk.WordOpenXml.Interfaces;
using TorroVo.Sdk.WordOpenXml.Styles;
using LorvoVia.Foundation.Extensions;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace TorroVo.Sdk.WordOpenXml.Extensions
{
    public static class BodyExtensions
    {
        public static void ProcessWordDataFormItem(this Body body, WordDataForm WordDataFormItem, MainDocumentPart mainPart)
        {
            foreach (var _WordDataFormItemTab in WordDataFormItem.Tabs)
            {
                if (_WordDataFormItemTab.Column1Sections.Count + _WordDataFormItemTab.Column2Sections.Count + _WordDataFormItemTab.Column3Sections.Count == 0)
                    continue;

                var hasItem = false;

                var tableRow = new TableRow();

                // Each call adds at most one cell, so a row holds one to three cells and an empty
                // column adds none. For example, with column 1 empty and columns 2 and 3 filled,
                // the row gets two cells and column 2's content sits in the first one.
                if (AppendDataTable(tableRow, _WordDataFormItemTab.Column1Sections, mainPart))
                    hasItem = true;
                if (AppendDataTable(tableRow, _WordDataFormItemTab.Column2Sections, mainPart))
                    hasItem = true;
                if (AppendDataTable(tableRow, _WordDataFormItemTab.Column3Sections, mainPart))
                    hasItem = true;

                // No column produced a cell, so the row is empty and the tab is dropped without
                // adding a table.
                if (!hasItem)
                    continue;
                var page = new Table();
                // The table properties go in before the row, so they come first in the table.
                page.AppendChild(new TableWithNoBorder().TableProperties);
                page.AppendChild(tableRow);
                body.AppendChild(page);
                // The empty paragraph after each table keeps tables from consecutive tabs apart.
                body.AppendChild(new Paragraph());
            }
        }

        /// <summary>
        /// Returns true only when the cell got content and was added to the row.
        /// </summary>
        private static bool AppendDataTable(TableRow row, List<WordDataFormItemSection> sections, MainDocumentPart mainPart)
        {
            if (sections == null || sections.Count == 0)
            {
                return false;
            }

            var hasItem = false;

            var cell = new TableCell();
            foreach (var _WordRecordedView in sections)
            {
                // A section whose record table has no items is skipped entirely, including its
                // label, so a label never appears without a table.
                if (_WordRecordedView.RecordTable.Items.Count == 0) continue;
                if (_WordRecordedView.Label.IsNotEmpty())
                {
                    var para = new Paragraph();
                    // The label is written in CustomHeading style and counts as content even if
                    // AppendTable below returns false.
                    para.AppendText<CustomHeading>(_WordRecordedView.Label);
                    cell.AppendChild(para);
                    hasItem = true;
                }
                if (cell.AppendTable(_WordRecordedView.RecordTable, mainPart))
                    hasItem = true;
            }
            // A cell with no content is discarded rather than added as an empty cell.
            if (hasItem)
                row.AppendChild(cell);
            return hasItem;
        }

        public static void AppendH1(this Body body, string title)
        {
            AppendTitle<H1>(body, title);
        }

        public static void AppendH2(this Body body, string title)
        {
            AppendTitle<H2>(body, title);
        }

        public static void AppendH3(this Body body, string title)
        {
            AppendTitle<H3>(body, title);
        }

        public static void AppendTitle<T>(this Body body, string title) where T : ITextStyle
        {
            // An empty title adds nothing. The bordered overload below has no such check.
            if (title.IsEmpty())
                return;
            var para = new Paragraph();
            var r = new Run();
            var t = new Text(title);
            r.AppendChild(t);
            // The paragraph properties are appended before the run so that they come first in the
            // paragraph.
            para.AppendChild(GetParaghProperties<T>());
            para.AppendChild(r);
            body.AppendChild(para);
        }

        public static void AppendTitle<T>(this Body body, string title, bool withBottomBorder) where T : ITextStyle
        {
            var para = new Paragraph();
            var paraProperties = GetParaghProperties<T>();
            if (withBottomBorder)
            {
                var paragraphBorders = new ParagraphBorders();

                // The border size is in eighths of a point, so 5 gives a 0.625 pt dashed line, and
                // the spacing is 1 pt.
                var bottomBorder = new BottomBorder
                {
                    Val = BorderValues.Dashed,
                    Color = "4472C4",
                    ThemeColor = ThemeColorValues.Accent1,
                    Size = 5U,
                    Space = 1U
                };
                paragraphBorders.AppendChild(bottomBorder);
                // This replaces any borders already present in the properties the style supplied.
                paraProperties.ParagraphBorders = paragraphBorders;
            }

            var r = new Run();
            var t = new Text(title);
            r.AppendChild(t);
            para.AppendChild(paraProperties);
            para.AppendChild(r);
            body.AppendChild(para);
        }

        public static void NewPageBreak(this Body body)
        {
            // The page break sits in a run inside its own paragraph.
            var para = new Paragraph();
            var r = new Run();
            var breakObj = new Break { Type = BreakValues.Page };
            r.AppendChild(breakObj);
            para.AppendChild(r);
            body.AppendChild(para);
        }

        public static void AppendMultiRecordsHeader(this Body body, string businessObjectName, int numberOfRecords)
        {
            var color = new Color { Val = "4472C4" };
            // Font sizes are in half-points, so "24" means 12 pt.
            var fontSize = new FontSize { Val = "24" };
            var complexScriptFontSize = new FontSizeComplexScript { Val = "24" };
            var newPara = new Paragraph();
            var paraProps = new ParagraphProperties();
            var paragraphMarkRunProperties = new ParagraphMarkRunProperties();

            // Each use gets a clone because an Open XML element can have only one parent, and
            // appending an already-attached instance throws.
            paragraphMarkRunProperties.AppendChild(color.Clone() as Color);
            paragraphMarkRunProperties.AppendChild(fontSize.Clone() as FontSize);
            paragraphMarkRunProperties.AppendChild(complexScriptFontSize.Clone() as FontSizeComplexScript);

            var paragraphBorders = new ParagraphBorders();

            // A single 3 pt line (24 eighths of a point) above the header.
            var topBorder = new TopBorder
            {
                Val = BorderValues.Single,
                Color = "4472C4",
                ThemeColor = ThemeColorValues.Accent1,
                Size = 24U,
                Space = 1U
            };
            paragraphBorders.AppendChild(topBorder);

            paraProps.AppendChild(paragraphBorders);
            // The paragraph mark gets the same colour and size as the text.
            paraProps.AppendChild(paragraphMarkRunProperties);

            var newRun = new Run();
            var newRunProps = new RunProperties();
            newRunProps.AppendChild(color.Clone() as Color);
            newRunProps.AppendChild(fontSize.Clone() as FontSize);
            newRunProps.AppendChild(complexScriptFontSize.Clone() as FontSizeComplexScript);
            var recordTypeText = new Text { Text = "Record Type: " + businessObjectName };

            newRun.AppendChild(newRunProps);
            newRun.AppendChild(recordTypeText);

            var recordCountRun = new Run();
            var tabChar = new TabChar();
            var recordCountText = new Text { Text = "Number of Records: " + numberOfRecords.ToString() };

            // The second run copies the first run's formatting, and a tab separates the two texts,
            // e.g. "Record Type: Invoice", a tab, then "Number of Records: 3".
            recordCountRun.AppendChild(newRunProps.Clone() as RunProperties);
            recordCountRun.AppendChild(tabChar);
            recordCountRun.AppendChild(recordCountText);

            newPara.AppendChild(paraProps);
            newPara.AppendChild(newRun);
            newPara.AppendChild(recordCountRun);
            body.AppendChild(newPara);
        }

        /// <summary>
        /// Creates a new T on every call through its parameterless constructor. With no new()
        /// constraint, a T without one fails only at runtime.
        /// </summary>
        private static ParagraphProperties GetParaghProperties<T>() where T : ITextStyle
        {
            return Activator.CreateInstance<T>().ParagraphProperties;
        }
    }
}
