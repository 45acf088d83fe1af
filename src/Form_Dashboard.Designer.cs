namespace PrilaTix
{
  partial class Form_Dashboard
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Dashboard));
      this.panelGettingStarted = new System.Windows.Forms.Panel();
      this.DashBoard_GettingStarted = new PrilaTix.UserControls.UC_DashBoard_GettingStarted();
      this.panelOptimizationHintsBrowser = new System.Windows.Forms.Panel();
      this.OptimizationHints_Browser = new PrilaTix.UserControls.UC_OptimizationHints_Browser();
      this.panelLinkExplorer = new System.Windows.Forms.Panel();
      this.LinkExplorer = new PrilaTix.UserControls.UC_LinkExplorer();
      this.panelManageSiteMap = new System.Windows.Forms.Panel();
      this.ManageSiteMap = new PrilaTix.UserControls.UC_ManageSiteMap();
      this.panelFTPExplorer = new System.Windows.Forms.Panel();
      this.FTPExplorer = new PrilaTix.FTP.UC_FTPExplorer();
      this.notifyIconMain = new System.Windows.Forms.NotifyIcon(this.components);
      this.contextMenuSystemTray = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.contextMenuItem_SystemTray_EnableNotifications = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuItem_SystemTray_ShowSiteXposure = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuItem_SystemTray_HideSiteXposure = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.contextMenuItem_SystemTray_PauseMonitoringServices = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.contextMenuItem_SystemTray_CloseApp = new System.Windows.Forms.ToolStripMenuItem();
      this.panelMonitoringDashboard = new System.Windows.Forms.Panel();
      this.MonitoringDashboard = new PrilaTix.UserControls.UC_MonitoringDashboard();
      this.panelSiteProfile = new System.Windows.Forms.Panel();
      this.pbHomePageLink = new System.Windows.Forms.PictureBox();
      this.lblSupport = new System.Windows.Forms.LinkLabel();
      this.pbSaveSiteProfile = new System.Windows.Forms.PictureBox();
      this.cboSiteProfile = new System.Windows.Forms.ComboBox();
      this.WindowHeader = new PrilaTix.UserControls.UC_SectionHeader();
      this.MenuBar = new PrilaTix.UserControls.UC_MenuBar();
      this.StatusBar = new PrilaTix.UserControls.UC_StatusBar();
      this.panelGettingStarted.SuspendLayout();
      this.panelOptimizationHintsBrowser.SuspendLayout();
      this.panelLinkExplorer.SuspendLayout();
      this.panelManageSiteMap.SuspendLayout();
      this.panelFTPExplorer.SuspendLayout();
      this.contextMenuSystemTray.SuspendLayout();
      this.panelMonitoringDashboard.SuspendLayout();
      this.panelSiteProfile.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbHomePageLink)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbSaveSiteProfile)).BeginInit();
      this.SuspendLayout();
      // 
      // panelGettingStarted
      // 
      this.panelGettingStarted.Controls.Add(this.DashBoard_GettingStarted);
      this.panelGettingStarted.Location = new System.Drawing.Point(152, 2353);
      this.panelGettingStarted.Name = "panelGettingStarted";
      this.panelGettingStarted.Size = new System.Drawing.Size(361, 233);
      this.panelGettingStarted.TabIndex = 11;
      // 
      // DashBoard_GettingStarted
      // 
      this.DashBoard_GettingStarted.BackColor = System.Drawing.Color.Transparent;
      this.DashBoard_GettingStarted.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DashBoard_GettingStarted.Location = new System.Drawing.Point(0, 0);
      this.DashBoard_GettingStarted.Name = "DashBoard_GettingStarted";
      this.DashBoard_GettingStarted.Size = new System.Drawing.Size(361, 233);
      this.DashBoard_GettingStarted.TabIndex = 0;
      // 
      // panelOptimizationHintsBrowser
      // 
      this.panelOptimizationHintsBrowser.Controls.Add(this.OptimizationHints_Browser);
      this.panelOptimizationHintsBrowser.Location = new System.Drawing.Point(885, 2200);
      this.panelOptimizationHintsBrowser.Name = "panelOptimizationHintsBrowser";
      this.panelOptimizationHintsBrowser.Size = new System.Drawing.Size(400, 351);
      this.panelOptimizationHintsBrowser.TabIndex = 13;
      // 
      // OptimizationHints_Browser
      // 
      this.OptimizationHints_Browser.BackColor = System.Drawing.Color.Transparent;
      this.OptimizationHints_Browser.Dock = System.Windows.Forms.DockStyle.Fill;
      this.OptimizationHints_Browser.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.OptimizationHints_Browser.Location = new System.Drawing.Point(0, 0);
      this.OptimizationHints_Browser.Name = "OptimizationHints_Browser";
      this.OptimizationHints_Browser.Size = new System.Drawing.Size(400, 351);
      this.OptimizationHints_Browser.TabIndex = 12;
      // 
      // panelLinkExplorer
      // 
      this.panelLinkExplorer.Controls.Add(this.LinkExplorer);
      this.panelLinkExplorer.Location = new System.Drawing.Point(572, 797);
      this.panelLinkExplorer.Name = "panelLinkExplorer";
      this.panelLinkExplorer.Size = new System.Drawing.Size(733, 366);
      this.panelLinkExplorer.TabIndex = 15;
      // 
      // LinkExplorer
      // 
      this.LinkExplorer.BackColor = System.Drawing.Color.Transparent;
      this.LinkExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LinkExplorer.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LinkExplorer.Location = new System.Drawing.Point(0, 0);
      this.LinkExplorer.Name = "LinkExplorer";
      this.LinkExplorer.Size = new System.Drawing.Size(733, 366);
      this.LinkExplorer.Status = "Ready";
      this.LinkExplorer.TabIndex = 15;
      // 
      // panelManageSiteMap
      // 
      this.panelManageSiteMap.Controls.Add(this.ManageSiteMap);
      this.panelManageSiteMap.Location = new System.Drawing.Point(184, 894);
      this.panelManageSiteMap.Name = "panelManageSiteMap";
      this.panelManageSiteMap.Size = new System.Drawing.Size(283, 263);
      this.panelManageSiteMap.TabIndex = 17;
      // 
      // ManageSiteMap
      // 
      this.ManageSiteMap.BackColor = System.Drawing.Color.Transparent;
      this.ManageSiteMap.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ManageSiteMap.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ManageSiteMap.Location = new System.Drawing.Point(0, 0);
      this.ManageSiteMap.Name = "ManageSiteMap";
      this.ManageSiteMap.Size = new System.Drawing.Size(283, 263);
      this.ManageSiteMap.Status = "";
      this.ManageSiteMap.TabIndex = 0;
      // 
      // panelFTPExplorer
      // 
      this.panelFTPExplorer.BackColor = System.Drawing.Color.Transparent;
      this.panelFTPExplorer.Controls.Add(this.FTPExplorer);
      this.panelFTPExplorer.Location = new System.Drawing.Point(576, 544);
      this.panelFTPExplorer.Name = "panelFTPExplorer";
      this.panelFTPExplorer.Size = new System.Drawing.Size(328, 247);
      this.panelFTPExplorer.TabIndex = 18;
      // 
      // FTPExplorer
      // 
      this.FTPExplorer.BackColor = System.Drawing.Color.Transparent;
      this.FTPExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FTPExplorer.Location = new System.Drawing.Point(0, 0);
      this.FTPExplorer.Name = "FTPExplorer";
      this.FTPExplorer.Size = new System.Drawing.Size(328, 247);
      this.FTPExplorer.Status = "";
      this.FTPExplorer.TabIndex = 0;
      // 
      // notifyIconMain
      // 
      this.notifyIconMain.BalloonTipTitle = "SiteXposure";
      this.notifyIconMain.ContextMenuStrip = this.contextMenuSystemTray;
      this.notifyIconMain.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconMain.Icon")));
      this.notifyIconMain.BalloonTipClosed += new System.EventHandler(this.notifyIconMain_BalloonTipClosed);
      this.notifyIconMain.DoubleClick += new System.EventHandler(this.notifyIconMain_DoubleClick);
      // 
      // contextMenuSystemTray
      // 
      this.contextMenuSystemTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItem_SystemTray_EnableNotifications,
            this.contextMenuItem_SystemTray_ShowSiteXposure,
            this.contextMenuItem_SystemTray_HideSiteXposure,
            this.toolStripSeparator2,
            this.contextMenuItem_SystemTray_PauseMonitoringServices,
            this.toolStripSeparator1,
            this.contextMenuItem_SystemTray_CloseApp});
      this.contextMenuSystemTray.Name = "contextMenuSystemTray";
      this.contextMenuSystemTray.Size = new System.Drawing.Size(211, 126);
      this.contextMenuSystemTray.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuSystemTray_Opening);
      // 
      // contextMenuItem_SystemTray_EnableNotifications
      // 
      this.contextMenuItem_SystemTray_EnableNotifications.Checked = true;
      this.contextMenuItem_SystemTray_EnableNotifications.CheckState = System.Windows.Forms.CheckState.Checked;
      this.contextMenuItem_SystemTray_EnableNotifications.Name = "contextMenuItem_SystemTray_EnableNotifications";
      this.contextMenuItem_SystemTray_EnableNotifications.Size = new System.Drawing.Size(210, 22);
      this.contextMenuItem_SystemTray_EnableNotifications.Text = "Enable Notifications";
      this.contextMenuItem_SystemTray_EnableNotifications.Click += new System.EventHandler(this.contextMenuItem_SystemTray_EnableNotifications_Click);
      // 
      // contextMenuItem_SystemTray_ShowSiteXposure
      // 
      this.contextMenuItem_SystemTray_ShowSiteXposure.Image = global::PrilaTix.Properties.Resources.GotoShortcutsHS;
      this.contextMenuItem_SystemTray_ShowSiteXposure.Name = "contextMenuItem_SystemTray_ShowSiteXposure";
      this.contextMenuItem_SystemTray_ShowSiteXposure.Size = new System.Drawing.Size(210, 22);
      this.contextMenuItem_SystemTray_ShowSiteXposure.Text = "Show SiteXposure";
      this.contextMenuItem_SystemTray_ShowSiteXposure.Click += new System.EventHandler(this.contextMenuItem_SystemTray_ShowSiteXposure_Click);
      // 
      // contextMenuItem_SystemTray_HideSiteXposure
      // 
      this.contextMenuItem_SystemTray_HideSiteXposure.Name = "contextMenuItem_SystemTray_HideSiteXposure";
      this.contextMenuItem_SystemTray_HideSiteXposure.Size = new System.Drawing.Size(210, 22);
      this.contextMenuItem_SystemTray_HideSiteXposure.Text = "Hide";
      this.contextMenuItem_SystemTray_HideSiteXposure.Visible = false;
      this.contextMenuItem_SystemTray_HideSiteXposure.Click += new System.EventHandler(this.contextMenuItem_SystemTray_HideSiteXposure_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(207, 6);
      // 
      // contextMenuItem_SystemTray_PauseMonitoringServices
      // 
      this.contextMenuItem_SystemTray_PauseMonitoringServices.AutoToolTip = true;
      this.contextMenuItem_SystemTray_PauseMonitoringServices.Name = "contextMenuItem_SystemTray_PauseMonitoringServices";
      this.contextMenuItem_SystemTray_PauseMonitoringServices.Size = new System.Drawing.Size(210, 22);
      this.contextMenuItem_SystemTray_PauseMonitoringServices.Text = "Pause Monitoring Services";
      this.contextMenuItem_SystemTray_PauseMonitoringServices.ToolTipText = "Pause all monitoring services and scheduled tasks";
      this.contextMenuItem_SystemTray_PauseMonitoringServices.Click += new System.EventHandler(this.contextMenuItem_SystemTray_PauseMonitoringServices_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(207, 6);
      // 
      // contextMenuItem_SystemTray_CloseApp
      // 
      this.contextMenuItem_SystemTray_CloseApp.Image = global::PrilaTix.Properties.Resources.Delete;
      this.contextMenuItem_SystemTray_CloseApp.Name = "contextMenuItem_SystemTray_CloseApp";
      this.contextMenuItem_SystemTray_CloseApp.Size = new System.Drawing.Size(210, 22);
      this.contextMenuItem_SystemTray_CloseApp.Text = "Exit";
      this.contextMenuItem_SystemTray_CloseApp.Click += new System.EventHandler(this.contextMenuItem_SystemTray_CloseApp_Click);
      // 
      // panelMonitoringDashboard
      // 
      this.panelMonitoringDashboard.BackColor = System.Drawing.Color.Transparent;
      this.panelMonitoringDashboard.Controls.Add(this.MonitoringDashboard);
      this.panelMonitoringDashboard.Location = new System.Drawing.Point(74, 589);
      this.panelMonitoringDashboard.Name = "panelMonitoringDashboard";
      this.panelMonitoringDashboard.Size = new System.Drawing.Size(304, 247);
      this.panelMonitoringDashboard.TabIndex = 19;
      // 
      // MonitoringDashboard
      // 
      this.MonitoringDashboard.BackColor = System.Drawing.Color.Transparent;
      this.MonitoringDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
      this.MonitoringDashboard.EnableSystemTrayNotification = true;
      this.MonitoringDashboard.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.MonitoringDashboard.FTPExplorer = null;
      this.MonitoringDashboard.Location = new System.Drawing.Point(0, 0);
      this.MonitoringDashboard.Name = "MonitoringDashboard";
      this.MonitoringDashboard.Size = new System.Drawing.Size(304, 247);
      this.MonitoringDashboard.TabIndex = 0;
      // 
      // panelSiteProfile
      // 
      this.panelSiteProfile.BackColor = System.Drawing.Color.Transparent;
      this.panelSiteProfile.BackgroundImage = global::PrilaTix.Properties.Resources.tabstrip;
      this.panelSiteProfile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.panelSiteProfile.Controls.Add(this.pbHomePageLink);
      this.panelSiteProfile.Controls.Add(this.lblSupport);
      this.panelSiteProfile.Controls.Add(this.pbSaveSiteProfile);
      this.panelSiteProfile.Controls.Add(this.cboSiteProfile);
      this.panelSiteProfile.Controls.Add(this.WindowHeader);
      this.panelSiteProfile.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelSiteProfile.Location = new System.Drawing.Point(0, 0);
      this.panelSiteProfile.Name = "panelSiteProfile";
      this.panelSiteProfile.Size = new System.Drawing.Size(1305, 28);
      this.panelSiteProfile.TabIndex = 7;
      // 
      // pbHomePageLink
      // 
      this.pbHomePageLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pbHomePageLink.BackgroundImage = global::PrilaTix.Properties.Resources.Home;
      this.pbHomePageLink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.pbHomePageLink.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pbHomePageLink.Location = new System.Drawing.Point(1210, 2);
      this.pbHomePageLink.Name = "pbHomePageLink";
      this.pbHomePageLink.Size = new System.Drawing.Size(26, 25);
      this.pbHomePageLink.TabIndex = 6;
      this.pbHomePageLink.TabStop = false;
      this.pbHomePageLink.Click += new System.EventHandler(this.pbHomePageLink_Click);
      // 
      // lblSupport
      // 
      this.lblSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblSupport.AutoSize = true;
      this.lblSupport.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSupport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.lblSupport.LinkColor = System.Drawing.Color.Black;
      this.lblSupport.Location = new System.Drawing.Point(1240, 7);
      this.lblSupport.Name = "lblSupport";
      this.lblSupport.Size = new System.Drawing.Size(59, 14);
      this.lblSupport.TabIndex = 5;
      this.lblSupport.TabStop = true;
      this.lblSupport.Text = "Feedback";
      this.lblSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFeedback_LinkClicked);
      // 
      // pbSaveSiteProfile
      // 
      this.pbSaveSiteProfile.BackColor = System.Drawing.Color.SkyBlue;
      this.pbSaveSiteProfile.BackgroundImage = global::PrilaTix.Properties.Resources.SaveFile;
      this.pbSaveSiteProfile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.pbSaveSiteProfile.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pbSaveSiteProfile.Location = new System.Drawing.Point(639, 4);
      this.pbSaveSiteProfile.Name = "pbSaveSiteProfile";
      this.pbSaveSiteProfile.Size = new System.Drawing.Size(24, 21);
      this.pbSaveSiteProfile.TabIndex = 4;
      this.pbSaveSiteProfile.TabStop = false;
      this.pbSaveSiteProfile.Click += new System.EventHandler(this.pbSaveSiteProfile_Click);
      // 
      // cboSiteProfile
      // 
      this.cboSiteProfile.FormattingEnabled = true;
      this.cboSiteProfile.Items.AddRange(new object[] {
            "http://www.domain.com"});
      this.cboSiteProfile.Location = new System.Drawing.Point(98, 4);
      this.cboSiteProfile.Name = "cboSiteProfile";
      this.cboSiteProfile.Size = new System.Drawing.Size(535, 21);
      this.cboSiteProfile.TabIndex = 3;
      // 
      // WindowHeader
      // 
      this.WindowHeader.BackColor = System.Drawing.Color.Transparent;
      this.WindowHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WindowHeader.BackgroundImage")));
      this.WindowHeader.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.WindowHeader.HeaderFontSize = PrilaTix.UserControls.UC_SectionHeader.FontSize.X;
      this.WindowHeader.HeaderText = " Site Profile";
      this.WindowHeader.Location = new System.Drawing.Point(1, 2);
      this.WindowHeader.Name = "WindowHeader";
      this.WindowHeader.Size = new System.Drawing.Size(666, 25);
      this.WindowHeader.TabIndex = 0;
      // 
      // MenuBar
      // 
      this.MenuBar.BackColor = System.Drawing.Color.Transparent;
      this.MenuBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MenuBar.BackgroundImage")));
      this.MenuBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.MenuBar.Dock = System.Windows.Forms.DockStyle.Top;
      this.MenuBar.Location = new System.Drawing.Point(0, 28);
      this.MenuBar.Name = "MenuBar";
      this.MenuBar.Size = new System.Drawing.Size(1305, 33);
      this.MenuBar.TabIndex = 1;
      this.MenuBar.MenuItemSelected += new System.EventHandler<PrilaTix.UserControls.UC_MenuBar.MenuBarEventArgs>(this.MenuBar_MenuItemSelected);
      // 
      // StatusBar
      // 
      this.StatusBar.BackColor = System.Drawing.Color.Transparent;
      this.StatusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StatusBar.BackgroundImage")));
      this.StatusBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.StatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.StatusBar.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.StatusBar.Location = new System.Drawing.Point(0, 2586);
      this.StatusBar.Name = "StatusBar";
      this.StatusBar.ShowReadyStatusBydefault = true;
      this.StatusBar.Size = new System.Drawing.Size(1305, 23);
      this.StatusBar.Status = "Ready";
      this.StatusBar.TabIndex = 1;
      // 
      // Form_Dashboard
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(1267, 778);
      this.Controls.Add(this.panelMonitoringDashboard);
      this.Controls.Add(this.panelFTPExplorer);
      this.Controls.Add(this.panelManageSiteMap);
      this.Controls.Add(this.panelLinkExplorer);
      this.Controls.Add(this.panelOptimizationHintsBrowser);
      this.Controls.Add(this.panelGettingStarted);
      this.Controls.Add(this.MenuBar);
      this.Controls.Add(this.StatusBar);
      this.Controls.Add(this.panelSiteProfile);
      this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "Form_Dashboard";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "SiteXposure";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Dashboard_FormClosing);
      this.Load += new System.EventHandler(this.Dashboard_Load);
      this.Resize += new System.EventHandler(this.Dashboard_Resize);
      this.panelGettingStarted.ResumeLayout(false);
      this.panelOptimizationHintsBrowser.ResumeLayout(false);
      this.panelLinkExplorer.ResumeLayout(false);
      this.panelManageSiteMap.ResumeLayout(false);
      this.panelFTPExplorer.ResumeLayout(false);
      this.contextMenuSystemTray.ResumeLayout(false);
      this.panelMonitoringDashboard.ResumeLayout(false);
      this.panelSiteProfile.ResumeLayout(false);
      this.panelSiteProfile.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbHomePageLink)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbSaveSiteProfile)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private PrilaTix.UserControls.UC_StatusBar StatusBar;
    private PrilaTix.UserControls.UC_SectionHeader WindowHeader;
    private System.Windows.Forms.ComboBox cboSiteProfile;
    private System.Windows.Forms.Panel panelSiteProfile;
    private PrilaTix.UserControls.UC_MenuBar MenuBar;
    private System.Windows.Forms.Panel panelGettingStarted;
    private PrilaTix.UserControls.UC_DashBoard_GettingStarted DashBoard_GettingStarted;
    private PrilaTix.UserControls.UC_OptimizationHints_Browser OptimizationHints_Browser;
    private System.Windows.Forms.Panel panelOptimizationHintsBrowser;
    private System.Windows.Forms.Panel panelLinkExplorer;
    private PrilaTix.UserControls.UC_LinkExplorer LinkExplorer;
    private System.Windows.Forms.PictureBox pbSaveSiteProfile;
    private System.Windows.Forms.Panel panelManageSiteMap;
    private PrilaTix.UserControls.UC_ManageSiteMap ManageSiteMap;
    private System.Windows.Forms.Panel panelFTPExplorer;
    private PrilaTix.FTP.UC_FTPExplorer FTPExplorer;
    private System.Windows.Forms.NotifyIcon notifyIconMain;
    private System.Windows.Forms.ContextMenuStrip contextMenuSystemTray;
    private System.Windows.Forms.ToolStripMenuItem contextMenuItem_SystemTray_ShowSiteXposure;
    private System.Windows.Forms.ToolStripMenuItem contextMenuItem_SystemTray_HideSiteXposure;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem contextMenuItem_SystemTray_CloseApp;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem contextMenuItem_SystemTray_PauseMonitoringServices;
    private System.Windows.Forms.Panel panelMonitoringDashboard;
    public PrilaTix.UserControls.UC_MonitoringDashboard MonitoringDashboard;
    public System.Windows.Forms.ToolStripMenuItem contextMenuItem_SystemTray_EnableNotifications;
    private System.Windows.Forms.LinkLabel lblSupport;
    private System.Windows.Forms.PictureBox pbHomePageLink;
  }
}
