using ZenreTix.WordAddin.Managers;
using ZenreTix.WordAddin.Properties;
using Microsoft.Office.Tools.Ribbon;

namespace ZenreTix.WordAddin
{
    public partial class ZenreTixRibbon : RibbonBase
    {
        public ZenreTixRibbon() : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
            // The template buttons stay hidden until sign-in succeeds.
            HideFieldControlsGroup();
            Settings.Default.Reload();
        }

        /// <summary>
        /// Show the relevant field controls area on the Ribbon
        /// 
        /// </summary>
        private void ShowFieldsControls()
        {
            btnShowDocumentField.Visible = true;
            btnShowMailMerge.Visible = true;
        }

        /// <summary>
        /// Hide the relevant field controls area on the ribbon
        /// 
        /// </summary>
        private void HideFieldControlsGroup()
        {
            btnShowDocumentField.Visible = false;
            btnShowMailMerge.Visible = false;
        }

        /// <summary>
        /// Show the Field Controls group on the Ribbon on a specfic area
        /// 
        /// </summary>
        /// <param name="mailMerge">
        /// True to show the mail merge fields, false to show the document fields
        /// 
        /// </param>
        private void ShowFieldControlsGroup(bool mailMerge)
        {
            // New managers are created on each click from the current token and service URL, so a
            // pane that already exists is updated with the latest session.
            this.MailMergeManager = new MailMergeManager(SecurityManager.Token, SecurityManager.ServiceUrl);
            this.DocumentManager = new DocumentManager(SecurityManager.Token, SecurityManager.ServiceUrl);
            this.TemplateFieldManager = new TemplateFieldManager(SecurityManager.Token, SecurityManager.ServiceUrl);
            bool displayed = false;
            
            // Loop through all of the task panes and change TemplateFieldForm properties
            foreach (var pane in Globals.ThisAddIn.CustomTaskPanes)
            {
                // The pane title "ZenreTix" identifies this add-in's pane; it must match the title
                // used when the pane is added below, or a second pane is created on every click.
                if (pane.Title == "ZenreTix")
                {
                    pane.Visible = true;
                    displayed = true;
                    // Any pane with this title is assumed to host a TemplateFieldsForm; another
                    // control type would throw here.
                    TemplateFieldsForm templateField = (TemplateFieldsForm)pane.Control;
                    templateField.MailMergeManager = MailMergeManager;
                    templateField.DocumentManager = DocumentManager;
                    templateField.TemplateFieldManager = TemplateFieldManager;
                    templateField.ShowControlFields(mailMerge);
                }
                else
                {
                    // Panes with other titles are hidden so only this pane stays visible.
                    pane.Visible = false;
                }
            }

            // If displayed, do not create a new form, otherwise create new form and show it
            if (displayed)
            {
                // Reusing the existing pane keeps a single pane per window instead of adding one
                // each time a button is pressed.
                return;
            }

            var templateFields = new TemplateFieldsForm();
            templateFields.MailMergeManager = MailMergeManager;
            templateFields.DocumentManager = DocumentManager;
            templateFields.TemplateFieldManager = TemplateFieldManager;
            templateFields.ShowControlFields(mailMerge);
            var customPane = Globals.ThisAddIn.CustomTaskPanes.Add(templateFields, "ZenreTix");
            // The width is set only when the pane is first created, so a width the user changes
            // later is kept.
            customPane.Width = 400;
            customPane.Visible = true;
        }

        /// <summary>
        /// Display the connect form area of the application
        /// 1. Authentication
        /// 
        /// </summary>
        private void btnConnectForm_Click(object sender, RibbonControlEventArgs e)
        {
            ConnectForm connectForm = new ConnectForm();
            connectForm.ShowDialog();
            // The dialog is modal, so this check runs only after it closes; a cancelled or failed
            // sign-in leaves the buttons hidden.
            if (SecurityManager.IsAuthenticated)
            {
                ShowFieldsControls();
            }
        }

        private void btnShowDocumentField_Click(object sender, RibbonControlEventArgs e)
        {
            ShowFieldControlsGroup(false);
        }

        private void btnShowMailMerge_Click(object sender, RibbonControlEventArgs e)
        {
            ShowFieldControlsGroup(true);
        }
    }
}
