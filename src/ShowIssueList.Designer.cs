namespace PrilaTix
{
    partial class ShowIssueList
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
            this.panelFilterOptions = new System.Windows.Forms.Panel();
            this.cmdFilter = new System.Windows.Forms.Button();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panelIssueContainer = new System.Windows.Forms.Panel();
            this.panelFilterOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFilterOptions
            // 
            this.panelFilterOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFilterOptions.Controls.Add(this.cmdFilter);
            this.panelFilterOptions.Controls.Add(this.comboBox3);
            this.panelFilterOptions.Controls.Add(this.comboBox2);
            this.panelFilterOptions.Controls.Add(this.comboBox1);
            this.panelFilterOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilterOptions.Location = new System.Drawing.Point(0, 0);
            this.panelFilterOptions.Name = "panelFilterOptions";
            this.panelFilterOptions.Size = new System.Drawing.Size(983, 28);
            this.panelFilterOptions.TabIndex = 4;
            // 
            // cmdFilter
            // 
            this.cmdFilter.Location = new System.Drawing.Point(835, 1);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(99, 23);
            this.cmdFilter.TabIndex = 7;
            this.cmdFilter.Text = "Filter";
            this.cmdFilter.UseVisualStyleBackColor = true;
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(559, 3);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(270, 21);
            this.comboBox3.TabIndex = 6;
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(281, 3);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(270, 21);
            this.comboBox2.TabIndex = 5;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(270, 21);
            this.comboBox1.TabIndex = 4;
            // 
            // panelIssueContainer
            // 
            this.panelIssueContainer.AutoScroll = true;
            this.panelIssueContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelIssueContainer.Location = new System.Drawing.Point(4, 31);
            this.panelIssueContainer.Name = "panelIssueContainer";
            this.panelIssueContainer.Size = new System.Drawing.Size(976, 504);
            this.panelIssueContainer.TabIndex = 5;
            // 
            // ShowIssueList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(983, 466);
            this.Controls.Add(this.panelIssueContainer);
            this.Controls.Add(this.panelFilterOptions);
            this.MinimumSize = new System.Drawing.Size(500, 200);
            this.Name = "ShowIssueList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Optimization Hints";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ShowIssueList_Load);
            this.Resize += new System.EventHandler(this.ShowIssueList_Resize);
            this.panelFilterOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelFilterOptions;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button cmdFilter;
        public System.Windows.Forms.Panel panelIssueContainer;
    }
}
