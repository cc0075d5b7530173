/*
 * Holds a flat list of cells, each placed by its own Column and Row; the two helpers report the
 * highest index in use, not a count, and give 0 when Items is null or empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.Word
{
    public class WordDataTable
    {
        public WordDataTable()
        {
            this.Items = new List<WordDataTableItem>();
        }
        public List<WordDataTableItem> Items { get; set; }

        /// <summary>
        /// Cells in columns 1 and 3 only give 3, not 2, because the largest Column value is
        /// returned.
        /// </summary>
        public int GetMaxColumns()
        {
            if (this.Items is null || this.Items.Count == 0)
                return 0;
            return this.Items.Select(x => x.Column).Max();
        }

        public int GetMaxRows()
        {
            if (this.Items is null || this.Items.Count == 0)
                return 0;
            return this.Items.Select(x => x.Row).Max();
        }
    }
}
