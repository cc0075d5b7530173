namespace ZenreTix.WordAddin
{
    partial class TemplateFieldsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTemplates = new System.Windows.Forms.Label();
            this.cmbTemplates = new System.Windows.Forms.ComboBox();
            this.lblGroups = new System.Windows.Forms.Label();
            this.cmbGroups = new System.Windows.Forms.ComboBox();
            this.lblFields = new System.Windows.Forms.Label();
            this.lstFields = new System.Windows.Forms.ListBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.lblDateFields = new System.Windows.Forms.Label();
            this.cmbDateFields = new System.Windows.Forms.ComboBox();
            this.lblError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTemplates
            // 
            this.lblTemplates.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTemplates.Location = new System.Drawing.Point(6, 6);
            this.lblTemplates.Name = "lblTemplates";
            this.lblTemplates.Size = new System.Drawing.Size(288, 20);
            this.lblTemplates.TabIndex = 0;
            this.lblTemplates.Text = "Document";
            this.lblTemplates.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbTemplates
            // 
            this.cmbTemplates.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplates.Location = new System.Drawing.Point(6, 26);
            this.cmbTemplates.Name = "cmbTemplates";
            this.cmbTemplates.Size = new System.Drawing.Size(288, 21);
            this.cmbTemplates.TabIndex = 1;
            this.cmbTemplates.SelectedIndexChanged += new System.EventHandler(this.cmbTemplates_SelectedIndexChanged);
            // 
            // lblGroups
            // 
            this.lblGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroups.Location = new System.Drawing.Point(6, 47);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Size = new System.Drawing.Size(288, 24);
            this.lblGroups.TabIndex = 2;
            this.lblGroups.Text = "Section";
            this.lblGroups.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbGroups
            // 
            this.cmbGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups.Location = new System.Drawing.Point(6, 71);
            this.cmbGroups.Name = "cmbGroups";
            this.cmbGroups.Size = new System.Drawing.Size(288, 21);
            this.cmbGroups.TabIndex = 3;
            this.cmbGroups.SelectedIndexChanged += new System.EventHandler(this.cmbGroups_SelectedIndexChanged);
            // 
            // lblFields
            // 
            this.lblFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFields.Location = new System.Drawing.Point(6, 92);
            this.lblFields.Name = "lblFields";
            this.lblFields.Size = new System.Drawing.Size(288, 24);
            this.lblFields.TabIndex = 4;
            this.lblFields.Text = "Questions";
            this.lblFields.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lstFields
            // 
            this.lstFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFields.IntegralHeight = false;
            this.lstFields.Location = new System.Drawing.Point(6, 116);
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(288, 183);
            this.lstFields.TabIndex = 5;
            this.lstFields.DoubleClick += new System.EventHandler(this.lstFields_DoubleClick);
            // 
            // btnInsert
            // 
            this.btnInsert.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnInsert.Location = new System.Drawing.Point(6, 299);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(288, 28);
            this.btnInsert.TabIndex = 6;
            this.btnInsert.Text = "Insert Field";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // lblDateFields
            // 
            this.lblDateFields.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDateFields.Location = new System.Drawing.Point(6, 327);
            this.lblDateFields.Name = "lblDateFields";
            this.lblDateFields.Size = new System.Drawing.Size(288, 24);
            this.lblDateFields.TabIndex = 7;
            this.lblDateFields.Text = "Date Fields";
            this.lblDateFields.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbDateFields
            // 
            this.cmbDateFields.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cmbDateFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFields.Location = new System.Drawing.Point(6, 351);
            this.cmbDateFields.Name = "cmbDateFields";
            this.cmbDateFields.Size = new System.Drawing.Size(288, 21);
            this.cmbDateFields.TabIndex = 8;
            this.cmbDateFields.SelectedIndexChanged += new System.EventHandler(this.cmbDateFields_SelectedIndexChanged);
            // 
            // lblError
            // 
            this.lblError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblError.ForeColor = System.Drawing.Color.Firebrick;
            this.lblError.Location = new System.Drawing.Point(6, 372);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(288, 42);
            this.lblError.TabIndex = 9;
            // 
            // TemplateFieldsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstFields);
            this.Controls.Add(this.lblFields);
            this.Controls.Add(this.cmbGroups);
            this.Controls.Add(this.lblGroups);
            this.Controls.Add(this.cmbTemplates);
            this.Controls.Add(this.lblTemplates);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.lblDateFields);
            this.Controls.Add(this.cmbDateFields);
            this.Controls.Add(this.lblError);
            this.Name = "TemplateFieldsForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Size = new System.Drawing.Size(300, 420);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTemplates;
        private System.Windows.Forms.ComboBox cmbTemplates;
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.ComboBox cmbGroups;
        private System.Windows.Forms.Label lblFields;
        private System.Windows.Forms.ListBox lstFields;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Label lblDateFields;
        private System.Windows.Forms.ComboBox cmbDateFields;
        private System.Windows.Forms.Label lblError;
    }
}
