/*
 * Non-bold Heading3 style, one size above H2: 24 half-points, or 12 points.
 */
namespace TorroVo.Sdk.WordOpenXml.Styles
{
    public class H3:BaseText
    {
        public H3() : base("Heading 3", "Heading3", "01579b", "24", false) { }
    }
}
