namespace PrilaTix.UserControls
{
    partial class UC_MoreInfoLink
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

        private void InitializeComponent()
        {
            this.lblInfoLink = new System.Windows.Forms.LinkLabel();
            this.pbInfoIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInfoLink
            // 
            this.lblInfoLink.AutoSize = true;
            this.lblInfoLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInfoLink.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblInfoLink.Location = new System.Drawing.Point(20, 4);
            this.lblInfoLink.Name = "lblInfoLink";
            this.lblInfoLink.Size = new System.Drawing.Size(83, 14);
            this.lblInfoLink.TabIndex = 0;
            this.lblInfoLink.TabStop = true;
            this.lblInfoLink.Text = "How it works?";
            this.lblInfoLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblInfoLink_LinkClicked);
            // 
            // pbInfoIcon
            // 
            this.pbInfoIcon.BackgroundImage = global::PrilaTix.Properties.Resources.Help;
            this.pbInfoIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbInfoIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbInfoIcon.Location = new System.Drawing.Point(0, 0);
            this.pbInfoIcon.Name = "pbInfoIcon";
            this.pbInfoIcon.Size = new System.Drawing.Size(18, 23);
            this.pbInfoIcon.TabIndex = 1;
            this.pbInfoIcon.TabStop = false;
            this.pbInfoIcon.Click += new System.EventHandler(this.pbInfoIcon_Click);
            // 
            // UC_MoreInfoLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pbInfoIcon);
            this.Controls.Add(this.lblInfoLink);
            this.Name = "UC_MoreInfoLink";
            this.Size = new System.Drawing.Size(139, 24);
            this.Load += new System.EventHandler(this.UC_MoreInfoLink_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.LinkLabel lblInfoLink;
        private System.Windows.Forms.PictureBox pbInfoIcon;
    }
}
