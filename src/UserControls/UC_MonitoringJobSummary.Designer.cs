namespace PrilaTix.UserControls
{
	partial class UC_MonitoringJobSummary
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
			this.panelTitleArea = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.panelContentArea = new System.Windows.Forms.Panel();
			this.txtAvgExecutionTime = new System.Windows.Forms.TextBox();
			this.txtErrors = new System.Windows.Forms.TextBox();
			this.txtJobCompleted = new System.Windows.Forms.TextBox();
			this.txtTotalInstance = new System.Windows.Forms.TextBox();
			this.menuMain = new System.Windows.Forms.MenuStrip();
			this.menuItem_howItWorks = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDisableMonitor = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemAddNew = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemRefreshStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemStartMonitor = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
			this.panelTitleArea.SuspendLayout();
			this.panelContentArea.SuspendLayout();
			this.menuMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(10, 34);
			label1.Name = "lblTotalInstances";
			label1.Size = new System.Drawing.Size(112, 14);
			label1.TabIndex = 0;
			label1.Text = "Total Job Instance :";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(50, 56);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(72, 14);
			label2.TabIndex = 2;
			label2.Text = "Completed :";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(74, 78);
			label3.Name = "lblErrors";
			label3.Size = new System.Drawing.Size(48, 14);
			label3.TabIndex = 3;
			label3.Text = "Failed :";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(3, 100);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(119, 14);
			label4.TabIndex = 4;
			label4.Text = "Avg. Execution Time :";
			// 
			// panelTitleArea
			// 
			this.panelTitleArea.BackgroundImage = global::PrilaTix.Properties.Resources.MenuBarItemBG;
			this.panelTitleArea.Controls.Add(this.lblTitle);
			this.panelTitleArea.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitleArea.Location = new System.Drawing.Point(0, 124);
			this.panelTitleArea.Name = "panelTitleArea";
			this.panelTitleArea.Size = new System.Drawing.Size(201, 21);
			this.panelTitleArea.TabIndex = 2;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.LightCoral;
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(201, 21);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Title";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelContentArea
			// 
			this.panelContentArea.BackColor = System.Drawing.Color.SkyBlue;
			this.panelContentArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelContentArea.Controls.Add(this.txtAvgExecutionTime);
			this.panelContentArea.Controls.Add(this.txtErrors);
			this.panelContentArea.Controls.Add(this.txtJobCompleted);
			this.panelContentArea.Controls.Add(this.txtTotalInstance);
			this.panelContentArea.Controls.Add(this.menuMain);
			this.panelContentArea.Controls.Add(label4);
			this.panelContentArea.Controls.Add(label3);
			this.panelContentArea.Controls.Add(label2);
			this.panelContentArea.Controls.Add(label1);
			this.panelContentArea.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContentArea.Location = new System.Drawing.Point(0, 0);
			this.panelContentArea.Name = "panelContentArea";
			this.panelContentArea.Size = new System.Drawing.Size(201, 124);
			this.panelContentArea.TabIndex = 0;
			// 
			// txtAvgExecutionTime
			// 
			this.txtAvgExecutionTime.BackColor = System.Drawing.Color.SkyBlue;
			this.txtAvgExecutionTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtAvgExecutionTime.Location = new System.Drawing.Point(122, 101);
			this.txtAvgExecutionTime.Name = "txtAvgExecutionTime";
			this.txtAvgExecutionTime.Size = new System.Drawing.Size(73, 15);
			this.txtAvgExecutionTime.TabIndex = 9;
			this.txtAvgExecutionTime.Text = "NA";
			// 
			// txtErrors
			// 
			this.txtErrors.BackColor = System.Drawing.Color.SkyBlue;
			this.txtErrors.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtErrors.Location = new System.Drawing.Point(122, 79);
			this.txtErrors.Name = "txtErrors";
			this.txtErrors.Size = new System.Drawing.Size(73, 15);
			this.txtErrors.TabIndex = 8;
			this.txtErrors.Text = "0";
			// 
			// txtJobCompleted
			// 
			this.txtJobCompleted.BackColor = System.Drawing.Color.SkyBlue;
			this.txtJobCompleted.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtJobCompleted.Location = new System.Drawing.Point(122, 57);
			this.txtJobCompleted.Name = "txtJobCompleted";
			this.txtJobCompleted.Size = new System.Drawing.Size(73, 15);
			this.txtJobCompleted.TabIndex = 7;
			this.txtJobCompleted.Text = "0";
			// 
			// txtTotalInstance
			// 
			this.txtTotalInstance.BackColor = System.Drawing.Color.SkyBlue;
			this.txtTotalInstance.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtTotalInstance.Location = new System.Drawing.Point(122, 35);
			this.txtTotalInstance.Name = "txtTotalInstance";
			this.txtTotalInstance.Size = new System.Drawing.Size(73, 15);
			this.txtTotalInstance.TabIndex = 6;
			this.txtTotalInstance.Text = "0";
			// 
			// menuMain
			// 
			this.menuMain.BackgroundImage = global::PrilaTix.Properties.Resources.MenuBarItemBG;
			this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_howItWorks,
            this.menuItemDisableMonitor,
            this.menuItemAddNew,
            this.menuItemRefreshStatus,
            this.menuItemStartMonitor});
			this.menuMain.Location = new System.Drawing.Point(0, 0);
			this.menuMain.Name = "menuMain";
			this.menuMain.Size = new System.Drawing.Size(201, 24);
			this.menuMain.TabIndex = 5;
			this.menuMain.Text = "Menu";
			// 
			// menuItem_howItWorks
			// 
			this.menuItem_howItWorks.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menuItem_howItWorks.Image = global::PrilaTix.Properties.Resources.Help;
			this.menuItem_howItWorks.Name = "menuItem_howItWorks";
			this.menuItem_howItWorks.Size = new System.Drawing.Size(28, 20);
			this.menuItem_howItWorks.Click += new System.EventHandler(this.menuItem_howItWorks_Click);
			// 
			// menuItemDisableMonitor
			// 
			this.menuItemDisableMonitor.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menuItemDisableMonitor.AutoToolTip = true;
			this.menuItemDisableMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.menuItemDisableMonitor.Enabled = false;
			this.menuItemDisableMonitor.Image = global::PrilaTix.Properties.Resources.Delete_black_32;
			this.menuItemDisableMonitor.Name = "menuItemDisableMonitor";
			this.menuItemDisableMonitor.Size = new System.Drawing.Size(28, 20);
			this.menuItemDisableMonitor.Text = "Stop Monitors";
			this.menuItemDisableMonitor.ToolTipText = "Stop Monitors";
			this.menuItemDisableMonitor.Click += new System.EventHandler(this.menuItemDisableMonitor_Click);
			// 
			// menuItemAddNew
			// 
			this.menuItemAddNew.Image = global::PrilaTix.Properties.Resources.NewDocument;
			this.menuItemAddNew.Name = "menuItemAddNew";
			this.menuItemAddNew.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.menuItemAddNew.Size = new System.Drawing.Size(52, 20);
			this.menuItemAddNew.Text = "New";
			this.menuItemAddNew.Click += new System.EventHandler(this.menuItemAddNew_Click);
			// 
			// menuItemRefreshStatus
			// 
			this.menuItemRefreshStatus.AutoToolTip = true;
			this.menuItemRefreshStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.menuItemRefreshStatus.Image = global::PrilaTix.Properties.Resources.refresh;
			this.menuItemRefreshStatus.Name = "menuItemRefreshStatus";
			this.menuItemRefreshStatus.Size = new System.Drawing.Size(28, 20);
			this.menuItemRefreshStatus.Text = "Refresh";
			this.menuItemRefreshStatus.ToolTipText = "Refresh Status";
			this.menuItemRefreshStatus.Click += new System.EventHandler(this.menuItemRefreshStatus_Click);
			// 
			// menuItemStartMonitor
			// 
			this.menuItemStartMonitor.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.menuItemStartMonitor.AutoToolTip = true;
			this.menuItemStartMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.menuItemStartMonitor.Enabled = false;
			this.menuItemStartMonitor.Image = global::PrilaTix.Properties.Resources.arrow_nav_blue;
			this.menuItemStartMonitor.Name = "menuItemStartMonitor";
			this.menuItemStartMonitor.Size = new System.Drawing.Size(28, 20);
			this.menuItemStartMonitor.Text = "Start Monitors";
			this.menuItemStartMonitor.Click += new System.EventHandler(this.menuItemStartMonitor_Click);
			// 
			// UC_MonitoringJobSummary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.panelTitleArea);
			this.Controls.Add(this.panelContentArea);
			this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "UC_MonitoringJobSummary";
			this.Size = new System.Drawing.Size(201, 194);
			this.panelTitleArea.ResumeLayout(false);
			this.panelContentArea.ResumeLayout(false);
			this.panelContentArea.PerformLayout();
			this.menuMain.ResumeLayout(false);
			this.menuMain.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel panelTitleArea;
		private System.Windows.Forms.Panel panelContentArea;
		public System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.MenuStrip menuMain;
		private System.Windows.Forms.ToolStripMenuItem menuItemRefreshStatus;
		private System.Windows.Forms.ToolStripMenuItem menuItemDisableMonitor;
		private System.Windows.Forms.TextBox txtAvgExecutionTime;
		private System.Windows.Forms.TextBox txtErrors;
		private System.Windows.Forms.TextBox txtJobCompleted;
		private System.Windows.Forms.TextBox txtTotalInstance;
		private System.Windows.Forms.ToolStripMenuItem menuItemAddNew;
		private System.Windows.Forms.ToolStripMenuItem menuItemStartMonitor;
		private System.Windows.Forms.ToolStripMenuItem menuItem_howItWorks;

        public event System.EventHandler NewServiceInstanceRequest;
        public event System.EventHandler RefreshStatusRequest;
        public event System.EventHandler DisableMonitorsRequest;
        public event System.EventHandler EnableMonitorsRequest;

        public event EventHandler_JobActionNotification JobExecutionError;
        public event EventHandler_JobActionNotification JobFailedToStart;


	}
}
