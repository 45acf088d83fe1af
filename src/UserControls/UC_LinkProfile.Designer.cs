namespace PrilaTix.UserControls
{
    partial class UC_LinkProfile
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
            System.Windows.Forms.Label label24;
            System.Windows.Forms.Label label21;
            System.Windows.Forms.Label label20;
            System.Windows.Forms.Label label19;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_LinkProfile));
            this.SiteStats_panelLinks = new System.Windows.Forms.Panel();
            this.SiteStats_TotalLinks_ExternalDomains = new System.Windows.Forms.TextBox();
            this.SiteStats_lblExternalLinks = new System.Windows.Forms.LinkLabel();
            this.SiteStats_TotalUniqueLinks = new System.Windows.Forms.TextBox();
            this.SiteStats_TotalSiteLinks = new System.Windows.Forms.TextBox();
            this.SiteStats_TotalIndexingErrors = new System.Windows.Forms.TextBox();
            this.SiteStats_TotalVerifiedLinks = new System.Windows.Forms.TextBox();
            this.SiteStats_TotalLinks_InvalidExpr = new System.Windows.Forms.TextBox();
            this.SectionHeader = new UC_SectionHeader();
            this.SiteStats_lblFailedRequests = new System.Windows.Forms.LinkLabel();
            label24 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            this.SiteStats_panelLinks.SuspendLayout();
            this.SuspendLayout();
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label24.ForeColor = System.Drawing.Color.Black;
            label24.Location = new System.Drawing.Point(842, 4);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(49, 13);
            label24.TabIndex = 3;
            label24.Text = "Skipped:";
            label24.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label21.ForeColor = System.Drawing.Color.Black;
            label21.Location = new System.Drawing.Point(689, 4);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(45, 13);
            label21.TabIndex = 2;
            label21.Text = "Verified:";
            label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label20.ForeColor = System.Drawing.Color.Black;
            label20.Location = new System.Drawing.Point(980, 4);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(105, 13);
            label20.TabIndex = 1;
            label20.Text = "Unique (without QS):";
            label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label19.ForeColor = System.Drawing.Color.Black;
            label19.Location = new System.Drawing.Point(131, 4);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(37, 13);
            label19.TabIndex = 0;
            label19.Text = "Total :";
            label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SiteStats_panelLinks
            // 
            this.SiteStats_panelLinks.Controls.Add(this.SiteStats_TotalLinks_ExternalDomains);
            this.SiteStats_panelLinks.Controls.Add(this.SiteStats_lblExternalLinks);
            this.SiteStats_panelLinks.Controls.Add(this.SiteStats_TotalUniqueLinks);
            this.SiteStats_panelLinks.Controls.Add(this.SiteStats_TotalSiteLinks);
            this.SiteStats_panelLinks.Controls.Add(this.SiteStats_TotalIndexingErrors);
            this.SiteStats_panelLinks.Controls.Add(this.SiteStats_TotalVerifiedLinks);
            this.SiteStats_panelLinks.Controls.Add(this.SiteStats_TotalLinks_InvalidExpr);
            this.SiteStats_panelLinks.Controls.Add(this.SectionHeader);
            this.SiteStats_panelLinks.Controls.Add(this.SiteStats_lblFailedRequests);
            this.SiteStats_panelLinks.Controls.Add(label24);
            this.SiteStats_panelLinks.Controls.Add(label21);
            this.SiteStats_panelLinks.Controls.Add(label20);
            this.SiteStats_panelLinks.Controls.Add(label19);
            this.SiteStats_panelLinks.Dock = System.Windows.Forms.DockStyle.Top;
            this.SiteStats_panelLinks.Location = new System.Drawing.Point(0, 0);
            this.SiteStats_panelLinks.Name = "SiteStats_panelLinks";
            this.SiteStats_panelLinks.Size = new System.Drawing.Size(1157, 24);
            this.SiteStats_panelLinks.TabIndex = 5;
            // 
            // SiteStats_TotalLinks_ExternalDomains
            // 
            this.SiteStats_TotalLinks_ExternalDomains.BackColor = System.Drawing.Color.White;
            this.SiteStats_TotalLinks_ExternalDomains.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_TotalLinks_ExternalDomains.Location = new System.Drawing.Point(587, 4);
            this.SiteStats_TotalLinks_ExternalDomains.Name = "SiteStats_TotalLinks_ExternalDomains";
            this.SiteStats_TotalLinks_ExternalDomains.ReadOnly = true;
            this.SiteStats_TotalLinks_ExternalDomains.Size = new System.Drawing.Size(96, 13);
            this.SiteStats_TotalLinks_ExternalDomains.TabIndex = 66;
            this.SiteStats_TotalLinks_ExternalDomains.TabStop = false;
            this.SiteStats_TotalLinks_ExternalDomains.Text = "<not available>";
            // 
            // SiteStats_lblExternalLinks
            // 
            this.SiteStats_lblExternalLinks.AutoSize = true;
            this.SiteStats_lblExternalLinks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SiteStats_lblExternalLinks.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SiteStats_lblExternalLinks.Location = new System.Drawing.Point(541, 4);
            this.SiteStats_lblExternalLinks.Name = "SiteStats_lblExternalLinks";
            this.SiteStats_lblExternalLinks.Size = new System.Drawing.Size(48, 13);
            this.SiteStats_lblExternalLinks.TabIndex = 65;
            this.SiteStats_lblExternalLinks.TabStop = true;
            this.SiteStats_lblExternalLinks.Text = "External:";
            // 
            // SiteStats_TotalUniqueLinks
            // 
            this.SiteStats_TotalUniqueLinks.BackColor = System.Drawing.Color.White;
            this.SiteStats_TotalUniqueLinks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_TotalUniqueLinks.Location = new System.Drawing.Point(1084, 4);
            this.SiteStats_TotalUniqueLinks.Name = "SiteStats_TotalUniqueLinks";
            this.SiteStats_TotalUniqueLinks.ReadOnly = true;
            this.SiteStats_TotalUniqueLinks.Size = new System.Drawing.Size(86, 13);
            this.SiteStats_TotalUniqueLinks.TabIndex = 58;
            this.SiteStats_TotalUniqueLinks.TabStop = false;
            this.SiteStats_TotalUniqueLinks.Text = "<not available>";
            // 
            // SiteStats_TotalSiteLinks
            // 
            this.SiteStats_TotalSiteLinks.BackColor = System.Drawing.Color.White;
            this.SiteStats_TotalSiteLinks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_TotalSiteLinks.Location = new System.Drawing.Point(168, 4);
            this.SiteStats_TotalSiteLinks.Name = "SiteStats_TotalSiteLinks";
            this.SiteStats_TotalSiteLinks.ReadOnly = true;
            this.SiteStats_TotalSiteLinks.Size = new System.Drawing.Size(81, 13);
            this.SiteStats_TotalSiteLinks.TabIndex = 57;
            this.SiteStats_TotalSiteLinks.TabStop = false;
            this.SiteStats_TotalSiteLinks.Text = "<not available>";
            // 
            // SiteStats_TotalIndexingErrors
            // 
            this.SiteStats_TotalIndexingErrors.BackColor = System.Drawing.Color.White;
            this.SiteStats_TotalIndexingErrors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_TotalIndexingErrors.ForeColor = System.Drawing.Color.Red;
            this.SiteStats_TotalIndexingErrors.Location = new System.Drawing.Point(429, 4);
            this.SiteStats_TotalIndexingErrors.Name = "SiteStats_TotalIndexingErrors";
            this.SiteStats_TotalIndexingErrors.ReadOnly = true;
            this.SiteStats_TotalIndexingErrors.Size = new System.Drawing.Size(92, 13);
            this.SiteStats_TotalIndexingErrors.TabIndex = 60;
            this.SiteStats_TotalIndexingErrors.TabStop = false;
            this.SiteStats_TotalIndexingErrors.Text = "<not available>";
            // 
            // SiteStats_TotalVerifiedLinks
            // 
            this.SiteStats_TotalVerifiedLinks.BackColor = System.Drawing.Color.White;
            this.SiteStats_TotalVerifiedLinks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_TotalVerifiedLinks.Location = new System.Drawing.Point(733, 4);
            this.SiteStats_TotalVerifiedLinks.Name = "SiteStats_TotalVerifiedLinks";
            this.SiteStats_TotalVerifiedLinks.ReadOnly = true;
            this.SiteStats_TotalVerifiedLinks.Size = new System.Drawing.Size(96, 13);
            this.SiteStats_TotalVerifiedLinks.TabIndex = 59;
            this.SiteStats_TotalVerifiedLinks.TabStop = false;
            this.SiteStats_TotalVerifiedLinks.Text = "<not available>";
            // 
            // SiteStats_TotalLinks_InvalidExpr
            // 
            this.SiteStats_TotalLinks_InvalidExpr.BackColor = System.Drawing.Color.White;
            this.SiteStats_TotalLinks_InvalidExpr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_TotalLinks_InvalidExpr.Location = new System.Drawing.Point(888, 4);
            this.SiteStats_TotalLinks_InvalidExpr.Name = "SiteStats_TotalLinks_InvalidExpr";
            this.SiteStats_TotalLinks_InvalidExpr.ReadOnly = true;
            this.SiteStats_TotalLinks_InvalidExpr.Size = new System.Drawing.Size(86, 13);
            this.SiteStats_TotalLinks_InvalidExpr.TabIndex = 62;
            this.SiteStats_TotalLinks_InvalidExpr.TabStop = false;
            this.SiteStats_TotalLinks_InvalidExpr.Text = "<not available>";
            // 
            // SectionHeader
            // 
            this.SectionHeader.BackColor = System.Drawing.Color.Transparent;
            this.SectionHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SectionHeader.BackgroundImage")));
            this.SectionHeader.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SectionHeader.HeaderFontSize = UC_SectionHeader.FontSize.SubHeader;
            this.SectionHeader.HeaderStyle = UC_SectionHeader.HeaderStyleEnum.H2;
            this.SectionHeader.HeaderText = "Link Profile";
            this.SectionHeader.Location = new System.Drawing.Point(0, 0);
            this.SectionHeader.Name = "SectionHeader";
            this.SectionHeader.Size = new System.Drawing.Size(127, 23);
            this.SectionHeader.TabIndex = 5;
            // 
            // SiteStats_lblFailedRequests
            // 
            this.SiteStats_lblFailedRequests.AutoSize = true;
            this.SiteStats_lblFailedRequests.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SiteStats_lblFailedRequests.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SiteStats_lblFailedRequests.LinkColor = System.Drawing.Color.Blue;
            this.SiteStats_lblFailedRequests.Location = new System.Drawing.Point(279, 4);
            this.SiteStats_lblFailedRequests.Name = "SiteStats_lblFailedRequests";
            this.SiteStats_lblFailedRequests.Size = new System.Drawing.Size(153, 13);
            this.SiteStats_lblFailedRequests.TabIndex = 4;
            this.SiteStats_lblFailedRequests.TabStop = true;
            this.SiteStats_lblFailedRequests.Text = "Failed Requests/Broken Links:";
            // 
            // UC_LinkProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.SiteStats_panelLinks);
            this.Name = "UC_LinkProfile";
            this.Size = new System.Drawing.Size(1157, 24);
            this.SiteStats_panelLinks.ResumeLayout(false);
            this.SiteStats_panelLinks.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel SiteStats_panelLinks;
        private System.Windows.Forms.TextBox SiteStats_TotalUniqueLinks;
        private System.Windows.Forms.TextBox SiteStats_TotalSiteLinks;
        private System.Windows.Forms.TextBox SiteStats_TotalIndexingErrors;
        private System.Windows.Forms.TextBox SiteStats_TotalVerifiedLinks;
        private System.Windows.Forms.TextBox SiteStats_TotalLinks_InvalidExpr;
        private UC_SectionHeader SectionHeader;
        private System.Windows.Forms.LinkLabel SiteStats_lblFailedRequests;
        private System.Windows.Forms.LinkLabel SiteStats_lblExternalLinks;
        private System.Windows.Forms.TextBox SiteStats_TotalLinks_ExternalDomains;
    }
}
