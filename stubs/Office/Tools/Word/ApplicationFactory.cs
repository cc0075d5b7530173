// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Word), which is not available here: what the
// host hands an add-in to create its ribbon parts and task panes; the host implements it.
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Word
{
    public interface ApplicationFactory
    {
        RibbonFactory GetRibbonFactory();

        CustomTaskPaneCollection CreateCustomTaskPaneCollection();
    }
}
