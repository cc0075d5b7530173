// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: lookups
// of the add-in's ribbons by type.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Tools.Ribbon
{
    public interface RibbonReadOnlyCollection
    {
        IRibbonExtension GetRibbon(Type customRibbonType);

        IList<IRibbonExtension> GetRibbonContextCollection(object contextWindow, Type customRibbonType);
    }
}
