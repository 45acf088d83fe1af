namespace PrilaTix
{
    partial class Form_MonitoringJob_HTMLLooup_Settings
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
            CJob_HTMLLookup_Configuration htmlLookupConfiguration = new CJob_HTMLLookup_Configuration();
            this.ucHTMLLookup_Configuration = new PrilaTix.UserControls.UC_Job_HTMLLookup_Configuration();
            this.SuspendLayout();
            // 
            // ucHTMLLookup_Configuration
            // 
            this.ucHTMLLookup_Configuration.AutoSize = true;
            this.ucHTMLLookup_Configuration.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucHTMLLookup_Configuration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucHTMLLookup_Configuration.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            htmlLookupConfiguration.FailureCriteria_Verify_ResponseText = "";
            htmlLookupConfiguration.FailureCriteria_ScanForAbusingWords = true;
            htmlLookupConfiguration.FailureCriteria_ScanForSpamWords = false;
            htmlLookupConfiguration.SuccessCriteria_MaxResponseTime = 60;
            htmlLookupConfiguration.SuccessCriteria_Verify_MaxResponseTime = true;
            htmlLookupConfiguration.SuccessCriteria_Verify_ResponseText = "";
            htmlLookupConfiguration.SuccessCriteria_Verify_StatusCode_Is_200 = true;
            htmlLookupConfiguration.URL = "";
            this.ucHTMLLookup_Configuration.HTMLLookup_Configuration = htmlLookupConfiguration;
            this.ucHTMLLookup_Configuration.Location = new System.Drawing.Point(3, 3);
            this.ucHTMLLookup_Configuration.Name = "ucHTMLLookup_Configuration";
            this.ucHTMLLookup_Configuration.Size = new System.Drawing.Size(483, 482);
            this.ucHTMLLookup_Configuration.TabIndex = 0;
            // 
            // Form_MonitoringJob_HTMLLooup_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(489, 488);
            this.ControlBox = false;
            this.Controls.Add(this.ucHTMLLookup_Configuration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form_MonitoringJob_HTMLLooup_Settings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_MonitoringJob_HTMLLooup_Settings_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        public PrilaTix.UserControls.UC_Job_HTMLLookup_Configuration ucHTMLLookup_Configuration;
    }
}
