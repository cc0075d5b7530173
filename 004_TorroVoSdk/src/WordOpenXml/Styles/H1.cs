/*
 * Non-bold Heading1 style at 22 half-points, so 11-point text.
 */
namespace TorroVo.Sdk.WordOpenXml.Styles
{
    public class H1:BaseText
    {
        public H1():base("Heading 1", "Heading1", "01579b", "22", false)
        {
        }
    }
}
