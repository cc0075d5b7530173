// Part of the Word stand-in (stubs/WordHost): what the host hands the add-in to make its ribbon parts
// (shown as WinForms controls) and its task panes (docked in the document area).
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Tools.Word;

namespace WordHost
{
    internal class HostFactory : RibbonFactory, ApplicationFactory
    {
        private readonly Control documentArea;

        public HostFactory(Control documentArea)
        {
            this.documentArea = documentArea;
        }

        public RibbonFactory GetRibbonFactory()
        {
            return this;
        }

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection()
        {
            return new HostTaskPaneCollection(documentArea);
        }

        public override RibbonTab CreateRibbonTab()
        {
            return new HostTab();
        }

        public override RibbonGroup CreateRibbonGroup()
        {
            return new HostGroup();
        }

        public override RibbonButton CreateRibbonButton()
        {
            return new HostButton();
        }
    }
}
