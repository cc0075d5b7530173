using ZenreTix.WordAddin.Helper;
using ZenreTix.WordAddin.Managers;
using TorroVo.Sdk.SystemEntities.WordAddin;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZenreTix.WordAddin
{
    /// <summary>
    /// The ZenreTix task pane: lists the document templates with their sections and questions, or
    /// the mail merge templates with their field groups, fields and the date fields, and inserts the
    /// chosen field at the cursor of the active document
    /// 
    /// </summary>
    public partial class TemplateFieldsForm : UserControl
    {
        /// <summary>
        /// True while the pane shows the mail merge templates, false for the document templates
        /// 
        /// </summary>
        private bool _mailMerge;

        public TemplateFieldsForm()
        {
            InitializeComponent();
            this.cmbDateFields.Items.AddRange(DateUtils.GetDateFields().ToArray());
            this.cmbDateFields.SelectedIndex = 0;
        }

        internal MailMergeManager MailMergeManager { get; set; }

        internal DocumentManager DocumentManager { get; set; }

        internal TemplateFieldManager TemplateFieldManager { get; set; }

        /// <summary>
        /// Switches the pane to the mail merge or the document templates and lists them anew with
        /// the current managers
        /// 
        /// </summary>
        /// <param name="mailMerge">
        /// True to show the mail merge fields, false to show the document fields
        /// 
        /// </param>
        public void ShowControlFields(bool mailMerge)
        {
            _mailMerge = mailMerge;
            this.lblTemplates.Text = mailMerge ? "Mail Merge Template" : "Document";
            this.lblGroups.Text = mailMerge ? "Field Group" : "Section";
            this.lblFields.Text = mailMerge ? "Fields" : "Questions";
            this.lblDateFields.Visible = mailMerge;
            this.cmbDateFields.Visible = mailMerge;
            this.cmbTemplates.Items.Clear();
            this.cmbGroups.Items.Clear();
            this.lstFields.Items.Clear();
            Retrieve(() => this.cmbTemplates.Items.AddRange((mailMerge ? MailMergeManager.GetTemplates() : DocumentManager.GetDocuments()).ToArray()));
        }

        private void cmbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbGroups.Items.Clear();
            this.lstFields.Items.Clear();
            if (this.cmbTemplates.SelectedItem is NameValuePair template)
            {
                Retrieve(() => this.cmbGroups.Items.AddRange(_mailMerge
                    ? TemplateFieldManager.GetFieldGroups(template.Id).ToArray<object>()
                    : DocumentManager.GetSections(template.Id).ToArray()));
            }
        }

        private void cmbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lstFields.Items.Clear();
            if (this.cmbGroups.SelectedItem is MailMergeFieldGroup fieldGroup)
            {
                this.lstFields.Items.AddRange(TemplateFieldManager.GetFields(fieldGroup).ToArray());
            }
            else if (this.cmbGroups.SelectedItem is NameValuePair section)
            {
                Retrieve(() => this.lstFields.Items.AddRange(DocumentManager.GetQuestionFields(section).ToArray()));
            }
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (this.lstFields.SelectedItem is NameValuePair field)
            {
                InsertField(field.Value);
            }
        }

        private void lstFields_DoubleClick(object sender, EventArgs e)
        {
            btnInsert_Click(sender, e);
        }

        /// <summary>
        /// The blank first entry is the list's resting choice: a chosen date field is inserted and
        /// the blank entry chosen again
        /// 
        /// </summary>
        private void cmbDateFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbDateFields.SelectedIndex > 0)
            {
                InsertField(((NameValuePair)this.cmbDateFields.SelectedItem).Value);
                this.cmbDateFields.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Inserts a merge field of the name at the cursor of the active document
        /// 
        /// </summary>
        private static void InsertField(string fieldName)
        {
            var application = Globals.ThisAddIn.Application;
            object type = Microsoft.Office.Interop.Word.WdFieldType.wdFieldMergeField;
            object text = fieldName;
            object preserveFormatting = true;
            application.ActiveDocument.Fields.Add(application.Selection.Range, ref type, ref text, ref preserveFormatting);
        }

        /// <summary>
        /// Runs a retrieval from the server; its error (e.g. an expired sign-in) is shown in the
        /// pane
        /// 
        /// </summary>
        private void Retrieve(Action retrieve)
        {
            this.lblError.Text = "";
            try
            {
                retrieve();
            }
            catch (Exception ex)
            {
                this.lblError.Text = ex.Message;
            }
        }
    }
}
