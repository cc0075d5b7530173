// Part of the Word stand-in (stubs/WordHost): the add-in's task panes, docked at the right of the
// document, the newest outermost.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Tools;

namespace WordHost
{
    internal class HostTaskPaneCollection : CustomTaskPaneCollection
    {
        private readonly Control documentArea;
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        public HostTaskPaneCollection(Control documentArea)
        {
            this.documentArea = documentArea;
        }

        public CustomTaskPane Add(UserControl control, string title)
        {
            var pane = new HostTaskPane(control, title);
            documentArea.Controls.Add(pane.Frame);
            panes.Add(pane);
            return pane;
        }

        public IEnumerator<CustomTaskPane> GetEnumerator()
        {
            return panes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
