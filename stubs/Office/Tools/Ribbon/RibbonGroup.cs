// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: a group
// of controls on a ribbon tab; the host implements it.
using System.Collections.Generic;

namespace Microsoft.Office.Tools.Ribbon
{
    public interface RibbonGroup : RibbonComponent
    {
        string Label { get; set; }

        IList<RibbonControl> Items { get; }
    }
}
