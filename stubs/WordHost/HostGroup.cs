// Part of the Word stand-in (stubs/WordHost): a ribbon group, shown as a box with its label and its
// controls in a row.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace WordHost
{
    internal class HostGroup : HostPart, RibbonGroup
    {
        private readonly FlowLayoutPanel items;

        public HostGroup() : base(new GroupBox())
        {
            items = new FlowLayoutPanel { Location = new Point(3, 18), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            // The box follows its controls as they show or hide.
            items.SizeChanged += (sender, e) => Fit();
            Control.Controls.Add(items);
            Items = new HostPartList<RibbonControl>(items);
        }

        public string Label
        {
            get { return Control.Text; }
            set { Control.Text = value; Fit(); }
        }

        public IList<RibbonControl> Items { get; }

        /// <summary>
        /// Sizes the box to its controls, and wide enough for its label.
        /// </summary>
        private void Fit()
        {
            var labelWidth = TextRenderer.MeasureText(Control.Text, Control.Font).Width + 12;
            Control.Size = new Size(System.Math.Max(items.Right + 3, labelWidth), items.Bottom + 3);
        }
    }
}
