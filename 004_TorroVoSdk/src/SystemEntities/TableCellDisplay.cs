using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;
using System.Text;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A table cell display.
    /// </summary>
    public class TableCellDisplay
    {
        /// <summary>
        /// Gets or sets the column field identifier.
        /// </summary>
        /// <value>
        /// The column field identifier.
        /// </value>
        public Guid? ColumnFieldId { get; set; }

        /// <summary>
        /// Gets or sets the cell label shown on the table
        /// </summary>
        public string CellLabel { get; set; }

        /// <summary>
        /// Gets or sets the cell text, this text will be shown on the document.
        /// </summary>
        /// <value>
        /// The cell text.
        /// </value>
        public string CellText { get; set; }

        /// <summary>
        /// Gets or sets the cell sub text, this text will be shown on the document.
        /// </summary>
        /// <value>
        /// The cell sub text.
        /// </value>
        public string CellSubText { get; set; }

        /// <summary>
        /// Gets or sets the display question.
        /// </summary>
        /// <value>
        /// The display question.
        /// </value>
        public QuestionDisplay DisplayQuestion { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [empty cell].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [empty cell]; otherwise, <c>false</c>.
        /// </value>
        public bool IsEmptyCell { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [display question text].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [display question text]; otherwise, <c>false</c>.
        /// </value>
        public bool IsQuestionTextVisible { get; set; }
        /// <summary>
        /// Gets or sets the width of the HTML.
        /// </summary>
        /// <value>
        /// The width of the HTML.
        /// </value>
        public decimal HtmlWidth { get; set; }
        /// <summary>
        /// Gets or sets the col span.
        /// </summary>
        /// <value>
        /// The col span.
        /// </value>
        public int ColSpan { get; set; }
        /// <summary>
        /// Gets or sets the row span.
        /// </summary>
        /// <value>
        /// The row span.
        /// </value>
        public int RowSpan { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [display bottom border].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [display bottom border]; otherwise, <c>false</c>.
        /// </value>
        public bool DisplayBottomBorder { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [display left border].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [display left border]; otherwise, <c>false</c>.
        /// </value>
        public bool DisplayLeftBorder { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [display right border].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [display right border]; otherwise, <c>false</c>.
        /// </value>
        public bool DisplayRightBorder { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [display top border].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [display top border]; otherwise, <c>false</c>.
        /// </value>
        public bool DisplayTopBorder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use border properties].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use border properties]; otherwise, <c>false</c>.
        /// </value>
        public bool UseBorderProperties { get; set; }

        /// <summary>
        /// Gets or sets the cell text collection.
        /// </summary>
        /// <value>
        /// The cell text collection.
        /// </value>
        public List<string> CellTextCollection { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string Identifier { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance has error.
        /// </summary>
        public bool HasError
        {
            get
            {
                // An empty string counts as no error, the same as null.
                return Error.IsNotEmpty();
            }
        }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the label is hidden.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the label is hidden; otherwise, <c>false</c>.
        /// </value>
        public bool? HideLabel { get; set; }

        /// <summary>
        /// Gets or sets the inner table.
        /// </summary>
        /// <value>
        /// The inner table.
        /// </value>
        public TableDisplay InnerTable { get; set; }

        /// <summary>
        /// Gets or sets the print format.
        /// </summary>
        /// <value>
        /// The print format.
        /// </value>
        public PrintFormatOverride PrintFormat { get; set; }

        /// <summary>
        /// Converts to xml string.
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            StringBuilder sb = new StringBuilder("<TableCell>");
            // CellText takes precedence; when it is set, CellTextCollection is left out of the
            // key.
            if (CellText.IsNotEmpty())
            {
                // Text is written without escaping, so this string serves only as a comparison
                // key, not as valid XML. A cell with no text gives "<TableCell></TableCell>".
                sb.AppendFormat("<CellText>{0}</CellText>", this.CellText);
            }
            else if (CellTextCollection != null && CellTextCollection.Count > 0)
            {
                CellTextCollection.ForEach(x =>
                {
                    sb.AppendFormat("<CellText>{0}</CellText>", x);
                });
            }

            sb.Append("</TableCell>");

            return sb.ToString();
        }

        /// <summary>
        /// Gets the HTML.
        /// </summary>
        /// <returns></returns>
        public string GetHtml()
        {
            // Uses the same precedence as ToXmlString: single text first, then the list.
            if (CellText.IsNotEmpty())
            {
                // Text is passed through ToHtmlFriendly here, unlike the comparison key.
                return "<span>" + CellText.ToHtmlFriendly() + "</span>";
            }
            else if (CellTextCollection != null && CellTextCollection.Count > 0)
            {
                var sb = new StringBuilder();
                sb.Append("<ul class=\"listfield_list\">");
                CellTextCollection.ForEach(x =>
                {
                    sb.AppendFormat("<li>{0}</li>", x.ToHtmlFriendly());
                });
                sb.Append("</ul>");
                return sb.ToString();
            }
            else
            {
                // A non-breaking space keeps an empty cell from collapsing in the rendered table.
                return "&nbsp;";
            }
        }

        /// <summary>
        /// Gets the cell style.
        /// </summary>
        /// <returns></returns>
        public string GetCellStyle()
        {
            var sb = new StringBuilder();
            // Without UseBorderProperties no classes are returned, so the table's default borders
            // apply.
            if (!UseBorderProperties)
            {
                return String.Empty;
            }

            // Each side always gives one class, either border or noborder, each with a leading
            // space, so the result can follow existing classes directly.
            sb.AppendFormat(" {0}", this.DisplayBottomBorder ? "cell-bottom-border" : "cell-bottom-noborder");
            sb.AppendFormat(" {0}", this.DisplayLeftBorder ? "cell-left-border" : "cell-left-noborder");
            sb.AppendFormat(" {0}", this.DisplayRightBorder ? "cell-right-border" : "cell-right-noborder");
            sb.AppendFormat(" {0}", this.DisplayTopBorder ? "cell-top-border" : "cell-top-noborder");

            return sb.ToString();
        }
    }
}
