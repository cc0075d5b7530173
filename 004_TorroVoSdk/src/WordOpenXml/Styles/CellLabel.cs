/*
 * Bold label style; FontSize 20 is in half-points, so 10 points.
 */
namespace TorroVo.Sdk.WordOpenXml.Styles
{
    public class CellLabel:BaseText
    {
        public CellLabel() : base("Cell Label", "CellLabel", "00768d", "20", true) { }
    }
}
