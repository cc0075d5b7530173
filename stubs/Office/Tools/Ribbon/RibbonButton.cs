// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: a ribbon
// button; the host implements it.
using System.Drawing;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools.Ribbon
{
    public interface RibbonButton : RibbonControl
    {
        string Label { get; set; }

        Image Image { get; set; }

        bool ShowImage { get; set; }

        RibbonControlSize ControlSize { get; set; }

        event RibbonControlEventHandler Click;
    }
}
