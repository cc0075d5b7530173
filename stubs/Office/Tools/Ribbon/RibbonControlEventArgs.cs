// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: the
// arguments of a ribbon control's event.
using System;

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonControlEventArgs : EventArgs
    {
    }
}
