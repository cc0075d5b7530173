/*
 * Supplies a table style whose properties stretch a table to the full available width and draw no
 * line on any outer edge or between cells. Each read of TableProperties builds a new Open XML
 * element tree, so no single instance is shared between tables.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using TorroVo.Sdk.WordOpenXml.Interfaces;
using TorroVo.Sdk.WordOpenXml.Extensions;

namespace TorroVo.Sdk.WordOpenXml.Styles
{
    public class TableWithNoBorder : IWordTableStyle, IOpenXmlStyle
    {
        public TableWithNoBorder()
        {
            this.StringName = "Table With No Border";
            this.StringId = "TableWithNoBorder";
        }

        public string StringName { get; set; }
        public string StringId { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns it.
        /// </summary>
        public StyleRunProperties StyleRunProperties { get; set; }
        /// <summary>
        /// A new tree on every get: an Open XML element can belong to only one parent, so a shared
        /// instance could not be appended to a second table.
        /// </summary>
        public TableProperties TableProperties
        {
            get
            {
                // Pct widths are in fiftieths of a percent, so 5000 means 100%; all six borders,
                // outer and inside, are set to None with size and spacing 0.
                return new TableProperties
                {
                    new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct },
                    new TableBorders
                    {
                        TopBorder = new TopBorder
                        {
                            Val = BorderValues.None,
                            Color = "auto",
                            Size = 0,
                            Space = 0
                        },
                        LeftBorder = new LeftBorder
                        {
                            Val = BorderValues.None,
                            Color = "auto",
                            Size = 0,
                            Space = 0
                        },
                        BottomBorder = new BottomBorder
                        {
                            Val = BorderValues.None,
                            Color = "auto",
                            Size = 0,
                            Space = 0
                        },
                        RightBorder = new RightBorder
                        {
                            Val = BorderValues.None,
                            Color = "auto",
                            Size = 0,
                            Space = 0
                        },
                        InsideHorizontalBorder = new InsideHorizontalBorder
                        {
                            Val = BorderValues.None,
                            Color = "auto",
                            Size = 0,
                            Space = 0
                        },
                        InsideVerticalBorder = new InsideVerticalBorder
                        {
                            Val = BorderValues.None,
                            Color = "auto",
                            Size = 0,
                            Space = 0
                        }
                    }
                };
            }
        }
    }
}
