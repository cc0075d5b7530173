// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: a
// control of a ribbon group; the host implements it.
namespace Microsoft.Office.Tools.Ribbon
{
    public interface RibbonControl : RibbonComponent
    {
        bool Visible { get; set; }
    }
}
