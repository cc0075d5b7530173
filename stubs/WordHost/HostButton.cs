// Part of the Word stand-in (stubs/WordHost): a ribbon button, shown as a WinForms button; a large one
// has its image above its label, a regular one beside it. Clicking it raises Click.
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;

namespace WordHost
{
    internal class HostButton : HostPart, RibbonButton
    {
        private Image image;
        private bool showImage;
        private RibbonControlSize controlSize;
        private bool visible = true;

        public HostButton() : base(new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlatStyle = FlatStyle.Flat })
        {
            Control.Click += (sender, e) => Click?.Invoke(this, new RibbonControlEventArgs());
            ShowState();
        }

        public event RibbonControlEventHandler Click;

        public string Label
        {
            get { return Control.Text; }
            set { Control.Text = value; }
        }

        /// <summary>
        /// The button's own setting, whether or not its tab is on show.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = Control.Visible = value; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; ShowState(); }
        }

        public bool ShowImage
        {
            get { return showImage; }
            set { showImage = value; ShowState(); }
        }

        public RibbonControlSize ControlSize
        {
            get { return controlSize; }
            set { controlSize = value; ShowState(); }
        }

        private void ShowState()
        {
            var button = (Button)Control;
            button.Image = showImage ? image : null;
            button.TextImageRelation = controlSize == RibbonControlSize.RibbonControlSizeLarge ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
        }
    }
}
