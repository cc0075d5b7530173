using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Table metadata to help with displaying the table and questions
    /// </summary>
    public class TableDisplay
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TableDisplay"/> class.
        /// </summary>
        public TableDisplay()
        {
            this.Rows = new List<TableRowDisplay>();
            // Borders are on by default; set DisplayBorder to false to turn them off.
            this.DisplayBorder = true;
        }

        /// <summary>
        /// Gets or sets the rows.
        /// </summary>
        /// <value>
        /// The rows.
        /// </value>
        public List<TableRowDisplay> Rows { get; set; }

        /// <summary>
        /// Adds the row.
        /// </summary>
        public TableRowDisplay AddRow()
        {
            TableRowDisplay row = new TableRowDisplay();
            // Rows has a public setter and may be null, so it is recreated before adding.
            if (this.Rows == null)
            {
                this.Rows = new List<TableRowDisplay>();
            }

            this.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Adds the row.
        /// </summary>
        /// <param name="row">The row.</param>
        public void AddRow(TableRowDisplay row)
        {
            if (this.Rows == null)
            {
                this.Rows = new List<TableRowDisplay>();
            }

            this.Rows.Add(row);
        }

        /// <summary>
        /// Removes the duplicated rows.
        /// </summary>
        public void RemoveDuplicatedRows()
        {
            if (this.Rows == null)
            {
                return;
            }

            // Rows count as duplicates when their cell text is the same, so RecordId, PageBreakRow
            // and formatting are ignored. The first row in each group is kept and the order of
            // first appearance is kept.
            this.Rows = this.Rows.GroupBy(x => x.ToXmlString()).Select(x => x.First()).ToList();
        }

        /// <summary>
        /// Gets or sets a value indicating whether [display border].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [display border]; otherwise, <c>false</c>.
        /// </value>
        public bool DisplayBorder { get; set; }

        /// <summary>
        /// Gets or sets the name of the business object.
        /// </summary>
        public string BusinessObjectName { get; set; }
    }
}
