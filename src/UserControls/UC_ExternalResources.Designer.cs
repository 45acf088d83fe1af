using System.Windows.Forms;

namespace PrilaTix.UserControls
{
    partial class UC_ExternalResources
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ExternalResources));
            this.SiteStats_panelDomainLinking = new System.Windows.Forms.Panel();
            this.SectionHeader = new PrilaTix.UserControls.UC_SectionHeader();
            this.SiteStats_lblExternalLinks_Scripts = new System.Windows.Forms.LinkLabel();
            this.SiteStats_ExternalScriptsCount = new System.Windows.Forms.TextBox();
            this.SiteStats_ExternalCSSLinksCount = new System.Windows.Forms.TextBox();
            this.SiteStats_ExternalIMGCount = new System.Windows.Forms.TextBox();
            this.SiteStats_lblExternalLinks_IMG = new System.Windows.Forms.LinkLabel();
            this.SiteStats_lblExternalLinks_CSSLinks = new System.Windows.Forms.LinkLabel();
            this.SiteStats_panelDomainLinking.SuspendLayout();
            this.SuspendLayout();
            // 
            // SiteStats_panelDomainLinking
            // 
            this.SiteStats_panelDomainLinking.Controls.Add(this.SectionHeader);
            this.SiteStats_panelDomainLinking.Controls.Add(this.SiteStats_lblExternalLinks_Scripts);
            this.SiteStats_panelDomainLinking.Controls.Add(this.SiteStats_ExternalScriptsCount);
            this.SiteStats_panelDomainLinking.Controls.Add(this.SiteStats_ExternalCSSLinksCount);
            this.SiteStats_panelDomainLinking.Controls.Add(this.SiteStats_ExternalIMGCount);
            this.SiteStats_panelDomainLinking.Controls.Add(this.SiteStats_lblExternalLinks_IMG);
            this.SiteStats_panelDomainLinking.Controls.Add(this.SiteStats_lblExternalLinks_CSSLinks);
            this.SiteStats_panelDomainLinking.Dock = System.Windows.Forms.DockStyle.Top;
            this.SiteStats_panelDomainLinking.Enabled = false;
            this.SiteStats_panelDomainLinking.Location = new System.Drawing.Point(0, 0);
            this.SiteStats_panelDomainLinking.Name = "SiteStats_panelDomainLinking";
            this.SiteStats_panelDomainLinking.Size = new System.Drawing.Size(755, 23);
            this.SiteStats_panelDomainLinking.TabIndex = 2;
            // 
            // SectionHeader
            // 
            this.SectionHeader.BackColor = System.Drawing.Color.Transparent;
            this.SectionHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SectionHeader.BackgroundImage")));
            this.SectionHeader.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SectionHeader.HeaderFontSize = PrilaTix.UserControls.UC_SectionHeader.FontSize.SubHeader;
            this.SectionHeader.HeaderStyle = PrilaTix.UserControls.UC_SectionHeader.HeaderStyleEnum.H2;
            this.SectionHeader.HeaderText = "External Resource";
            this.SectionHeader.Location = new System.Drawing.Point(0, 0);
            this.SectionHeader.Name = "SectionHeader";
            this.SectionHeader.Size = new System.Drawing.Size(127, 23);
            this.SectionHeader.TabIndex = 116;
            // 
            // SiteStats_lblExternalLinks_Scripts
            // 
            this.SiteStats_lblExternalLinks_Scripts.AutoSize = true;
            this.SiteStats_lblExternalLinks_Scripts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SiteStats_lblExternalLinks_Scripts.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SiteStats_lblExternalLinks_Scripts.Location = new System.Drawing.Point(131, 5);
            this.SiteStats_lblExternalLinks_Scripts.Name = "SiteStats_lblExternalLinks_Scripts";
            this.SiteStats_lblExternalLinks_Scripts.Size = new System.Drawing.Size(113, 13);
            this.SiteStats_lblExternalLinks_Scripts.TabIndex = 1;
            this.SiteStats_lblExternalLinks_Scripts.TabStop = true;
            this.SiteStats_lblExternalLinks_Scripts.Text = "Cross Domain Scripts :";
            // 
            // SiteStats_ExternalScriptsCount
            // 
            this.SiteStats_ExternalScriptsCount.BackColor = System.Drawing.Color.White;
            this.SiteStats_ExternalScriptsCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_ExternalScriptsCount.ForeColor = System.Drawing.Color.Red;
            this.SiteStats_ExternalScriptsCount.Location = new System.Drawing.Point(243, 5);
            this.SiteStats_ExternalScriptsCount.Name = "SiteStats_ExternalScriptsCount";
            this.SiteStats_ExternalScriptsCount.ReadOnly = true;
            this.SiteStats_ExternalScriptsCount.Size = new System.Drawing.Size(113, 13);
            this.SiteStats_ExternalScriptsCount.TabIndex = 115;
            this.SiteStats_ExternalScriptsCount.TabStop = false;
            this.SiteStats_ExternalScriptsCount.Text = "<not available>";
            // 
            // SiteStats_ExternalCSSLinksCount
            // 
            this.SiteStats_ExternalCSSLinksCount.BackColor = System.Drawing.Color.White;
            this.SiteStats_ExternalCSSLinksCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_ExternalCSSLinksCount.Location = new System.Drawing.Point(429, 5);
            this.SiteStats_ExternalCSSLinksCount.Name = "SiteStats_ExternalCSSLinksCount";
            this.SiteStats_ExternalCSSLinksCount.ReadOnly = true;
            this.SiteStats_ExternalCSSLinksCount.Size = new System.Drawing.Size(92, 13);
            this.SiteStats_ExternalCSSLinksCount.TabIndex = 64;
            this.SiteStats_ExternalCSSLinksCount.TabStop = false;
            this.SiteStats_ExternalCSSLinksCount.Text = "<not available>";
            // 
            // SiteStats_ExternalIMGCount
            // 
            this.SiteStats_ExternalIMGCount.BackColor = System.Drawing.Color.White;
            this.SiteStats_ExternalIMGCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_ExternalIMGCount.ForeColor = System.Drawing.Color.Black;
            this.SiteStats_ExternalIMGCount.Location = new System.Drawing.Point(587, 5);
            this.SiteStats_ExternalIMGCount.Name = "SiteStats_ExternalIMGCount";
            this.SiteStats_ExternalIMGCount.ReadOnly = true;
            this.SiteStats_ExternalIMGCount.Size = new System.Drawing.Size(91, 13);
            this.SiteStats_ExternalIMGCount.TabIndex = 60;
            this.SiteStats_ExternalIMGCount.TabStop = false;
            this.SiteStats_ExternalIMGCount.Text = "<not available>";
            // 
            // SiteStats_lblExternalLinks_IMG
            // 
            this.SiteStats_lblExternalLinks_IMG.AutoSize = true;
            this.SiteStats_lblExternalLinks_IMG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SiteStats_lblExternalLinks_IMG.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SiteStats_lblExternalLinks_IMG.LinkColor = System.Drawing.Color.Blue;
            this.SiteStats_lblExternalLinks_IMG.Location = new System.Drawing.Point(524, 5);
            this.SiteStats_lblExternalLinks_IMG.Name = "SiteStats_lblExternalLinks_IMG";
            this.SiteStats_lblExternalLinks_IMG.Size = new System.Drawing.Size(66, 13);
            this.SiteStats_lblExternalLinks_IMG.TabIndex = 3;
            this.SiteStats_lblExternalLinks_IMG.TabStop = true;
            this.SiteStats_lblExternalLinks_IMG.Text = "Image Files :";
            // 
            // SiteStats_lblExternalLinks_CSSLinks
            // 
            this.SiteStats_lblExternalLinks_CSSLinks.AutoSize = true;
            this.SiteStats_lblExternalLinks_CSSLinks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SiteStats_lblExternalLinks_CSSLinks.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SiteStats_lblExternalLinks_CSSLinks.Location = new System.Drawing.Point(359, 5);
            this.SiteStats_lblExternalLinks_CSSLinks.Name = "SiteStats_lblExternalLinks_CSSLinks";
            this.SiteStats_lblExternalLinks_CSSLinks.Size = new System.Drawing.Size(72, 13);
            this.SiteStats_lblExternalLinks_CSSLinks.TabIndex = 2;
            this.SiteStats_lblExternalLinks_CSSLinks.TabStop = true;
            this.SiteStats_lblExternalLinks_CSSLinks.Text = "Style Sheets :";
            // 
            // UC_ExternalResources
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.SiteStats_panelDomainLinking);
            this.Name = "UC_ExternalResources";
            this.Size = new System.Drawing.Size(755, 23);
            this.SiteStats_panelDomainLinking.ResumeLayout(false);
            this.SiteStats_panelDomainLinking.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel SiteStats_panelDomainLinking;
        private LinkLabel SiteStats_lblExternalLinks_Scripts;
        private TextBox SiteStats_ExternalScriptsCount;
        private LinkLabel SiteStats_lblExternalLinks_CSSLinks;
        private LinkLabel SiteStats_lblExternalLinks_IMG;
        private TextBox SiteStats_ExternalCSSLinksCount;
        private TextBox SiteStats_ExternalIMGCount;
        private UC_SectionHeader SectionHeader;

    }
}
