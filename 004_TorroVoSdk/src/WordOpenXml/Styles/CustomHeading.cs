/*
 * Bold heading style; FontSize 22 in half-points gives 11-point text.
 */
namespace TorroVo.Sdk.WordOpenXml.Styles
{
    public class CustomHeading : BaseText
    {
        public CustomHeading() : base("Custom Heading", "customHeading", "01579b", "22", true) { }
    }
}
