/*
 * Table style that spans the full page width, with double outer borders and single inner grid
 * lines. Each read of TableProperties builds a new element tree, so the result can be attached to
 * a table without sharing parents.
 */
using TorroVo.Sdk.WordOpenXml.Interfaces;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace TorroVo.Sdk.WordOpenXml.Styles
{
    public class TableWithOuterBorder : IWordTableStyle
    {
        public TableWithOuterBorder()
        {
            this.StringName = "Table With Outer Border";
            this.StringId = "TableWithOuterBorder";
        }

        public string StringName { get; set; }
        public string StringId { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns it.
        /// </summary>
        public StyleRunProperties StyleRunProperties { get; set; }
        public TableProperties TableProperties
        {
            get
            {
                // Width 5000 with Pct is counted in fiftieths of a percent, so it means 100%; all
                // six borders share one hex color.
                return new TableProperties( new OpenXmlElement[]
                   {
                        new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct },
                        new TableBorders(
                            new TopBorder { Val = BorderValues.Double, Color = "d9d9d9" },
                            new LeftBorder { Val = BorderValues.Double, Color = "d9d9d9" },
                            new BottomBorder { Val = BorderValues.Double, Color = "d9d9d9" },
                            new RightBorder { Val = BorderValues.Double, Color = "d9d9d9" },
                            new InsideHorizontalBorder { Val = BorderValues.Single, Color = "d9d9d9" },
                            new InsideVerticalBorder { Val = BorderValues.Single, Color = "d9d9d9" }
                           )
                    } );
            }
        }
    }
}
