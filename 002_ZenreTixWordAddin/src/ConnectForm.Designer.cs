using System.Windows.Forms;

namespace ZenreTix.WordAddin
{
    partial class ConnectForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectForm));
            this.lblSolutionUrl = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnAzureLogin = new System.Windows.Forms.Button();
            this.lblAzure = new System.Windows.Forms.Label();
            this.LoginPanel = new System.Windows.Forms.Panel();
            this.SsoButton = new System.Windows.Forms.Button();
            this.PINPanel = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnResendCode = new System.Windows.Forms.Button();
            this.lblVerifictionCodeInfo1 = new System.Windows.Forms.Label();
            this.lblVerificationCodeInfo2 = new System.Windows.Forms.Label();
            this.textBoxPIN = new System.Windows.Forms.TextBox();
            this.lblEnterPin = new System.Windows.Forms.Label();
            this.btnSubmitPin = new System.Windows.Forms.Button();
            this.LoginPanel.SuspendLayout();
            this.PINPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSolutionUrl
            // 
            this.lblSolutionUrl.AutoEllipsis = true;
            this.lblSolutionUrl.AutoSize = true;
            this.lblSolutionUrl.Location = new System.Drawing.Point(8, 21);
            this.lblSolutionUrl.Name = "lblSolutionUrl";
            this.lblSolutionUrl.Size = new System.Drawing.Size(36, 23);
            this.lblSolutionUrl.TabIndex = 0;
            this.lblSolutionUrl.Text = "Url:";
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(131)))), ((int)(((byte)(144)))));
            this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConnect.ForeColor = System.Drawing.Color.White;
            this.btnConnect.Location = new System.Drawing.Point(370, 188);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(242, 39);
            this.btnConnect.TabIndex = 5;
            this.btnConnect.Text = "Sign in";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(127, 18);
            this.txtUrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(485, 30);
            this.txtUrl.TabIndex = 0;
            this.toolTip.SetToolTip(this.txtUrl, "Specify URL without Organization name e.g. Http://Servername:PortNo/");
            this.txtUrl.Leave += new System.EventHandler(this.txtSolutionUrl_Leave);
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(8, 52);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(91, 23);
            this.lblUsername.TabIndex = 6;
            this.lblUsername.Text = "Username:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(127, 52);
            this.txtUsername.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(485, 30);
            this.txtUsername.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(127, 86);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(485, 30);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ConnectForm_KeyPress);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(8, 86);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(84, 23);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "Password:";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(8, 298);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(145, 27);
            this.lblVersion.TabIndex = 12;
            this.lblVersion.Text = "Version";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAzureLogin
            // 
            this.btnAzureLogin.BackColor = System.Drawing.Color.White;
            this.btnAzureLogin.BackgroundImage = global::ZenreTix.WordAddin.Properties.Resources.microsoft_button_logo;
            this.btnAzureLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAzureLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAzureLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(80)))), ((int)(((byte)(87)))));
            this.btnAzureLogin.Location = new System.Drawing.Point(370, 273);
            this.btnAzureLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAzureLogin.Name = "btnAzureLogin";
            this.btnAzureLogin.Size = new System.Drawing.Size(242, 39);
            this.btnAzureLogin.TabIndex = 15;
            this.btnAzureLogin.Text = "    Sign in with Microsoft";
            this.btnAzureLogin.UseVisualStyleBackColor = false;
            this.btnAzureLogin.Visible = false;
            this.btnAzureLogin.Click += new System.EventHandler(this.btnAzureLogin_Click);
            // 
            // lblAzure
            // 
            this.lblAzure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblAzure.Location = new System.Drawing.Point(408, 233);
            this.lblAzure.Name = "lblAzure";
            this.lblAzure.Size = new System.Drawing.Size(145, 31);
            this.lblAzure.TabIndex = 16;
            this.lblAzure.Text = "OR";
            this.lblAzure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAzure.Visible = false;
            // 
            // LoginPanel
            // 
            this.LoginPanel.Controls.Add(this.SsoButton);
            this.LoginPanel.Controls.Add(this.btnAzureLogin);
            this.LoginPanel.Controls.Add(this.lblAzure);
            this.LoginPanel.Controls.Add(this.lblVersion);
            this.LoginPanel.Controls.Add(this.btnConnect);
            this.LoginPanel.Controls.Add(this.txtUsername);
            this.LoginPanel.Controls.Add(this.lblSolutionUrl);
            this.LoginPanel.Controls.Add(this.lblUsername);
            this.LoginPanel.Controls.Add(this.lblPassword);
            this.LoginPanel.Controls.Add(this.txtPassword);
            this.LoginPanel.Controls.Add(this.txtUrl);
            this.LoginPanel.Location = new System.Drawing.Point(12, 12);
            this.LoginPanel.Name = "LoginPanel";
            this.LoginPanel.Size = new System.Drawing.Size(655, 336);
            this.LoginPanel.TabIndex = 17;
            // 
            // SsoButton
            // 
            this.SsoButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(131)))), ((int)(((byte)(144)))));
            this.SsoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SsoButton.ForeColor = System.Drawing.Color.White;
            this.SsoButton.Location = new System.Drawing.Point(370, 188);
            this.SsoButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SsoButton.Name = "SsoButton";
            this.SsoButton.Size = new System.Drawing.Size(242, 39);
            this.SsoButton.TabIndex = 17;
            this.SsoButton.Text = "Sign in with SSO";
            this.SsoButton.UseVisualStyleBackColor = false;
            this.SsoButton.Click += new System.EventHandler(this.SsoButton_Click);
            // 
            // PINPanel
            // 
            this.PINPanel.Controls.Add(this.btnBack);
            this.PINPanel.Controls.Add(this.btnResendCode);
            this.PINPanel.Controls.Add(this.lblVerifictionCodeInfo1);
            this.PINPanel.Controls.Add(this.lblVerificationCodeInfo2);
            this.PINPanel.Controls.Add(this.textBoxPIN);
            this.PINPanel.Controls.Add(this.lblEnterPin);
            this.PINPanel.Controls.Add(this.btnSubmitPin);
            this.PINPanel.Location = new System.Drawing.Point(12, 12);
            this.PINPanel.Name = "PINPanel";
            this.PINPanel.Size = new System.Drawing.Size(655, 336);
            this.PINPanel.TabIndex = 15;
            this.PINPanel.Visible = false;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(80)))), ((int)(((byte)(87)))));
            this.btnBack.Location = new System.Drawing.Point(12, 197);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(184, 30);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnResendCode
            // 
            this.btnResendCode.BackColor = System.Drawing.Color.White;
            this.btnResendCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResendCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(80)))), ((int)(((byte)(87)))));
            this.btnResendCode.Location = new System.Drawing.Point(452, 234);
            this.btnResendCode.Name = "btnResendCode";
            this.btnResendCode.Size = new System.Drawing.Size(184, 30);
            this.btnResendCode.TabIndex = 5;
            this.btnResendCode.Text = "Resend code";
            this.btnResendCode.UseVisualStyleBackColor = false;
            this.btnResendCode.Visible = false;
            this.btnResendCode.Click += new System.EventHandler(this.btnResendCode_Click);
            // 
            // lblVerifictionCodeInfo1
            // 
            this.lblVerifictionCodeInfo1.AutoSize = true;
            this.lblVerifictionCodeInfo1.Location = new System.Drawing.Point(18, 36);
            this.lblVerifictionCodeInfo1.Name = "lblVerifictionCodeInfo1";
            this.lblVerifictionCodeInfo1.Size = new System.Drawing.Size(471, 23);
            this.lblVerifictionCodeInfo1.TabIndex = 4;
            this.lblVerifictionCodeInfo1.Text = "with a verification code. Enter it below to verify your identity.";
            // 
            // lblVerificationCodeInfo2
            // 
            this.lblVerificationCodeInfo2.AutoSize = true;
            this.lblVerificationCodeInfo2.Location = new System.Drawing.Point(18, 13);
            this.lblVerificationCodeInfo2.Name = "lblVerificationCodeInfo2";
            this.lblVerificationCodeInfo2.Size = new System.Drawing.Size(517, 23);
            this.lblVerificationCodeInfo2.TabIndex = 3;
            this.lblVerificationCodeInfo2.Text = "If the username you entered was correct, you will receive an email ";
            // 
            // textBoxPIN
            // 
            this.textBoxPIN.Location = new System.Drawing.Point(151, 81);
            this.textBoxPIN.Name = "textBoxPIN";
            this.textBoxPIN.Size = new System.Drawing.Size(485, 30);
            this.textBoxPIN.TabIndex = 2;
            // 
            // lblEnterPin
            // 
            this.lblEnterPin.AutoSize = true;
            this.lblEnterPin.Location = new System.Drawing.Point(8, 84);
            this.lblEnterPin.Name = "lblEnterPin";
            this.lblEnterPin.Size = new System.Drawing.Size(137, 23);
            this.lblEnterPin.TabIndex = 1;
            this.lblEnterPin.Text = "Verification code";
            // 
            // btnSubmitPin
            // 
            this.btnSubmitPin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(131)))), ((int)(((byte)(144)))));
            this.btnSubmitPin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmitPin.ForeColor = System.Drawing.Color.White;
            this.btnSubmitPin.Location = new System.Drawing.Point(452, 192);
            this.btnSubmitPin.Name = "btnSubmitPin";
            this.btnSubmitPin.Size = new System.Drawing.Size(184, 30);
            this.btnSubmitPin.TabIndex = 0;
            this.btnSubmitPin.Text = "Submit PIN";
            this.btnSubmitPin.UseVisualStyleBackColor = false;
            this.btnSubmitPin.Click += new System.EventHandler(this.btnSubmitPin_Click);
            // 
            // ConnectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(670, 360);
            this.Controls.Add(this.LoginPanel);
            this.Controls.Add(this.PINPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(141)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connect to ZenreTix";
            this.Load += new System.EventHandler(this.ConnectForm_Load);
            this.LoginPanel.ResumeLayout(false);
            this.LoginPanel.PerformLayout();
            this.PINPanel.ResumeLayout(false);
            this.PINPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSolutionUrl;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnAzureLogin;
        private System.Windows.Forms.Label lblAzure;
        private System.Windows.Forms.Panel LoginPanel;
        private System.Windows.Forms.Panel PINPanel;
        private System.Windows.Forms.TextBox textBoxPIN;
        private System.Windows.Forms.Label lblEnterPin;
        private System.Windows.Forms.Button btnSubmitPin;
        private System.Windows.Forms.Label lblVerifictionCodeInfo1;
        private System.Windows.Forms.Label lblVerificationCodeInfo2;
        private System.Windows.Forms.Button btnResendCode;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button SsoButton;
    }
}
