// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here.
namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
}
