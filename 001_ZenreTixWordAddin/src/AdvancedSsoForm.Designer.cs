namespace ZenreTix.WordAddin
{
    partial class AdvancedSsoForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.WebBrowserControl = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // WebBrowserControl
            // 
            this.WebBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebBrowserControl.Location = new System.Drawing.Point(0, 0);
            this.WebBrowserControl.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowserControl.Name = "WebBrowserControl";
            this.WebBrowserControl.ScriptErrorsSuppressed = true;
            this.WebBrowserControl.Size = new System.Drawing.Size(808, 630);
            this.WebBrowserControl.TabIndex = 0;
            this.WebBrowserControl.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowserControl_DocumentCompleted);
            // 
            // AdvancedSsoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 630);
            this.Controls.Add(this.WebBrowserControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedSsoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sign in with Advanced SSO";
            this.Load += new System.EventHandler(this.AdvancedSsoForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser WebBrowserControl;
    }
}
