// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: a task
// pane docked in the host's window; the host implements it.
using System.Windows.Forms;

namespace Microsoft.Office.Tools
{
    public interface CustomTaskPane
    {
        string Title { get; }

        UserControl Control { get; }

        /// <summary>
        /// A new pane is hidden until this is set.
        /// </summary>
        bool Visible { get; set; }

        int Width { get; set; }
    }
}
