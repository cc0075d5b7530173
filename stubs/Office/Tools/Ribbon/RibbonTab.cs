// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: a ribbon
// tab; the host implements it.
using System.Collections.Generic;

namespace Microsoft.Office.Tools.Ribbon
{
    public interface RibbonTab : RibbonComponent
    {
        string Label { get; set; }

        IList<RibbonGroup> Groups { get; }
    }
}
