namespace ZenreTix.WordAddin
{
    partial class ZenreTixRibbon
    {
        /// <summary>
        /// Clean up any resources being used.
        /// 
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon tab, its group and its buttons
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            this.TorroVoV6Tab = this.Factory.CreateRibbonTab();
            this.groupConnect = this.Factory.CreateRibbonGroup();
            this.btnConnectCRM = this.Factory.CreateRibbonButton();
            this.btnShowMailMerge = this.Factory.CreateRibbonButton();
            this.btnShowDocumentField = this.Factory.CreateRibbonButton();
            this.TorroVoV6Tab.SuspendLayout();
            this.groupConnect.SuspendLayout();
            this.SuspendLayout();
            // 
            // TorroVoV6Tab
            // 
            this.TorroVoV6Tab.Groups.Add(this.groupConnect);
            this.TorroVoV6Tab.Label = "Care Business Management";
            this.TorroVoV6Tab.Name = "TorroVoV6Tab";
            // 
            // groupConnect
            // 
            this.groupConnect.Items.Add(this.btnConnectCRM);
            this.groupConnect.Items.Add(this.btnShowMailMerge);
            this.groupConnect.Items.Add(this.btnShowDocumentField);
            this.groupConnect.Label = "Care Business Management";
            this.groupConnect.Name = "groupConnect";
            // 
            // btnConnectCRM
            // 
            this.btnConnectCRM.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnConnectCRM.Image = global::ZenreTix.WordAddin.Properties.Resources.favicon;
            this.btnConnectCRM.Label = "Connect";
            this.btnConnectCRM.Name = "btnConnectCRM";
            this.btnConnectCRM.ShowImage = true;
            this.btnConnectCRM.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnConnectForm_Click);
            // 
            // btnShowMailMerge
            // 
            this.btnShowMailMerge.Image = global::ZenreTix.WordAddin.Properties.Resources.mail_merge;
            this.btnShowMailMerge.Label = "Configure Mail Merge Templates";
            this.btnShowMailMerge.Name = "btnShowMailMerge";
            this.btnShowMailMerge.ShowImage = true;
            this.btnShowMailMerge.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnShowMailMerge_Click);
            // 
            // btnShowDocumentField
            // 
            this.btnShowDocumentField.Image = global::ZenreTix.WordAddin.Properties.Resources.assesment_entity;
            this.btnShowDocumentField.Label = "Configure Document Templates";
            this.btnShowDocumentField.Name = "btnShowDocumentField";
            this.btnShowDocumentField.ShowImage = true;
            this.btnShowDocumentField.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnShowDocumentField_Click);
            // 
            // ZenreTixRibbon
            // 
            this.Name = "CBMRibbon";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.TorroVoV6Tab);
            this.TorroVoV6Tab.ResumeLayout(false);
            this.TorroVoV6Tab.PerformLayout();
            this.groupConnect.ResumeLayout(false);
            this.groupConnect.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
