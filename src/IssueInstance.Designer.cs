namespace PrilaTix
{
    partial class IssueInstance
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
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblSeverity = new System.Windows.Forms.Label();
            this.lblURL = new System.Windows.Forms.Label();
            this.lblVerificationStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCategory
            // 
            this.lblCategory.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.lblCategory.Location = new System.Drawing.Point(3, 3);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(600, 16);
            this.lblCategory.TabIndex = 0;
            this.lblCategory.UseMnemonic = false;
            // 
            // lblSeverity
            // 
            this.lblSeverity.Location = new System.Drawing.Point(609, 3);
            this.lblSeverity.Name = "lblSeverity";
            this.lblSeverity.Size = new System.Drawing.Size(300, 16);
            this.lblSeverity.TabIndex = 1;
            // 
            // lblURL
            // 
            this.lblURL.Location = new System.Drawing.Point(3, 21);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(906, 16);
            this.lblURL.TabIndex = 2;
            this.lblURL.UseMnemonic = false;
            // 
            // lblVerificationStatus
            // 
            this.lblVerificationStatus.Location = new System.Drawing.Point(3, 39);
            this.lblVerificationStatus.Name = "lblVerificationStatus";
            this.lblVerificationStatus.Size = new System.Drawing.Size(906, 16);
            this.lblVerificationStatus.TabIndex = 3;
            this.lblVerificationStatus.UseMnemonic = false;
            // 
            // IssueInstance
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblSeverity);
            this.Controls.Add(this.lblURL);
            this.Controls.Add(this.lblVerificationStatus);
            this.Name = "IssueInstance";
            this.Size = new System.Drawing.Size(912, 58);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblSeverity;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.Label lblVerificationStatus;
    }
}
