/*
 * Non-bold Heading2 style, with the same color and 11-point size as H1.
 */
namespace TorroVo.Sdk.WordOpenXml.Styles
{
    public class H2:BaseText
    {
        public H2() : base("Heading 2", "Heading2", "01579b", "22", false) { }
    }
}
