// Stand-in for the Office core types (office.dll, Microsoft.Office.Core), which are not available here.
namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeLarge = 1
    }
}
