// Part of the Word stand-in (stubs/WordHost): a ribbon tab, shown as a tab page with its groups side by
// side.
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace WordHost
{
    internal class HostTab : HostPart, RibbonTab
    {
        public HostTab() : base(new TabPage())
        {
            var groups = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            Control.Controls.Add(groups);
            Groups = new HostPartList<RibbonGroup>(groups);
        }

        public string Label
        {
            get { return Control.Text; }
            set { Control.Text = value; }
        }

        public IList<RibbonGroup> Groups { get; }
    }
}
