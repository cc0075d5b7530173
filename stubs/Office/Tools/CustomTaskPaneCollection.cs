// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: the
// add-in's task panes in the host's window; the host implements it.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Tools
{
    public interface CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        /// <summary>
        /// Docks a new, hidden pane holding the control, under the title.
        /// </summary>
        CustomTaskPane Add(UserControl control, string title);
    }
}
