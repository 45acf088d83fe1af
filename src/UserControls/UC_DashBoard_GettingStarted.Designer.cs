namespace PrilaTix.UserControls
{
    partial class UC_DashBoard_GettingStarted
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.LinkProfile = new PrilaTix.UserControls.UC_LinkProfile();
            this.ExternalResources = new PrilaTix.UserControls.UC_ExternalResources();
            this.OptimizationHintsSummary = new PrilaTix.UserControls.UC_OptimizationHintsSummary();
            this.panelNavigation = new System.Windows.Forms.Panel();
            this.lnkOPHints = new System.Windows.Forms.LinkLabel();
            this.lnkSitePages = new System.Windows.Forms.LinkLabel();
            this.lnkDomainLinking = new System.Windows.Forms.LinkLabel();
            this.panelNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // LinkProfile
            // 
            this.LinkProfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.LinkProfile.Name = "LinkProfile";
            this.LinkProfile.TabIndex = 0;
            // 
            // ExternalResources
            // 
            this.ExternalResources.Dock = System.Windows.Forms.DockStyle.Top;
            this.ExternalResources.Name = "ExternalResources";
            this.ExternalResources.TabIndex = 1;
            // 
            // OptimizationHintsSummary
            // 
            this.OptimizationHintsSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.OptimizationHintsSummary.Name = "OptimizationHintsSummary";
            this.OptimizationHintsSummary.TabIndex = 2;
            // 
            // panelNavigation
            // 
            this.panelNavigation.Controls.Add(this.lnkOPHints);
            this.panelNavigation.Controls.Add(this.lnkSitePages);
            this.panelNavigation.Controls.Add(this.lnkDomainLinking);
            this.panelNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNavigation.Name = "panelNavigation";
            this.panelNavigation.Size = new System.Drawing.Size(1000, 80);
            this.panelNavigation.TabIndex = 3;
            // 
            // lnkOPHints
            // 
            this.lnkOPHints.AutoSize = true;
            this.lnkOPHints.Location = new System.Drawing.Point(20, 10);
            this.lnkOPHints.Name = "lnkOPHints";
            this.lnkOPHints.TabIndex = 0;
            this.lnkOPHints.TabStop = true;
            this.lnkOPHints.Text = "Review the optimization hints found on the site's pages";
            this.lnkOPHints.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOPHints_LinkClicked);
            // 
            // lnkSitePages
            // 
            this.lnkSitePages.AutoSize = true;
            this.lnkSitePages.Location = new System.Drawing.Point(20, 32);
            this.lnkSitePages.Name = "lnkSitePages";
            this.lnkSitePages.TabIndex = 1;
            this.lnkSitePages.TabStop = true;
            this.lnkSitePages.Text = "Explore the pages of the site";
            this.lnkSitePages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSitePages_LinkClicked);
            // 
            // lnkDomainLinking
            // 
            this.lnkDomainLinking.AutoSize = true;
            this.lnkDomainLinking.Location = new System.Drawing.Point(20, 54);
            this.lnkDomainLinking.Name = "lnkDomainLinking";
            this.lnkDomainLinking.TabIndex = 2;
            this.lnkDomainLinking.TabStop = true;
            this.lnkDomainLinking.Text = "Explore the domains and external resources the site links to";
            this.lnkDomainLinking.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDomainLinking_LinkClicked);
            // 
            // UC_DashBoard_GettingStarted
            // 
            this.Controls.Add(this.panelNavigation);
            this.Controls.Add(this.OptimizationHintsSummary);
            this.Controls.Add(this.ExternalResources);
            this.Controls.Add(this.LinkProfile);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UC_DashBoard_GettingStarted";
            this.Size = new System.Drawing.Size(1000, 200);
            this.panelNavigation.ResumeLayout(false);
            this.panelNavigation.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public PrilaTix.UserControls.UC_LinkProfile LinkProfile;
        public PrilaTix.UserControls.UC_ExternalResources ExternalResources;
        public PrilaTix.UserControls.UC_OptimizationHintsSummary OptimizationHintsSummary;
        private System.Windows.Forms.Panel panelNavigation;
        private System.Windows.Forms.LinkLabel lnkOPHints;
        private System.Windows.Forms.LinkLabel lnkSitePages;
        private System.Windows.Forms.LinkLabel lnkDomainLinking;
    }
}
