namespace PrilaTix.UserControls
{
    partial class UC_OptimizationHintsSummary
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_OptimizationHintsSummary));
            this.SiteStats_panelHints = new System.Windows.Forms.Panel();
            this.SiteStats_HintsOthers = new System.Windows.Forms.TextBox();
            this.cmdExport = new PrilaTix.UserControls.UC_CommandButton();
            this.SectionHeader = new PrilaTix.UserControls.UC_SectionHeader();
            this.SiteStats_HintsTotal = new System.Windows.Forms.TextBox();
            this.SiteStats_HintsPerfSEO = new System.Windows.Forms.TextBox();
            this.SiteStats_HintsSecurity = new System.Windows.Forms.TextBox();
            this.SiteStats_lblHintsSecurity = new System.Windows.Forms.LinkLabel();
            this.SiteStats_lblHintsPerfSEO = new System.Windows.Forms.LinkLabel();
            this.SiteStats_lblHintsOthers = new System.Windows.Forms.LinkLabel();
            this.SiteStats_lblHintsTotal = new System.Windows.Forms.LinkLabel();
            this.SiteStats_panelHints.SuspendLayout();
            this.SuspendLayout();
            // 
            // SiteStats_panelHints
            // 
            this.SiteStats_panelHints.Controls.Add(this.SiteStats_HintsOthers);
            this.SiteStats_panelHints.Controls.Add(this.cmdExport);
            this.SiteStats_panelHints.Controls.Add(this.SectionHeader);
            this.SiteStats_panelHints.Controls.Add(this.SiteStats_HintsTotal);
            this.SiteStats_panelHints.Controls.Add(this.SiteStats_HintsPerfSEO);
            this.SiteStats_panelHints.Controls.Add(this.SiteStats_HintsSecurity);
            this.SiteStats_panelHints.Controls.Add(this.SiteStats_lblHintsSecurity);
            this.SiteStats_panelHints.Controls.Add(this.SiteStats_lblHintsPerfSEO);
            this.SiteStats_panelHints.Controls.Add(this.SiteStats_lblHintsOthers);
            this.SiteStats_panelHints.Controls.Add(this.SiteStats_lblHintsTotal);
            this.SiteStats_panelHints.Dock = System.Windows.Forms.DockStyle.Top;
            this.SiteStats_panelHints.Enabled = false;
            this.SiteStats_panelHints.Location = new System.Drawing.Point(0, 0);
            this.SiteStats_panelHints.Name = "SiteStats_panelHints";
            this.SiteStats_panelHints.Size = new System.Drawing.Size(1000, 23);
            this.SiteStats_panelHints.TabIndex = 3;
            // 
            // SiteStats_HintsOthers
            // 
            this.SiteStats_HintsOthers.BackColor = System.Drawing.Color.White;
            this.SiteStats_HintsOthers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_HintsOthers.Location = new System.Drawing.Point(589, 5);
            this.SiteStats_HintsOthers.Name = "SiteStats_HintsOthers";
            this.SiteStats_HintsOthers.ReadOnly = true;
            this.SiteStats_HintsOthers.Size = new System.Drawing.Size(90, 13);
            this.SiteStats_HintsOthers.TabIndex = 99;
            this.SiteStats_HintsOthers.TabStop = false;
            this.SiteStats_HintsOthers.Text = "<not available>";
            // 
            // cmdExport
            // 
            this.cmdExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExport.BackColor = System.Drawing.Color.Transparent;
            this.cmdExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdExport.BackgroundImage")));
            this.cmdExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdExport.LabelText = "Export";
            this.cmdExport.Location = new System.Drawing.Point(901, 2);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(92, 18);
            this.cmdExport.TabIndex = 118;
            // 
            // SectionHeader
            // 
            this.SectionHeader.BackColor = System.Drawing.Color.Transparent;
            this.SectionHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SectionHeader.BackgroundImage")));
            this.SectionHeader.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SectionHeader.HeaderFontSize = PrilaTix.UserControls.UC_SectionHeader.FontSize.SubHeader;
            this.SectionHeader.HeaderStyle = PrilaTix.UserControls.UC_SectionHeader.HeaderStyleEnum.H2;
            this.SectionHeader.HeaderText = "Optimization Hints";
            this.SectionHeader.Location = new System.Drawing.Point(0, 0);
            this.SectionHeader.Name = "SectionHeader";
            this.SectionHeader.Size = new System.Drawing.Size(127, 23);
            this.SectionHeader.TabIndex = 117;
            // 
            // SiteStats_HintsTotal
            // 
            this.SiteStats_HintsTotal.BackColor = System.Drawing.Color.White;
            this.SiteStats_HintsTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_HintsTotal.Location = new System.Drawing.Point(731, 5);
            this.SiteStats_HintsTotal.Name = "SiteStats_HintsTotal";
            this.SiteStats_HintsTotal.ReadOnly = true;
            this.SiteStats_HintsTotal.Size = new System.Drawing.Size(91, 13);
            this.SiteStats_HintsTotal.TabIndex = 97;
            this.SiteStats_HintsTotal.TabStop = false;
            this.SiteStats_HintsTotal.Text = "<not available>";
            // 
            // SiteStats_HintsPerfSEO
            // 
            this.SiteStats_HintsPerfSEO.BackColor = System.Drawing.Color.White;
            this.SiteStats_HintsPerfSEO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_HintsPerfSEO.Location = new System.Drawing.Point(429, 5);
            this.SiteStats_HintsPerfSEO.Name = "SiteStats_HintsPerfSEO";
            this.SiteStats_HintsPerfSEO.ReadOnly = true;
            this.SiteStats_HintsPerfSEO.Size = new System.Drawing.Size(113, 13);
            this.SiteStats_HintsPerfSEO.TabIndex = 94;
            this.SiteStats_HintsPerfSEO.TabStop = false;
            this.SiteStats_HintsPerfSEO.Text = "<not available>";
            // 
            // SiteStats_HintsSecurity
            // 
            this.SiteStats_HintsSecurity.BackColor = System.Drawing.Color.White;
            this.SiteStats_HintsSecurity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SiteStats_HintsSecurity.Location = new System.Drawing.Point(181, 5);
            this.SiteStats_HintsSecurity.Name = "SiteStats_HintsSecurity";
            this.SiteStats_HintsSecurity.ReadOnly = true;
            this.SiteStats_HintsSecurity.Size = new System.Drawing.Size(113, 13);
            this.SiteStats_HintsSecurity.TabIndex = 93;
            this.SiteStats_HintsSecurity.TabStop = false;
            this.SiteStats_HintsSecurity.Text = "<not available>";
            // 
            // SiteStats_lblHintsSecurity
            // 
            this.SiteStats_lblHintsSecurity.AutoSize = true;
            this.SiteStats_lblHintsSecurity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SiteStats_lblHintsSecurity.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SiteStats_lblHintsSecurity.Location = new System.Drawing.Point(131, 5);
            this.SiteStats_lblHintsSecurity.Name = "SiteStats_lblHintsSecurity";
            this.SiteStats_lblHintsSecurity.Size = new System.Drawing.Size(51, 13);
            this.SiteStats_lblHintsSecurity.TabIndex = 1;
            this.SiteStats_lblHintsSecurity.TabStop = true;
            this.SiteStats_lblHintsSecurity.Text = "Security :";
            // 
            // SiteStats_lblHintsPerfSEO
            // 
            this.SiteStats_lblHintsPerfSEO.AutoSize = true;
            this.SiteStats_lblHintsPerfSEO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SiteStats_lblHintsPerfSEO.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SiteStats_lblHintsPerfSEO.Location = new System.Drawing.Point(323, 5);
            this.SiteStats_lblHintsPerfSEO.Name = "SiteStats_lblHintsPerfSEO";
            this.SiteStats_lblHintsPerfSEO.Size = new System.Drawing.Size(107, 13);
            this.SiteStats_lblHintsPerfSEO.TabIndex = 2;
            this.SiteStats_lblHintsPerfSEO.TabStop = true;
            this.SiteStats_lblHintsPerfSEO.Text = "Performance && SEO :";
            // 
            // SiteStats_lblHintsOthers
            // 
            this.SiteStats_lblHintsOthers.AutoSize = true;
            this.SiteStats_lblHintsOthers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SiteStats_lblHintsOthers.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SiteStats_lblHintsOthers.Location = new System.Drawing.Point(546, 5);
            this.SiteStats_lblHintsOthers.Name = "SiteStats_lblHintsOthers";
            this.SiteStats_lblHintsOthers.Size = new System.Drawing.Size(44, 13);
            this.SiteStats_lblHintsOthers.TabIndex = 3;
            this.SiteStats_lblHintsOthers.TabStop = true;
            this.SiteStats_lblHintsOthers.Text = "Others :";
            // 
            // SiteStats_lblHintsTotal
            // 
            this.SiteStats_lblHintsTotal.AutoSize = true;
            this.SiteStats_lblHintsTotal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SiteStats_lblHintsTotal.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SiteStats_lblHintsTotal.Location = new System.Drawing.Point(682, 5);
            this.SiteStats_lblHintsTotal.Name = "SiteStats_lblHintsTotal";
            this.SiteStats_lblHintsTotal.Size = new System.Drawing.Size(54, 13);
            this.SiteStats_lblHintsTotal.TabIndex = 0;
            this.SiteStats_lblHintsTotal.TabStop = true;
            this.SiteStats_lblHintsTotal.Text = "Show All :";
            // 
            // UC_OptimizationHintsSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.SiteStats_panelHints);
            this.Name = "UC_OptimizationHintsSummary";
            this.Size = new System.Drawing.Size(1000, 23);
            this.SiteStats_panelHints.ResumeLayout(false);
            this.SiteStats_panelHints.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel SiteStats_panelHints;
        private System.Windows.Forms.TextBox SiteStats_HintsOthers;
        private System.Windows.Forms.TextBox SiteStats_HintsTotal;
        private System.Windows.Forms.LinkLabel SiteStats_lblHintsTotal;
        private System.Windows.Forms.TextBox SiteStats_HintsPerfSEO;
        private System.Windows.Forms.TextBox SiteStats_HintsSecurity;
        private System.Windows.Forms.LinkLabel SiteStats_lblHintsSecurity;
        private System.Windows.Forms.LinkLabel SiteStats_lblHintsOthers;
        private System.Windows.Forms.LinkLabel SiteStats_lblHintsPerfSEO;
        private UC_SectionHeader SectionHeader;
        private UC_CommandButton cmdExport;
    }
}
