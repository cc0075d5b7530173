/*
 * Describes one cell of a WordDataTable and adds a list extension that renumbers rows to 1..n.
 */
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.Word
{
    public class WordDataTableItem
    {
        public string Label { get; set; }
        public string Value { get; set; }

        public int Column { get; set; }

        public int Row { get; set; }

        public bool IsRichText { get; set; }
    }

    public static class WordDataTableItemExtensions
    {
        /// <summary>
        /// Sorts by Row, with ties keeping their list order, and numbers from 1: rows 2, 5, 5 and 9
        /// become 1, 2, 3 and 4.
        /// </summary>
        public static void RemoveGapsInRowIndexes(this List<WordDataTableItem> entries)
        {
            var updatedEntries = new List<WordDataTableItem>();
            entries = entries.OrderBy(e => e.Row).ToList();
            var rowIndex = 1;
            foreach (var entry in entries)
            {
                if (entry.Row != rowIndex)
                    entry.Row = rowIndex;
                updatedEntries.Add(entry);
                rowIndex++;
            }
            // The new Row values live on the shared items; the caller's list keeps its original
            // order.
            entries = updatedEntries;
        }

    }
}
