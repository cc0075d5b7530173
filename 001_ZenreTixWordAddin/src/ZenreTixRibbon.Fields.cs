using ZenreTix.WordAddin.Managers;

namespace ZenreTix.WordAddin
{
    partial class ZenreTixRibbon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal Microsoft.Office.Tools.Ribbon.RibbonTab TorroVoV6Tab;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupConnect;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnConnectCRM;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnShowMailMerge;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnShowDocumentField;

        /// <summary>
        /// Managers of the current session, made anew on each click of a template button and handed
        /// to the template-fields pane.
        /// </summary>
        internal MailMergeManager MailMergeManager { get; set; }

        internal DocumentManager DocumentManager { get; set; }

        internal TemplateFieldManager TemplateFieldManager { get; set; }
    }
}
