/*
 * Tidies a WordDataTable laid out in one or two columns: cells with blank values are removed, rows
 * are renumbered without gaps, and the longer column's cells below the shorter column's last row
 * are dealt out alternately into both columns. Every operation ends by swapping table.Items for a
 * newly built list, while the cell objects themselves are shared and edited in place. The rebuild
 * in CorrectRowIndexes and in the balancing step keeps only cells from columns 1 and 2.
 */
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.Word
{
    public static class WordDataTableExtensions
    {
        /// <summary>
        /// A cell is kept only if its Value has at least one non-whitespace character; cells in
        /// every column survive, and any row gaps this opens stay until CorrectRowIndexes runs.
        /// </summary>
        public static void RemoveEntriesWithEmptyValues(this WordDataTable table)
        {
            var primaryColumnEntries = table.Items.Where(e => (!string.IsNullOrEmpty(e.Value)) && (!string.IsNullOrWhiteSpace(e.Value))).ToList();
            table.ReplaceEntriesWith(primaryColumnEntries);
        }

        /// <summary>
        /// Items becomes a new list holding the given lists' cells in argument order; calling with
        /// no lists empties the table.
        /// </summary>
        public static void ReplaceEntriesWith(this WordDataTable table, params List<WordDataTableItem>[] entriesRanges)
        {
            table.Items = new List<WordDataTableItem>();
            foreach (var entriesRange in entriesRanges)
            {
                table.Items.AddRange(entriesRange);
            }
        }

        /// <summary>
        /// Example: 5 cells in column 1 and 2 in column 2 give a difference of 3, so column 1 gives
        /// up its cells past row 2.
        /// </summary>
        public static void BalanceColumns(this WordDataTable table)
        {
            // An empty table, or one with no cell in column 2 or higher, has nothing to balance
            // against.
            if (table.AreEntriesInOnlyOneColumn())
            {
                return;
            }
            if (table.AreItemsInFirstColumnBreakingBalance())
            {
                // DistributeItemsEvenly takes the cut-off column first, so here it receives column
                // 2 as the cut-off and column 1 as the column giving up cells.
                var deficitColumnIndex = 1;
                var excessColumnIndex = 2;
                table.DistributeItemsEvenly(excessColumnIndex, deficitColumnIndex);
            }
            else if (table.AreItemsInSecondColumnBreakingBalance())
            {
                // Here column 1 is the cut-off and column 2, the longer one, gives up cells.
                var deficitColumnIndex = 2;
                var excessColumnIndex = 1;
                table.DistributeItemsEvenly(excessColumnIndex, deficitColumnIndex);
            }
        }

        /// <summary>
        /// Each column is renumbered 1..n by itself, and Items is rebuilt with column 1's cells
        /// first.
        /// </summary>
        public static void CorrectRowIndexes(this WordDataTable table)
        {
            if (!table.AreEntriesInOnlyOneColumn())
            {
                var primaryColumnEntries = GetEntriesFromColumn(table, 1);
                var secondColumnEntries = GetEntriesFromColumn(table, 2);
                // Renumbering changes Row on the shared cells but not the order of these lists, so
                // the rebuilt Items keep their earlier order with new Row values.
                primaryColumnEntries.RemoveGapsInRowIndexes();
                secondColumnEntries.RemoveGapsInRowIndexes();
                table.ReplaceEntriesWith(primaryColumnEntries, secondColumnEntries);
            }
            else
            {
                var primaryColumnEntries = GetEntriesFromColumn(table, 1);
                primaryColumnEntries.RemoveGapsInRowIndexes();
                table.ReplaceEntriesWith(primaryColumnEntries);
            }
        }

        public static List<WordDataTableItem> GetEntriesFromColumn(this WordDataTable table, int columnIndex)
        {
            return table.Items.Where(e => e.Column == columnIndex).ToList();
        }

        private static int GetMaximumRowIndexForColumn(this WordDataTable table, int columnIndex)
        {
            var entriesFromColumn = table.GetEntriesFromColumn(columnIndex);

            // An empty column gives 0, which makes every cell of the other column count as past
            // the cut-off.
            return !(entriesFromColumn.Count <= 0) ? entriesFromColumn.Max(e => e.Row) : 0;
        }

        private static bool AreItemsInFirstColumnBreakingBalance(this WordDataTable table)
        {
            var numberOfItemsBreakingBalance = table.GetNumberOfItemsBreakingBalanceBetweenFirstAndSecondColumn();
            // A difference of 0 or 1 counts as balanced, so column 1 may hold one extra cell.
            return (numberOfItemsBreakingBalance > 1);
        }

        private static bool AreItemsInSecondColumnBreakingBalance(this WordDataTable table)
        {
            var numberOfItemsBreakingBalance = table.GetNumberOfItemsBreakingBalanceBetweenFirstAndSecondColumn();
            // Any surplus on the right, even one cell, is out of balance.
            return (numberOfItemsBreakingBalance < 0);
        }

        private static int GetNumberOfItemsBreakingBalanceBetweenFirstAndSecondColumn(this WordDataTable table)
        {
            var primaryColumnItemCount = table.GetEntriesFromColumn(1).Count();
            var secondColumnItemCount = table.GetEntriesFromColumn(2).Count();
            // Positive when column 1 is longer, negative when column 2 is; 4 against 6 gives -2.
            var numberOfItemsBreakingBalance = primaryColumnItemCount - secondColumnItemCount;
            return numberOfItemsBreakingBalance;
        }

        private static bool AreEntriesInOnlyOneColumn(this WordDataTable table)
        {
            // Only cells with Column 2 or higher count, so cells in column 0 or below still give
            // true.
            return table.Items.Where(e => e.Column >= 2).ToList().Count == 0;
        }

        /// <summary>
        /// Example: column 1 has rows 1 to 5 and column 2 rows 1 to 2, so the cut-off is 2; column
        /// 1's rows 3, 4 and 5 are queued and become column 1 row 3, column 2 row 3 and column 1
        /// row 4.
        /// </summary>
        private static void DistributeItemsEvenly(this WordDataTable table, int deficitColumnIndex,int excessColumnIndex)
        {

            var maximumRowIndexInDeficitColumn = table.GetMaximumRowIndexForColumn(deficitColumnIndex);
            var recordsOverMaximumRowIndexInExcessColumn = table
                .GetEntriesFromColumn(excessColumnIndex)
                .Where(e => e.Row > maximumRowIndexInDeficitColumn)
                .ToList();
            // The queue keeps the cells' current Items order, not row order, and that order
            // decides where each one lands.
            var excessColumnRecordQueue = new Queue<WordDataTableItem>();
            foreach (var record in recordsOverMaximumRowIndexInExcessColumn)
            {
                excessColumnRecordQueue.Enqueue(record);
            }

            var deficitColumnEntries = table.GetEntriesFromColumn(deficitColumnIndex);
            var excessColumnEntries = table.GetEntriesFromColumn(excessColumnIndex);
            var deficitColumnUpdatedEntries = new List<WordDataTableItem>();
            var excessColumnUpdatedEntries = new List<WordDataTableItem>();

            // Rows up to the cut-off are copied from both columns by row number; for each row only
            // the first matching cell of a column is kept.
            for (var i = 0; i < maximumRowIndexInDeficitColumn; i++)
            {
                deficitColumnUpdatedEntries.Add(deficitColumnEntries.FirstOrDefault(e => e.Row == i + 1));
                excessColumnUpdatedEntries.Add(excessColumnEntries.FirstOrDefault(e => e.Row == i + 1));
            }

            // An odd count sends a cell to column 1 and an even count to column 2, so column 1
            // receives the first, third and later odd-numbered moved cells.
            var columnCount = 1;
            // Both counters start at the cut-off, so moved cells are numbered from the next row in
            // each column.
            var deficitRowCount = maximumRowIndexInDeficitColumn;
            var excessRowCount = maximumRowIndexInDeficitColumn;
            while (excessColumnRecordQueue.Count > 0)
            {
              
                var entryToMove = excessColumnRecordQueue.Dequeue();
                if (columnCount % 2 != 0)
                {
                    deficitRowCount++;
                    entryToMove.Column = 1;
                    entryToMove.Row = deficitRowCount;
                    deficitColumnUpdatedEntries.Add(entryToMove);
                }
                else
                {
                    excessRowCount++;
                    entryToMove.Column = 2;
                    entryToMove.Row = excessRowCount;
                    excessColumnUpdatedEntries.Add(entryToMove);
                }

                columnCount++;
            }
            // Items is replaced by these two lists alone, so the table ends up holding only cells
            // of the two compared columns.
            table.ReplaceEntriesWith(deficitColumnUpdatedEntries, excessColumnUpdatedEntries);
        }


    }
}
