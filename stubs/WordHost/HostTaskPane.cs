// Part of the Word stand-in (stubs/WordHost): a task pane, a panel docked at the right of the document
// with a title bar whose × button hides it.
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools;

namespace WordHost
{
    internal class HostTaskPane : CustomTaskPane
    {
        private bool visible;

        public HostTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
            var titleBar = new Panel { Dock = DockStyle.Top, Height = 26 };
            titleBar.Controls.Add(new Label { Text = title, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft });
            titleBar.Controls.Add(new Button { Text = "×", Dock = DockStyle.Right, Width = 26, FlatStyle = FlatStyle.Flat });
            titleBar.Controls[1].Click += (sender, e) => Visible = false;
            control.Dock = DockStyle.Fill;
            Frame.Controls.Add(control);
            Frame.Controls.Add(titleBar);
        }

        /// <summary>
        /// The panel that holds the pane; hidden until Visible is set.
        /// </summary>
        public Panel Frame { get; } = new Panel { Dock = DockStyle.Right, Width = 250, Visible = false };

        public string Title { get; }

        public UserControl Control { get; }

        public bool Visible
        {
            get { return visible; }
            set { visible = Frame.Visible = value; }
        }

        public int Width
        {
            get { return Frame.Width; }
            set { Frame.Width = value; }
        }
    }
}
