/*
 * A BaseText style whose constructor arguments are all fixed constants.
 */
namespace TorroVo.Sdk.WordOpenXml.Styles
{
    public class CustomTitle : BaseText
    {
        public CustomTitle()
            : base("Custom Title", "customTitle", "01579b", "32", true)
        {}
    }
}
