using System;
using System.Collections.Generic;
using System.Text;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A table row display.
    /// </summary>
    public class TableRowDisplay
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TableRowDisplay"/> class.
        /// </summary>
        public TableRowDisplay()
        {
            // ToXmlString reads Cells without a null check, so it relies on this list, or a later
            // assignment, not being null.
            this.Cells = new List<TableCellDisplay>();
        }

        /// <summary>
        /// Converts to xml string.
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            StringBuilder sb = new StringBuilder("<TableRow>");
            // Cell order is part of the key, so the same cells in another order do not count as a
            // duplicate.
            this.Cells.ForEach(x =>
            {
                sb.Append(x.ToXmlString());
            });
            sb.Append("</TableRow>");
            return sb.ToString();
        }

        /// <summary>
        /// Gets or sets the record id.
        /// </summary>
        /// <value>
        /// The record id.
        /// </value>
        public Guid? RecordId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [page break row].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [page break row]; otherwise, <c>false</c>.
        /// </value>
        public bool PageBreakRow { get; set; }
        /// <summary>
        /// Gets or sets the cells.
        /// </summary>
        /// <value>
        /// The cells.
        /// </value>
        public List<TableCellDisplay> Cells { get; set; }

        /// <summary>
        /// Adds the cell.
        /// </summary>
        /// <param name="cellText">The cell text.</param>
        /// <returns></returns>
        public TableCellDisplay AddCell(string cellText = null)
        {
            TableCellDisplay cell = new TableCellDisplay
            {
                CellText = cellText,
            };

            // Cells has a public setter and may have been set to null, so it is recreated before
            // adding.
            if (this.Cells == null)
            {
                this.Cells = new List<TableCellDisplay>();
            }

            this.Cells.Add(cell);
            return cell;
        }
    }
}
