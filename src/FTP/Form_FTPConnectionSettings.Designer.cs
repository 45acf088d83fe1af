namespace PrilaTix.FTP
{
    partial class Form_FTPConnectionSettings
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblServerPath = new System.Windows.Forms.Label();
            this.cboServerPath = new System.Windows.Forms.ComboBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkAnonymousLogin = new System.Windows.Forms.CheckBox();
            this.chkPassiveMode = new System.Windows.Forms.CheckBox();
            this.chkBinaryMode = new System.Windows.Forms.CheckBox();
            this.chkEnableSSL = new System.Windows.Forms.CheckBox();
            this.lblRequestTimeout = new System.Windows.Forms.Label();
            this.nudRequestTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblReadWriteTimeout = new System.Windows.Forms.Label();
            this.nudReadWriteTimeout = new System.Windows.Forms.NumericUpDown();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudRequestTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReadWriteTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServerPath
            // 
            this.lblServerPath.Location = new System.Drawing.Point(12, 15);
            this.lblServerPath.Name = "lblServerPath";
            this.lblServerPath.Size = new System.Drawing.Size(140, 20);
            this.lblServerPath.TabIndex = 0;
            this.lblServerPath.Text = "FTP server path:";
            // 
            // cboServerPath
            // 
            this.cboServerPath.Location = new System.Drawing.Point(155, 12);
            this.cboServerPath.Name = "cboServerPath";
            this.cboServerPath.Size = new System.Drawing.Size(300, 21);
            this.cboServerPath.TabIndex = 1;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(12, 45);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(140, 20);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "User name:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(155, 42);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(300, 20);
            this.txtUserName.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 75);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(140, 20);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(155, 72);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(300, 20);
            this.txtPassword.TabIndex = 5;
            // 
            // chkAnonymousLogin
            // 
            this.chkAnonymousLogin.Location = new System.Drawing.Point(155, 102);
            this.chkAnonymousLogin.Name = "chkAnonymousLogin";
            this.chkAnonymousLogin.Size = new System.Drawing.Size(300, 20);
            this.chkAnonymousLogin.TabIndex = 6;
            this.chkAnonymousLogin.Text = "Anonymous login";
            // 
            // chkPassiveMode
            // 
            this.chkPassiveMode.Location = new System.Drawing.Point(155, 127);
            this.chkPassiveMode.Name = "chkPassiveMode";
            this.chkPassiveMode.Size = new System.Drawing.Size(300, 20);
            this.chkPassiveMode.TabIndex = 7;
            this.chkPassiveMode.Text = "Passive mode";
            // 
            // chkBinaryMode
            // 
            this.chkBinaryMode.Location = new System.Drawing.Point(155, 152);
            this.chkBinaryMode.Name = "chkBinaryMode";
            this.chkBinaryMode.Size = new System.Drawing.Size(300, 20);
            this.chkBinaryMode.TabIndex = 8;
            this.chkBinaryMode.Text = "Binary transfer mode";
            // 
            // chkEnableSSL
            // 
            this.chkEnableSSL.Location = new System.Drawing.Point(155, 177);
            this.chkEnableSSL.Name = "chkEnableSSL";
            this.chkEnableSSL.Size = new System.Drawing.Size(300, 20);
            this.chkEnableSSL.TabIndex = 9;
            this.chkEnableSSL.Text = "Use SSL (FTPS)";
            // 
            // lblRequestTimeout
            // 
            this.lblRequestTimeout.Location = new System.Drawing.Point(12, 207);
            this.lblRequestTimeout.Name = "lblRequestTimeout";
            this.lblRequestTimeout.Size = new System.Drawing.Size(140, 20);
            this.lblRequestTimeout.TabIndex = 10;
            this.lblRequestTimeout.Text = "Request timeout (s):";
            // 
            // nudRequestTimeout
            // 
            this.nudRequestTimeout.Location = new System.Drawing.Point(155, 205);
            this.nudRequestTimeout.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudRequestTimeout.Name = "nudRequestTimeout";
            this.nudRequestTimeout.Size = new System.Drawing.Size(80, 20);
            this.nudRequestTimeout.TabIndex = 11;
            // 
            // lblReadWriteTimeout
            // 
            this.lblReadWriteTimeout.Location = new System.Drawing.Point(12, 237);
            this.lblReadWriteTimeout.Name = "lblReadWriteTimeout";
            this.lblReadWriteTimeout.Size = new System.Drawing.Size(140, 20);
            this.lblReadWriteTimeout.TabIndex = 12;
            this.lblReadWriteTimeout.Text = "Read/write timeout (s):";
            // 
            // nudReadWriteTimeout
            // 
            this.nudReadWriteTimeout.Location = new System.Drawing.Point(155, 235);
            this.nudReadWriteTimeout.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudReadWriteTimeout.Name = "nudReadWriteTimeout";
            this.nudReadWriteTimeout.Size = new System.Drawing.Size(80, 20);
            this.nudReadWriteTimeout.TabIndex = 13;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(299, 272);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 25);
            this.cmdOK.TabIndex = 14;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(380, 272);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.TabIndex = 15;
            this.cmdCancel.Text = "Cancel";
            // 
            // Form_FTPConnectionSettings
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ClientSize = new System.Drawing.Size(467, 309);
            this.Controls.Add(this.lblServerPath);
            this.Controls.Add(this.cboServerPath);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.chkAnonymousLogin);
            this.Controls.Add(this.chkPassiveMode);
            this.Controls.Add(this.chkBinaryMode);
            this.Controls.Add(this.chkEnableSSL);
            this.Controls.Add(this.lblRequestTimeout);
            this.Controls.Add(this.nudRequestTimeout);
            this.Controls.Add(this.lblReadWriteTimeout);
            this.Controls.Add(this.nudReadWriteTimeout);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_FTPConnectionSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FTP Connection Settings";
            this.Load += new System.EventHandler(this.Form_FTPConnectionSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudRequestTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReadWriteTimeout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblServerPath;
        private System.Windows.Forms.ComboBox cboServerPath;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.CheckBox chkAnonymousLogin;
        private System.Windows.Forms.CheckBox chkPassiveMode;
        private System.Windows.Forms.CheckBox chkBinaryMode;
        private System.Windows.Forms.CheckBox chkEnableSSL;
        private System.Windows.Forms.Label lblRequestTimeout;
        private System.Windows.Forms.NumericUpDown nudRequestTimeout;
        private System.Windows.Forms.Label lblReadWriteTimeout;
        private System.Windows.Forms.NumericUpDown nudReadWriteTimeout;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
