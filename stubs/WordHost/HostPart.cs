// Part of the Word stand-in (stubs/WordHost): a ribbon part of the host, shown by a WinForms control.
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace WordHost
{
    internal abstract class HostPart : RibbonComponent
    {
        protected HostPart(Control control)
        {
            Control = control;
        }

        /// <summary>
        /// The control that shows this part.
        /// </summary>
        public Control Control { get; }

        public string Name
        {
            get { return Control.Name; }
            set { Control.Name = value; }
        }

        public void SuspendLayout()
        {
            Control.SuspendLayout();
        }

        public void ResumeLayout(bool performLayout)
        {
            Control.ResumeLayout(performLayout);
        }

        public void PerformLayout()
        {
            Control.PerformLayout();
        }
    }
}
