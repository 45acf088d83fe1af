namespace PrilaTix.FTP
{
    partial class Form_MonitoringJob_ServerFiles_Settings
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
            this.lblMetaFilePath = new System.Windows.Forms.Label();
            this.txtMetaFilePath = new System.Windows.Forms.TextBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.chkSupressNotificationOfMissingFiles = new System.Windows.Forms.CheckBox();
            this.chkSupressNotificationOfNewFiles = new System.Windows.Forms.CheckBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMetaFilePath
            // 
            this.lblMetaFilePath.Location = new System.Drawing.Point(12, 12);
            this.lblMetaFilePath.Name = "lblMetaFilePath";
            this.lblMetaFilePath.Size = new System.Drawing.Size(440, 18);
            this.lblMetaFilePath.TabIndex = 0;
            this.lblMetaFilePath.Text = "Meta file (generated in the FTP Explorer under Options):";
            // 
            // txtMetaFilePath
            // 
            this.txtMetaFilePath.Location = new System.Drawing.Point(12, 33);
            this.txtMetaFilePath.Name = "txtMetaFilePath";
            this.txtMetaFilePath.Size = new System.Drawing.Size(400, 22);
            this.txtMetaFilePath.TabIndex = 1;
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(418, 32);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(34, 24);
            this.cmdBrowse.TabIndex = 2;
            this.cmdBrowse.Text = "...";
            this.cmdBrowse.UseVisualStyleBackColor = true;
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // chkSupressNotificationOfMissingFiles
            // 
            this.chkSupressNotificationOfMissingFiles.Location = new System.Drawing.Point(12, 66);
            this.chkSupressNotificationOfMissingFiles.Name = "chkSupressNotificationOfMissingFiles";
            this.chkSupressNotificationOfMissingFiles.Size = new System.Drawing.Size(440, 20);
            this.chkSupressNotificationOfMissingFiles.TabIndex = 3;
            this.chkSupressNotificationOfMissingFiles.Text = "Do not notify about files missing on the server";
            this.chkSupressNotificationOfMissingFiles.UseVisualStyleBackColor = true;
            // 
            // chkSupressNotificationOfNewFiles
            // 
            this.chkSupressNotificationOfNewFiles.Location = new System.Drawing.Point(12, 92);
            this.chkSupressNotificationOfNewFiles.Name = "chkSupressNotificationOfNewFiles";
            this.chkSupressNotificationOfNewFiles.Size = new System.Drawing.Size(440, 20);
            this.chkSupressNotificationOfNewFiles.TabIndex = 4;
            this.chkSupressNotificationOfNewFiles.Text = "Do not notify about new files on the server";
            this.chkSupressNotificationOfNewFiles.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(296, 126);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 25);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(377, 126);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // Form_MonitoringJob_ServerFiles_Settings
            // 
            this.AcceptButton = this.cmdOK;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.CancelButton = this.cmdCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(464, 163);
            this.ControlBox = false;
            this.Controls.Add(this.lblMetaFilePath);
            this.Controls.Add(this.txtMetaFilePath);
            this.Controls.Add(this.cmdBrowse);
            this.Controls.Add(this.chkSupressNotificationOfMissingFiles);
            this.Controls.Add(this.chkSupressNotificationOfNewFiles);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Form_MonitoringJob_ServerFiles_Settings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server Files Monitoring";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMetaFilePath;
        public System.Windows.Forms.TextBox txtMetaFilePath;
        private System.Windows.Forms.Button cmdBrowse;
        public System.Windows.Forms.CheckBox chkSupressNotificationOfMissingFiles;
        public System.Windows.Forms.CheckBox chkSupressNotificationOfNewFiles;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
