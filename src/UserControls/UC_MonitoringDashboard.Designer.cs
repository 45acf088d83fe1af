namespace PrilaTix.UserControls
{
    partial class UC_MonitoringDashboard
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
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label1;
            CScheduledServicesManager cScheduledServicesManager1 = new CScheduledServicesManager();
            CScheduledServicesManager cScheduledServicesManager2 = new CScheduledServicesManager();
            CScheduledServicesManager cScheduledServicesManager3 = new CScheduledServicesManager();
            CScheduledServicesManager cScheduledServicesManager4 = new CScheduledServicesManager();
            CScheduledServicesManager cScheduledServicesManager5 = new CScheduledServicesManager();
            CSchedulerConfiguration cSchedulerConfiguration1 = new CSchedulerConfiguration();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MonitoringDashboard));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.menuItem_howItWorks = new System.Windows.Forms.ToolStripMenuItem();
            this.subMenu_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_PauseOrResumeServices = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem_ExportCurrentConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_ImportConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem_AutoRefreshSourceList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_EnableSystemTrayNotification = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_PauseAllServices = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_cboAddNewMonitor = new System.Windows.Forms.ToolStripComboBox();
            this.Monitoring_ServerFiles = new PrilaTix.UserControls.UC_MonitoringJobSummary();
            this.Monitoring_ExternalProgramExecution = new PrilaTix.UserControls.UC_MonitoringJobSummary();
            this.Monitoring_Ping = new PrilaTix.UserControls.UC_MonitoringJobSummary();
            this.Monitoring_HTTPLookup = new PrilaTix.UserControls.UC_MonitoringJobSummary();
            this.Monitoring_FTPDownloads = new PrilaTix.UserControls.UC_MonitoringJobSummary();
            this.pbRefreshLogNDetails = new System.Windows.Forms.PictureBox();
            this.tabLogNSettings = new System.Windows.Forms.TabControl();
            this.tabpageExecutionLog = new System.Windows.Forms.TabPage();
            this.txtExecutionLog = new System.Windows.Forms.RichTextBox();
            this.tabpageJobConfig = new System.Windows.Forms.TabPage();
            this.JobConfiguration_Splitter = new System.Windows.Forms.SplitContainer();
            this.JobConfiguration_SchedulerSettings = new PrilaTix.UserControls.UC_SchedulerConfiguration();
            this.JobConfiguration_Editor = new PrilaTix.UserControls.UC_MonitoringJob_Configuration_Editor();
            this.tabPage_SummaryReport = new System.Windows.Forms.TabPage();
            this.ExecutionSummary_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.ExecutionSummary_cboMonitorCategory = new System.Windows.Forms.ComboBox();
            this.ExecutionSummary_cmdRefresh = new PrilaTix.UserControls.UC_CommandButton();
            this.ExecutionSummary_lvwReport = new System.Windows.Forms.ListView();
            this.tabPage_AlertLog = new System.Windows.Forms.TabPage();
            this.AlertLogReport_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.AlertLogReport_SelectedJobTitle = new System.Windows.Forms.Label();
            this.AlertLogReport_ListView = new System.Windows.Forms.ListView();
            this.picExpandCollapse_TopView = new System.Windows.Forms.PictureBox();
            this.panelMidSection = new System.Windows.Forms.Panel();
            this.cmdClearExecutionLog = new PrilaTix.UserControls.UC_CommandButton();
            this.cmdTerminateJob = new PrilaTix.UserControls.UC_CommandButton();
            this.cmdPauseJob = new PrilaTix.UserControls.UC_CommandButton();
            this.cboJobList = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.menuMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefreshLogNDetails)).BeginInit();
            this.tabLogNSettings.SuspendLayout();
            this.tabpageExecutionLog.SuspendLayout();
            this.tabpageJobConfig.SuspendLayout();
            this.JobConfiguration_Splitter.Panel1.SuspendLayout();
            this.JobConfiguration_Splitter.Panel2.SuspendLayout();
            this.JobConfiguration_Splitter.SuspendLayout();
            this.tabPage_SummaryReport.SuspendLayout();
            this.ExecutionSummary_SplitContainer.Panel1.SuspendLayout();
            this.ExecutionSummary_SplitContainer.Panel2.SuspendLayout();
            this.ExecutionSummary_SplitContainer.SuspendLayout();
            this.tabPage_AlertLog.SuspendLayout();
            this.AlertLogReport_SplitContainer.Panel1.SuspendLayout();
            this.AlertLogReport_SplitContainer.Panel2.SuspendLayout();
            this.AlertLogReport_SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExpandCollapse_TopView)).BeginInit();
            this.panelMidSection.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Calibri", 9F);
            label3.ForeColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(26, 7);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(53, 14);
            label3.TabIndex = 7;
            label3.Text = "Job List :";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Calibri", 9F);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(19, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(135, 14);
            label1.TabIndex = 11;
            label1.Text = "Select Monitor Category";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainerMain.Panel1.Controls.Add(this.Monitoring_ServerFiles);
            this.splitContainerMain.Panel1.Controls.Add(this.Monitoring_ExternalProgramExecution);
            this.splitContainerMain.Panel1.Controls.Add(this.Monitoring_Ping);
            this.splitContainerMain.Panel1.Controls.Add(this.Monitoring_HTTPLookup);
            this.splitContainerMain.Panel1.Controls.Add(this.Monitoring_FTPDownloads);
            this.splitContainerMain.Panel1.Controls.Add(this.menuMain);
            this.splitContainerMain.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainerMain_Panel1_Paint);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainerMain.Panel2.Controls.Add(this.pbRefreshLogNDetails);
            this.splitContainerMain.Panel2.Controls.Add(this.tabLogNSettings);
            this.splitContainerMain.Panel2.Controls.Add(this.picExpandCollapse_TopView);
            this.splitContainerMain.Panel2.Controls.Add(this.panelMidSection);
            this.splitContainerMain.Size = new System.Drawing.Size(1000, 646);
            this.splitContainerMain.SplitterDistance = 180;
            this.splitContainerMain.SplitterWidth = 2;
            this.splitContainerMain.TabIndex = 3;
            // 
            // menuMain
            // 
            this.menuMain.BackgroundImage = global::PrilaTix.Properties.Resources.MenuBarItemBG;
            this.menuMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_howItWorks,
            this.subMenu_Settings,
            this.menuItem_PauseAllServices,
            this.menuItem_cboAddNewMonitor});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(1000, 24);
            this.menuMain.TabIndex = 1;
            this.menuMain.Text = "menuMain";
            // 
            // menuItem_howItWorks
            // 
            this.menuItem_howItWorks.Image = global::PrilaTix.Properties.Resources.Help;
            this.menuItem_howItWorks.Name = "menuItem_howItWorks";
            this.menuItem_howItWorks.Size = new System.Drawing.Size(103, 20);
            this.menuItem_howItWorks.Text = "How it Works?";
            this.menuItem_howItWorks.Click += new System.EventHandler(this.menuItem_howItWorks_Click);
            // 
            // subMenu_Settings
            // 
            this.subMenu_Settings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_PauseOrResumeServices,
            this.toolStripSeparator2,
            this.menuItem_ExportCurrentConfiguration,
            this.menuItem_ImportConfiguration,
            this.toolStripSeparator1,
            this.menuItem_AutoRefreshSourceList,
            this.menuItem_EnableSystemTrayNotification});
            this.subMenu_Settings.Image = global::PrilaTix.Properties.Resources.GotoShortcutsHS;
            this.subMenu_Settings.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.subMenu_Settings.Name = "subMenu_Settings";
            this.subMenu_Settings.Size = new System.Drawing.Size(72, 20);
            this.subMenu_Settings.Text = "Options";
            // 
            // menuItem_PauseOrResumeServices
            // 
            this.menuItem_PauseOrResumeServices.Name = "menuItem_PauseOrResumeServices";
            this.menuItem_PauseOrResumeServices.Size = new System.Drawing.Size(237, 22);
            this.menuItem_PauseOrResumeServices.Text = "Disable All Services";
            this.menuItem_PauseOrResumeServices.CheckedChanged += new System.EventHandler(this.menuItem_PauseOrResumeServices_CheckedChanged);
            this.menuItem_PauseOrResumeServices.Click += new System.EventHandler(this.menuItem_PauseOrResumeServices_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(234, 6);
            // 
            // menuItem_ExportCurrentConfiguration
            // 
            this.menuItem_ExportCurrentConfiguration.Name = "menuItem_ExportCurrentConfiguration";
            this.menuItem_ExportCurrentConfiguration.Size = new System.Drawing.Size(237, 22);
            this.menuItem_ExportCurrentConfiguration.Text = "Export Configuration";
            this.menuItem_ExportCurrentConfiguration.Click += new System.EventHandler(this.menuItem_ExportCurrentConfiguration_Click);
            // 
            // menuItem_ImportConfiguration
            // 
            this.menuItem_ImportConfiguration.Name = "menuItem_ImportConfiguration";
            this.menuItem_ImportConfiguration.Size = new System.Drawing.Size(237, 22);
            this.menuItem_ImportConfiguration.Text = "Import Configuration";
            this.menuItem_ImportConfiguration.Click += new System.EventHandler(this.menuItem_ImportConfiguration_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(234, 6);
            // 
            // menuItem_AutoRefreshSourceList
            // 
            this.menuItem_AutoRefreshSourceList.Name = "menuItem_AutoRefreshSourceList";
            this.menuItem_AutoRefreshSourceList.Size = new System.Drawing.Size(237, 22);
            this.menuItem_AutoRefreshSourceList.Text = "Refresh";
            this.menuItem_AutoRefreshSourceList.Visible = false;
            // 
            // menuItem_EnableSystemTrayNotification
            // 
            this.menuItem_EnableSystemTrayNotification.Checked = true;
            this.menuItem_EnableSystemTrayNotification.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItem_EnableSystemTrayNotification.Name = "menuItem_EnableSystemTrayNotification";
            this.menuItem_EnableSystemTrayNotification.Size = new System.Drawing.Size(237, 22);
            this.menuItem_EnableSystemTrayNotification.Text = "Enable System Tray Notification";
            this.menuItem_EnableSystemTrayNotification.Click += new System.EventHandler(this.menuItem_EnableSystemTrayNotification_Click);
            // 
            // menuItem_PauseAllServices
            // 
            this.menuItem_PauseAllServices.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.menuItem_PauseAllServices.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuItem_PauseAllServices.Image = global::PrilaTix.Properties.Resources.arrows_nav;
            this.menuItem_PauseAllServices.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuItem_PauseAllServices.Name = "menuItem_PauseAllServices";
            this.menuItem_PauseAllServices.Size = new System.Drawing.Size(69, 21);
            this.menuItem_PauseAllServices.Text = "Pause All";
            this.menuItem_PauseAllServices.Visible = false;
            // 
            // menuItem_cboAddNewMonitor
            // 
            this.menuItem_cboAddNewMonitor.AutoToolTip = true;
            this.menuItem_cboAddNewMonitor.Name = "menuItem_cboAddNewMonitor";
            this.menuItem_cboAddNewMonitor.Size = new System.Drawing.Size(200, 21);
            this.menuItem_cboAddNewMonitor.Text = "<Add New Monitoring Task>";
            this.menuItem_cboAddNewMonitor.Visible = false;
            // 
            // Monitoring_ServerFiles
            // 
            this.Monitoring_ServerFiles.BackColor = System.Drawing.Color.Transparent;
            this.Monitoring_ServerFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Monitoring_ServerFiles.Font = new System.Drawing.Font("Calibri", 9F);
            this.Monitoring_ServerFiles.HelpText = "File System Monitor use FTP and keep watching any changes to the file & folders un" +
                "der selected folders. ";
            this.Monitoring_ServerFiles.Location = new System.Drawing.Point(189, 28);
            this.Monitoring_ServerFiles.Name = "Monitoring_ServerFiles";
            this.Monitoring_ServerFiles.ScheduledServicesManager = cScheduledServicesManager1;
            this.Monitoring_ServerFiles.ServiceType = PrilaTix.ScheduledServiceType.ServerFiles_Monitoring;
            this.Monitoring_ServerFiles.Size = new System.Drawing.Size(177, 146);
            this.Monitoring_ServerFiles.TabIndex = 1;
            this.Monitoring_ServerFiles.Title = "Server Files Monitoring";
            this.Monitoring_ServerFiles.TitleColor_MonitorDisabled = System.Drawing.Color.LightCoral;
            this.Monitoring_ServerFiles.TitleColor_MonitorEnabled = System.Drawing.Color.LightSlateGray;
            this.Monitoring_ServerFiles.NewServiceInstanceRequest += new System.EventHandler(this.Monitoring_ServerFiles_NewServiceInstanceRequest);
            this.Monitoring_ServerFiles.RefreshStatusRequest += new System.EventHandler(this.Monitoring_ServerFiles_RefreshStatusRequest);
            this.Monitoring_ServerFiles.DisableMonitorsRequest += new System.EventHandler(this.Monitoring_ServerFiles_DisableMonitorsRequest);
            this.Monitoring_ServerFiles.EnableMonitorsRequest += new System.EventHandler(this.Monitoring_ServerFiles_EnableMonitorsRequest);
            this.Monitoring_ServerFiles.JobExecutionError += new PrilaTix.EventHandler_JobActionNotification(this.Monitoring_ServerFiles_JobExecutionError);
            // 
            // Monitoring_ExternalProgramExecution
            // 
            this.Monitoring_ExternalProgramExecution.BackColor = System.Drawing.Color.Transparent;
            this.Monitoring_ExternalProgramExecution.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Monitoring_ExternalProgramExecution.Font = new System.Drawing.Font("Calibri", 9F);
            this.Monitoring_ExternalProgramExecution.HelpText = "This monitor allow to select an external program file or shell command to be run" +
                " at specified interval and report failure as per success/failure criteria define" +
                "d.";
            this.Monitoring_ExternalProgramExecution.Location = new System.Drawing.Point(551, 28);
            this.Monitoring_ExternalProgramExecution.Name = "Monitoring_ExternalProgramExecution";
            this.Monitoring_ExternalProgramExecution.ScheduledServicesManager = cScheduledServicesManager2;
            this.Monitoring_ExternalProgramExecution.ServiceType = PrilaTix.ScheduledServiceType.CustomCommand_Monitor;
            this.Monitoring_ExternalProgramExecution.Size = new System.Drawing.Size(177, 146);
            this.Monitoring_ExternalProgramExecution.TabIndex = 3;
            this.Monitoring_ExternalProgramExecution.Title = "Custom Monitor";
            this.Monitoring_ExternalProgramExecution.TitleColor_MonitorDisabled = System.Drawing.Color.LightCoral;
            this.Monitoring_ExternalProgramExecution.TitleColor_MonitorEnabled = System.Drawing.Color.LightSlateGray;
            this.Monitoring_ExternalProgramExecution.NewServiceInstanceRequest += new System.EventHandler(this.Monitoring_ExternalProgramExecution_NewServiceInstanceRequest);
            this.Monitoring_ExternalProgramExecution.RefreshStatusRequest += new System.EventHandler(this.Monitoring_ExternalProgramExecution_RefreshStatusRequest);
            this.Monitoring_ExternalProgramExecution.DisableMonitorsRequest += new System.EventHandler(this.Monitoring_ExternalProgramExecution_DisableMonitorsRequest);
            this.Monitoring_ExternalProgramExecution.EnableMonitorsRequest += new System.EventHandler(this.Monitoring_ExternalProgramExecution_EnableMonitorsRequest);
            this.Monitoring_ExternalProgramExecution.JobExecutionError += new PrilaTix.EventHandler_JobActionNotification(this.Monitoring_ExternalProgramExecution_JobExecutionError);
            // 
            // Monitoring_Ping
            // 
            this.Monitoring_Ping.BackColor = System.Drawing.Color.Transparent;
            this.Monitoring_Ping.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Monitoring_Ping.Font = new System.Drawing.Font("Calibri", 9F);
            this.Monitoring_Ping.HelpText = "Ping monitor sends ping request to the server at defined frequency and reports e" +
                "rror if any ping request fails.";
            this.Monitoring_Ping.Location = new System.Drawing.Point(370, 28);
            this.Monitoring_Ping.Name = "Monitoring_Ping";
            this.Monitoring_Ping.ScheduledServicesManager = cScheduledServicesManager3;
            this.Monitoring_Ping.ServiceType = PrilaTix.ScheduledServiceType.Ping_Monitor;
            this.Monitoring_Ping.Size = new System.Drawing.Size(177, 146);
            this.Monitoring_Ping.TabIndex = 2;
            this.Monitoring_Ping.Title = "Ping Monitor";
            this.Monitoring_Ping.TitleColor_MonitorDisabled = System.Drawing.Color.LightCoral;
            this.Monitoring_Ping.TitleColor_MonitorEnabled = System.Drawing.Color.LightSlateGray;
            this.Monitoring_Ping.NewServiceInstanceRequest += new System.EventHandler(this.Monitoring_Ping_NewServiceInstanceRequest);
            this.Monitoring_Ping.RefreshStatusRequest += new System.EventHandler(this.Monitoring_Ping_RefreshStatusRequest);
            this.Monitoring_Ping.DisableMonitorsRequest += new System.EventHandler(this.Monitoring_Ping_DisableMonitorsRequest);
            this.Monitoring_Ping.EnableMonitorsRequest += new System.EventHandler(this.Monitoring_Ping_EnableMonitorsRequest);
            this.Monitoring_Ping.JobExecutionError += new PrilaTix.EventHandler_JobActionNotification(this.Monitoring_Ping_JobExecutionError);
            // 
            // Monitoring_HTTPLookup
            // 
            this.Monitoring_HTTPLookup.BackColor = System.Drawing.Color.Transparent;
            this.Monitoring_HTTPLookup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Monitoring_HTTPLookup.Font = new System.Drawing.Font("Calibri", 9F);
            this.Monitoring_HTTPLookup.HelpText = "HTTP Lookup monitor sends HTTP GET request to the specified URL and reports on su" +
                "ccess or failure as per the success criteria defined.";
            this.Monitoring_HTTPLookup.Location = new System.Drawing.Point(8, 28);
            this.Monitoring_HTTPLookup.Name = "Monitoring_HTTPLookup";
            this.Monitoring_HTTPLookup.ScheduledServicesManager = cScheduledServicesManager4;
            this.Monitoring_HTTPLookup.ServiceType = PrilaTix.ScheduledServiceType.Webpage_Monitor;
            this.Monitoring_HTTPLookup.Size = new System.Drawing.Size(177, 146);
            this.Monitoring_HTTPLookup.TabIndex = 0;
            this.Monitoring_HTTPLookup.Title = "Webpage Monitoring";
            this.Monitoring_HTTPLookup.TitleColor_MonitorDisabled = System.Drawing.Color.LightCoral;
            this.Monitoring_HTTPLookup.TitleColor_MonitorEnabled = System.Drawing.Color.LightSlateGray;
            this.Monitoring_HTTPLookup.NewServiceInstanceRequest += new System.EventHandler(this.Monitoring_HTTPLookup_NewServiceInstanceRequest);
            this.Monitoring_HTTPLookup.RefreshStatusRequest += new System.EventHandler(this.Monitoring_HTTPLookup_RefreshStatusRequest);
            this.Monitoring_HTTPLookup.DisableMonitorsRequest += new System.EventHandler(this.Monitoring_HTTPLookup_DisableMonitorsRequest);
            this.Monitoring_HTTPLookup.EnableMonitorsRequest += new System.EventHandler(this.Monitoring_HTTPLookup_EnableMonitorsRequest);
            this.Monitoring_HTTPLookup.JobExecutionError += new PrilaTix.EventHandler_JobActionNotification(this.Monitoring_HTTPLookup_JobExecutionError);
            // 
            // Monitoring_FTPDownloads
            // 
            this.Monitoring_FTPDownloads.BackColor = System.Drawing.Color.Transparent;
            this.Monitoring_FTPDownloads.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Monitoring_FTPDownloads.Font = new System.Drawing.Font("Calibri", 9F);
            this.Monitoring_FTPDownloads.HelpText = "Schedule download jobs to download files from FTP Server on regular frequency.";
            this.Monitoring_FTPDownloads.Location = new System.Drawing.Point(733, 28);
            this.Monitoring_FTPDownloads.Name = "Monitoring_FTPDownloads";
            this.Monitoring_FTPDownloads.ScheduledServicesManager = cScheduledServicesManager5;
            this.Monitoring_FTPDownloads.ServiceType = PrilaTix.ScheduledServiceType.FTPDownload;
            this.Monitoring_FTPDownloads.Size = new System.Drawing.Size(177, 146);
            this.Monitoring_FTPDownloads.TabIndex = 4;
            this.Monitoring_FTPDownloads.Title = "Scheduled Downloads";
            this.Monitoring_FTPDownloads.TitleColor_MonitorDisabled = System.Drawing.Color.LightCoral;
            this.Monitoring_FTPDownloads.TitleColor_MonitorEnabled = System.Drawing.Color.LightSlateGray;
            this.Monitoring_FTPDownloads.NewServiceInstanceRequest += new System.EventHandler(this.Monitoring_FTPDownloads_NewServiceInstanceRequest);
            this.Monitoring_FTPDownloads.RefreshStatusRequest += new System.EventHandler(this.Monitoring_FTPDownloads_RefreshStatusRequest);
            this.Monitoring_FTPDownloads.DisableMonitorsRequest += new System.EventHandler(this.Monitoring_FTPDownloads_DisableMonitorsRequest);
            this.Monitoring_FTPDownloads.EnableMonitorsRequest += new System.EventHandler(this.Monitoring_FTPDownloads_EnableMonitorsRequest);
            this.Monitoring_FTPDownloads.JobExecutionError += new PrilaTix.EventHandler_JobActionNotification(this.Monitoring_FTPDownloads_JobExecutionError);
            // 
            // pbRefreshLogNDetails
            // 
            this.pbRefreshLogNDetails.BackgroundImage = global::PrilaTix.Properties.Resources.refresh;
            this.pbRefreshLogNDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbRefreshLogNDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbRefreshLogNDetails.Location = new System.Drawing.Point(91, 33);
            this.pbRefreshLogNDetails.Name = "pbRefreshLogNDetails";
            this.pbRefreshLogNDetails.Size = new System.Drawing.Size(20, 17);
            this.pbRefreshLogNDetails.TabIndex = 12;
            this.pbRefreshLogNDetails.TabStop = false;
            this.pbRefreshLogNDetails.Click += new System.EventHandler(this.pbRefreshLogNDetails_Click);
            // 
            // tabLogNSettings
            // 
            this.tabLogNSettings.Controls.Add(this.tabpageExecutionLog);
            this.tabLogNSettings.Controls.Add(this.tabpageJobConfig);
            this.tabLogNSettings.Controls.Add(this.tabPage_SummaryReport);
            this.tabLogNSettings.Controls.Add(this.tabPage_AlertLog);
            this.tabLogNSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLogNSettings.Location = new System.Drawing.Point(0, 29);
            this.tabLogNSettings.Name = "tabLogNSettings";
            this.tabLogNSettings.SelectedIndex = 0;
            this.tabLogNSettings.Size = new System.Drawing.Size(1000, 435);
            this.tabLogNSettings.TabIndex = 9;
            // 
            // tabpageExecutionLog
            // 
            this.tabpageExecutionLog.Controls.Add(this.txtExecutionLog);
            this.tabpageExecutionLog.Location = new System.Drawing.Point(4, 23);
            this.tabpageExecutionLog.Name = "tabpageExecutionLog";
            this.tabpageExecutionLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageExecutionLog.Size = new System.Drawing.Size(992, 408);
            this.tabpageExecutionLog.TabIndex = 2;
            this.tabpageExecutionLog.Text = "Execution Log         ";
            this.tabpageExecutionLog.UseVisualStyleBackColor = true;
            // 
            // txtExecutionLog
            // 
            this.txtExecutionLog.AcceptsTab = true;
            this.txtExecutionLog.BackColor = System.Drawing.Color.White;
            this.txtExecutionLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtExecutionLog.DetectUrls = false;
            this.txtExecutionLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExecutionLog.Location = new System.Drawing.Point(3, 3);
            this.txtExecutionLog.Name = "txtExecutionLog";
            this.txtExecutionLog.ReadOnly = true;
            this.txtExecutionLog.Size = new System.Drawing.Size(986, 402);
            this.txtExecutionLog.TabIndex = 0;
            this.txtExecutionLog.Text = "";
            // 
            // tabpageJobConfig
            // 
            this.tabpageJobConfig.BackColor = System.Drawing.Color.White;
            this.tabpageJobConfig.Controls.Add(this.JobConfiguration_Splitter);
            this.tabpageJobConfig.Location = new System.Drawing.Point(4, 23);
            this.tabpageJobConfig.Name = "tabpageJobConfig";
            this.tabpageJobConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageJobConfig.Size = new System.Drawing.Size(992, 408);
            this.tabpageJobConfig.TabIndex = 3;
            this.tabpageJobConfig.Text = "Job Configuration";
            // 
            // JobConfiguration_Splitter
            // 
            this.JobConfiguration_Splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JobConfiguration_Splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.JobConfiguration_Splitter.Location = new System.Drawing.Point(3, 3);
            this.JobConfiguration_Splitter.Name = "JobConfiguration_Splitter";
            // 
            // JobConfiguration_Splitter.Panel1
            // 
            this.JobConfiguration_Splitter.Panel1.Controls.Add(this.JobConfiguration_SchedulerSettings);
            // 
            // JobConfiguration_Splitter.Panel2
            // 
            this.JobConfiguration_Splitter.Panel2.Controls.Add(this.JobConfiguration_Editor);
            this.JobConfiguration_Splitter.Size = new System.Drawing.Size(986, 402);
            this.JobConfiguration_Splitter.SplitterDistance = 360;
            this.JobConfiguration_Splitter.SplitterWidth = 2;
            this.JobConfiguration_Splitter.TabIndex = 1;
            this.JobConfiguration_Splitter.Visible = false;
            // 
            // JobConfiguration_SchedulerSettings
            // 
            this.JobConfiguration_SchedulerSettings.BackColor = System.Drawing.Color.Transparent;
            this.JobConfiguration_SchedulerSettings.Enabled = false;
            this.JobConfiguration_SchedulerSettings.Font = new System.Drawing.Font("Calibri", 9F);
            this.JobConfiguration_SchedulerSettings.Location = new System.Drawing.Point(3, 8);
            this.JobConfiguration_SchedulerSettings.Name = "JobConfiguration_SchedulerSettings";
            cSchedulerConfiguration1.Enabled = false;
            cSchedulerConfiguration1.RepeatJobIntervalInMinutes = 1;
            cSchedulerConfiguration1.RepeatUntil = new System.DateTime(2012, 10, 12, 15, 3, 19, 515);
            cSchedulerConfiguration1.RunOnFri = false;
            cSchedulerConfiguration1.RunOnMon = false;
            cSchedulerConfiguration1.RunOnSat = false;
            cSchedulerConfiguration1.RunOnSun = false;
            cSchedulerConfiguration1.RunOnThu = false;
            cSchedulerConfiguration1.RunOnTue = false;
            cSchedulerConfiguration1.RunOnWed = false;
            cSchedulerConfiguration1.TimeToScheduleEvent = new System.DateTime(2012, 10, 11, 15, 4, 19, 515);
            cSchedulerConfiguration1.TimeToScheduleEvent_Serialized = null;
            this.JobConfiguration_SchedulerSettings.SchedulerConfiguration = cSchedulerConfiguration1;
            this.JobConfiguration_SchedulerSettings.Size = new System.Drawing.Size(348, 297);
            this.JobConfiguration_SchedulerSettings.TabIndex = 0;
            this.JobConfiguration_SchedulerSettings.UserAction = System.Windows.Forms.DialogResult.None;
            // 
            // JobConfiguration_Editor
            // 
            this.JobConfiguration_Editor.BackColor = System.Drawing.Color.Transparent;
            this.JobConfiguration_Editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JobConfiguration_Editor.Font = new System.Drawing.Font("Calibri", 9F);
            this.JobConfiguration_Editor.Location = new System.Drawing.Point(0, 0);
            this.JobConfiguration_Editor.Name = "JobConfiguration_Editor";
            this.JobConfiguration_Editor.Size = new System.Drawing.Size(624, 402);
            this.JobConfiguration_Editor.TabIndex = 0;
            // 
            // tabPage_SummaryReport
            // 
            this.tabPage_SummaryReport.Controls.Add(this.ExecutionSummary_SplitContainer);
            this.tabPage_SummaryReport.Location = new System.Drawing.Point(4, 23);
            this.tabPage_SummaryReport.Name = "tabPage_SummaryReport";
            this.tabPage_SummaryReport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SummaryReport.Size = new System.Drawing.Size(992, 408);
            this.tabPage_SummaryReport.TabIndex = 4;
            this.tabPage_SummaryReport.Text = "Execution Summary";
            this.tabPage_SummaryReport.UseVisualStyleBackColor = true;
            // 
            // ExecutionSummary_SplitContainer
            // 
            this.ExecutionSummary_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExecutionSummary_SplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ExecutionSummary_SplitContainer.IsSplitterFixed = true;
            this.ExecutionSummary_SplitContainer.Location = new System.Drawing.Point(3, 3);
            this.ExecutionSummary_SplitContainer.Name = "ExecutionSummary_SplitContainer";
            this.ExecutionSummary_SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ExecutionSummary_SplitContainer.Panel1
            // 
            this.ExecutionSummary_SplitContainer.Panel1.BackgroundImage = global::PrilaTix.Properties.Resources.BlueBarLong;
            this.ExecutionSummary_SplitContainer.Panel1.Controls.Add(this.ExecutionSummary_cboMonitorCategory);
            this.ExecutionSummary_SplitContainer.Panel1.Controls.Add(label1);
            this.ExecutionSummary_SplitContainer.Panel1.Controls.Add(this.ExecutionSummary_cmdRefresh);
            // 
            // ExecutionSummary_SplitContainer.Panel2
            // 
            this.ExecutionSummary_SplitContainer.Panel2.Controls.Add(this.ExecutionSummary_lvwReport);
            this.ExecutionSummary_SplitContainer.Size = new System.Drawing.Size(986, 403);
            this.ExecutionSummary_SplitContainer.SplitterDistance = 30;
            this.ExecutionSummary_SplitContainer.SplitterWidth = 1;
            this.ExecutionSummary_SplitContainer.TabIndex = 0;
            // 
            // ExecutionSummary_cboMonitorCategory
            // 
            this.ExecutionSummary_cboMonitorCategory.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ExecutionSummary_cboMonitorCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExecutionSummary_cboMonitorCategory.DropDownWidth = 547;
            this.ExecutionSummary_cboMonitorCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExecutionSummary_cboMonitorCategory.FormattingEnabled = true;
            this.ExecutionSummary_cboMonitorCategory.Location = new System.Drawing.Point(158, 4);
            this.ExecutionSummary_cboMonitorCategory.MaxDropDownItems = 25;
            this.ExecutionSummary_cboMonitorCategory.Name = "ExecutionSummary_cboMonitorCategory";
            this.ExecutionSummary_cboMonitorCategory.Size = new System.Drawing.Size(508, 22);
            this.ExecutionSummary_cboMonitorCategory.TabIndex = 12;
            // 
            // ExecutionSummary_cmdRefresh
            // 
            this.ExecutionSummary_cmdRefresh.BackColor = System.Drawing.Color.Transparent;
            this.ExecutionSummary_cmdRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ExecutionSummary_cmdRefresh.BackgroundImage")));
            this.ExecutionSummary_cmdRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ExecutionSummary_cmdRefresh.LabelText = "Refresh View";
            this.ExecutionSummary_cmdRefresh.Location = new System.Drawing.Point(672, 5);
            this.ExecutionSummary_cmdRefresh.Name = "ExecutionSummary_cmdRefresh";
            this.ExecutionSummary_cmdRefresh.Size = new System.Drawing.Size(91, 20);
            this.ExecutionSummary_cmdRefresh.TabIndex = 10;
            this.ExecutionSummary_cmdRefresh.Click += new System.EventHandler(this.ExecutionSummary_cmdRefresh_Click);
            // 
            // ExecutionSummary_lvwReport
            // 
            this.ExecutionSummary_lvwReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ExecutionSummary_lvwReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExecutionSummary_lvwReport.FullRowSelect = true;
            this.ExecutionSummary_lvwReport.Location = new System.Drawing.Point(0, 0);
            this.ExecutionSummary_lvwReport.Name = "ExecutionSummary_lvwReport";
            this.ExecutionSummary_lvwReport.Size = new System.Drawing.Size(986, 372);
            this.ExecutionSummary_lvwReport.TabIndex = 0;
            this.ExecutionSummary_lvwReport.UseCompatibleStateImageBehavior = false;
            this.ExecutionSummary_lvwReport.View = System.Windows.Forms.View.Details;
            // 
            // tabPage_AlertLog
            // 
            this.tabPage_AlertLog.Controls.Add(this.AlertLogReport_SplitContainer);
            this.tabPage_AlertLog.Location = new System.Drawing.Point(4, 23);
            this.tabPage_AlertLog.Name = "tabPage_AlertLog";
            this.tabPage_AlertLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_AlertLog.Size = new System.Drawing.Size(992, 408);
            this.tabPage_AlertLog.TabIndex = 5;
            this.tabPage_AlertLog.Text = "Alert Log";
            this.tabPage_AlertLog.UseVisualStyleBackColor = true;
            // 
            // AlertLogReport_SplitContainer
            // 
            this.AlertLogReport_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlertLogReport_SplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.AlertLogReport_SplitContainer.IsSplitterFixed = true;
            this.AlertLogReport_SplitContainer.Location = new System.Drawing.Point(3, 3);
            this.AlertLogReport_SplitContainer.Name = "AlertLogReport_SplitContainer";
            this.AlertLogReport_SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // AlertLogReport_SplitContainer.Panel1
            // 
            this.AlertLogReport_SplitContainer.Panel1.BackgroundImage = global::PrilaTix.Properties.Resources.BlueBarLong;
            this.AlertLogReport_SplitContainer.Panel1.Controls.Add(this.AlertLogReport_SelectedJobTitle);
            // 
            // AlertLogReport_SplitContainer.Panel2
            // 
            this.AlertLogReport_SplitContainer.Panel2.Controls.Add(this.AlertLogReport_ListView);
            this.AlertLogReport_SplitContainer.Size = new System.Drawing.Size(986, 403);
            this.AlertLogReport_SplitContainer.SplitterDistance = 30;
            this.AlertLogReport_SplitContainer.SplitterWidth = 1;
            this.AlertLogReport_SplitContainer.TabIndex = 1;
            // 
            // AlertLogReport_SelectedJobTitle
            // 
            this.AlertLogReport_SelectedJobTitle.AutoSize = true;
            this.AlertLogReport_SelectedJobTitle.BackColor = System.Drawing.Color.Transparent;
            this.AlertLogReport_SelectedJobTitle.Font = new System.Drawing.Font("Calibri", 9F);
            this.AlertLogReport_SelectedJobTitle.ForeColor = System.Drawing.Color.White;
            this.AlertLogReport_SelectedJobTitle.Location = new System.Drawing.Point(3, 8);
            this.AlertLogReport_SelectedJobTitle.Name = "AlertLogReport_SelectedJobTitle";
            this.AlertLogReport_SelectedJobTitle.Size = new System.Drawing.Size(235, 14);
            this.AlertLogReport_SelectedJobTitle.TabIndex = 8;
            this.AlertLogReport_SelectedJobTitle.Text = "Alert Log for : <No job selected in Job List>";
            // 
            // AlertLogReport_ListView
            // 
            this.AlertLogReport_ListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AlertLogReport_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlertLogReport_ListView.FullRowSelect = true;
            this.AlertLogReport_ListView.Location = new System.Drawing.Point(0, 0);
            this.AlertLogReport_ListView.Name = "AlertLogReport_ListView";
            this.AlertLogReport_ListView.Size = new System.Drawing.Size(986, 372);
            this.AlertLogReport_ListView.TabIndex = 0;
            this.AlertLogReport_ListView.UseCompatibleStateImageBehavior = false;
            this.AlertLogReport_ListView.View = System.Windows.Forms.View.Details;
            // 
            // picExpandCollapse_TopView
            // 
            this.picExpandCollapse_TopView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picExpandCollapse_TopView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExpandCollapse_TopView.Image = global::PrilaTix.Properties.Resources.SectionCollapse;
            this.picExpandCollapse_TopView.Location = new System.Drawing.Point(0, -1);
            this.picExpandCollapse_TopView.Name = "picExpandCollapse_TopView";
            this.picExpandCollapse_TopView.Size = new System.Drawing.Size(21, 22);
            this.picExpandCollapse_TopView.TabIndex = 8;
            this.picExpandCollapse_TopView.TabStop = false;
            this.picExpandCollapse_TopView.Click += new System.EventHandler(this.picExpandCollapse_TopView_Click);
            // 
            // panelMidSection
            // 
            this.panelMidSection.BackgroundImage = global::PrilaTix.Properties.Resources.BlueBarLong;
            this.panelMidSection.Controls.Add(label3);
            this.panelMidSection.Controls.Add(this.cmdClearExecutionLog);
            this.panelMidSection.Controls.Add(this.cmdTerminateJob);
            this.panelMidSection.Controls.Add(this.cmdPauseJob);
            this.panelMidSection.Controls.Add(this.cboJobList);
            this.panelMidSection.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMidSection.Location = new System.Drawing.Point(0, 0);
            this.panelMidSection.Name = "panelMidSection";
            this.panelMidSection.Size = new System.Drawing.Size(1000, 29);
            this.panelMidSection.TabIndex = 2;
            // 
            // cmdClearExecutionLog
            // 
            this.cmdClearExecutionLog.BackColor = System.Drawing.Color.Transparent;
            this.cmdClearExecutionLog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdClearExecutionLog.BackgroundImage")));
            this.cmdClearExecutionLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdClearExecutionLog.Enabled = false;
            this.cmdClearExecutionLog.LabelText = "Clear Event Log";
            this.cmdClearExecutionLog.Location = new System.Drawing.Point(819, 6);
            this.cmdClearExecutionLog.Name = "cmdClearExecutionLog";
            this.cmdClearExecutionLog.Size = new System.Drawing.Size(91, 20);
            this.cmdClearExecutionLog.TabIndex = 11;
            this.cmdClearExecutionLog.Click += new System.EventHandler(this.cmdClearExecutionLog_Click);
            // 
            // cmdTerminateJob
            // 
            this.cmdTerminateJob.BackColor = System.Drawing.Color.Transparent;
            this.cmdTerminateJob.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdTerminateJob.BackgroundImage")));
            this.cmdTerminateJob.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdTerminateJob.Enabled = false;
            this.cmdTerminateJob.LabelText = "Terminate Job";
            this.cmdTerminateJob.Location = new System.Drawing.Point(693, 6);
            this.cmdTerminateJob.Name = "cmdTerminateJob";
            this.cmdTerminateJob.Size = new System.Drawing.Size(91, 20);
            this.cmdTerminateJob.TabIndex = 10;
            this.cmdTerminateJob.Click += new System.EventHandler(this.cmdTerminateJob_Click);
            // 
            // cmdPauseJob
            // 
            this.cmdPauseJob.BackColor = System.Drawing.Color.Transparent;
            this.cmdPauseJob.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdPauseJob.BackgroundImage")));
            this.cmdPauseJob.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdPauseJob.Enabled = false;
            this.cmdPauseJob.LabelText = "Pause";
            this.cmdPauseJob.Location = new System.Drawing.Point(599, 6);
            this.cmdPauseJob.Name = "cmdPauseJob";
            this.cmdPauseJob.Size = new System.Drawing.Size(91, 20);
            this.cmdPauseJob.TabIndex = 9;
            this.cmdPauseJob.Click += new System.EventHandler(this.cmdPauseJob_Click);
            // 
            // cboJobList
            // 
            this.cboJobList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboJobList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboJobList.DropDownWidth = 547;
            this.cboJobList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboJobList.FormattingEnabled = true;
            this.cboJobList.Location = new System.Drawing.Point(79, 4);
            this.cboJobList.MaxDropDownItems = 25;
            this.cboJobList.Name = "cboJobList";
            this.cboJobList.Size = new System.Drawing.Size(508, 22);
            this.cboJobList.TabIndex = 8;
            this.cboJobList.SelectedIndexChanged += new System.EventHandler(this.cboJobList_SelectedIndexChanged);
            // 
            // UC_MonitoringDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.Controls.Add(this.splitContainerMain);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.Name = "UC_MonitoringDashboard";
            this.Size = new System.Drawing.Size(1000, 646);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefreshLogNDetails)).EndInit();
            this.tabLogNSettings.ResumeLayout(false);
            this.tabpageExecutionLog.ResumeLayout(false);
            this.tabpageJobConfig.ResumeLayout(false);
            this.JobConfiguration_Splitter.Panel1.ResumeLayout(false);
            this.JobConfiguration_Splitter.Panel2.ResumeLayout(false);
            this.JobConfiguration_Splitter.ResumeLayout(false);
            this.tabPage_SummaryReport.ResumeLayout(false);
            this.ExecutionSummary_SplitContainer.Panel1.ResumeLayout(false);
            this.ExecutionSummary_SplitContainer.Panel1.PerformLayout();
            this.ExecutionSummary_SplitContainer.Panel2.ResumeLayout(false);
            this.ExecutionSummary_SplitContainer.ResumeLayout(false);
            this.tabPage_AlertLog.ResumeLayout(false);
            this.AlertLogReport_SplitContainer.Panel1.ResumeLayout(false);
            this.AlertLogReport_SplitContainer.Panel1.PerformLayout();
            this.AlertLogReport_SplitContainer.Panel2.ResumeLayout(false);
            this.AlertLogReport_SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picExpandCollapse_TopView)).EndInit();
            this.panelMidSection.ResumeLayout(false);
            this.panelMidSection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem menuItem_howItWorks;
        private System.Windows.Forms.ToolStripMenuItem subMenu_Settings;
        private System.Windows.Forms.ToolStripMenuItem menuItem_PauseOrResumeServices;
        private System.Windows.Forms.ToolStripMenuItem menuItem_AutoRefreshSourceList;
        private System.Windows.Forms.ToolStripMenuItem menuItem_PauseAllServices;
        private System.Windows.Forms.ToolStripComboBox menuItem_cboAddNewMonitor;
        private UC_MonitoringJobSummary Monitoring_FTPDownloads;
        private UC_MonitoringJobSummary Monitoring_HTTPLookup;
        private UC_MonitoringJobSummary Monitoring_Ping;
        private UC_MonitoringJobSummary Monitoring_ExternalProgramExecution;
        private UC_MonitoringJobSummary Monitoring_ServerFiles;
        private System.Windows.Forms.Panel panelMidSection;
        private System.Windows.Forms.PictureBox picExpandCollapse_TopView;
        private System.Windows.Forms.ComboBox cboJobList;
        private UC_CommandButton cmdTerminateJob;
        private UC_CommandButton cmdPauseJob;
        private UC_CommandButton cmdClearExecutionLog;
        private System.Windows.Forms.TabControl tabLogNSettings;
        private System.Windows.Forms.TabPage tabpageExecutionLog;
        private System.Windows.Forms.TabPage tabpageJobConfig;
        private System.Windows.Forms.RichTextBox txtExecutionLog;
        private System.Windows.Forms.PictureBox pbRefreshLogNDetails;
        private System.Windows.Forms.ToolStripMenuItem menuItem_ExportCurrentConfiguration;
        private System.Windows.Forms.ToolStripMenuItem menuItem_ImportConfiguration;
        private UC_MonitoringJob_Configuration_Editor JobConfiguration_Editor;
        private System.Windows.Forms.SplitContainer JobConfiguration_Splitter;
        private UC_SchedulerConfiguration JobConfiguration_SchedulerSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItem_EnableSystemTrayNotification;
        private System.Windows.Forms.TabPage tabPage_SummaryReport;
        private System.Windows.Forms.SplitContainer ExecutionSummary_SplitContainer;
        private UC_CommandButton ExecutionSummary_cmdRefresh;
        private System.Windows.Forms.ListView ExecutionSummary_lvwReport;
        private System.Windows.Forms.ComboBox ExecutionSummary_cboMonitorCategory;
        private System.Windows.Forms.TabPage tabPage_AlertLog;
        private System.Windows.Forms.SplitContainer AlertLogReport_SplitContainer;
        private System.Windows.Forms.ListView AlertLogReport_ListView;
        private System.Windows.Forms.Label AlertLogReport_SelectedJobTitle;
    }
}
