/*
 * Hosts five monitor summary panels (webpage, server files, ping, custom program and FTP download)
 * and ties them to one job list, an execution log, a job configuration view, a summary report and
 * an alert log. Each panel holds its own scheduled services manager. The Schedule_* methods take
 * the user through a chain of dialogs, build a CScheduledService with its job, add it to the
 * matching manager and rebuild the job list. Choosing a job in the list goes through
 * AllServiceInstances to Refresh_Log_N_Details_Section, which fills the detail tabs and runs again
 * when that job's panel raises a refresh request. Job errors from every panel go through
 * Manage_JobExecutionError to a tray balloon and the job's alert log, and export and import write
 * and read all five managers as one XML list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PrilaTix.FTP;

namespace PrilaTix.UserControls
{
    public partial class UC_MonitoringDashboard : UserControl
    {
        /// <summary>
        /// Text shown by the How it Works menu item; paragraphs are separated by two line breaks.
        /// </summary>
        string msgHowItWorks = "Monitoring Dashboard allow to create monitoring jobs and scheduled downloads. To create a new job click on <New> button in the respective section and provide the configuration inputs as required for respective job. The job will be scheduled to run in background as per defined frequency." + Environment.NewLine + Environment.NewLine +
            "The <Execution Log> section displays the detailed log for the Job selected in the <Job List> pane." + Environment.NewLine + Environment.NewLine +
            "The <Execution Summary> tab shows the summary of all successful/failed jobs for the selected Monitor Category." + Environment.NewLine + Environment.NewLine +
            "The <Alert Log> tab shows the list of all alerts generated for a specific Job for the Job selected in <Job list> pane." + Environment.NewLine + Environment.NewLine +
            "Note: For more details on Monitors please click on help link under respective Monitor group.";

        /// <summary>
        /// Backing flag for EnableSystemTrayNotification; while it is false,
        /// Display_SystemTray_Notification_OnMonitorFailure returns at once and no balloon is
        /// shown.
        /// </summary>
        bool _enableSystemTrayNotification = true;
        /// <summary>
        /// Maps a row position in cboJobList to the service shown in that row. Only rows that show
        /// a service get a key; the prompt at index 0, the blank spacer rows and the asterisk
        /// category headers have none, so lookups on those rows fail. Refresh_JobList_DropDown
        /// replaces the whole dictionary on every rebuild, so keys are valid only for the current
        /// list contents.
        /// </summary>
        Dictionary<int, CScheduledService> AllServiceInstances = new Dictionary<int, CScheduledService>();

        /// <summary>
        /// InitializeComponent must run first because InitializeControls reads and fills the
        /// controls it creates.
        /// </summary>
        public UC_MonitoringDashboard()
        {
            InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        /// Replaces the server files help text set at design time with a longer one, syncs the tray
        /// notification option, fills the Execution Summary category box and prepares the summary
        /// report's header. Each category item carries its summary panel as its value, which
        /// ExecutionSummary_cmdRefresh_Click casts back to reach that panel's manager. Any
        /// exception goes to Util.Assert, so construction carries on with whatever was set before
        /// the failure.
        /// </summary>
        void InitializeControls()
        {
            try
            {
                Monitoring_ServerFiles.HelpText = "File System Monitor use FTP to keep watching changes in critical files. A Metafile is used that contains the file system attributes as details found while server snapshot was taken during meta file generation process. The data in metafile is considered as baseline and used for comparison with current state of files on server. Any server side changes in the file records are raised as Failure/Error to notify about changes in critical files." +
                    "To generate metafile goto <File Explorer> and select <Options>" + Environment.NewLine + Environment.NewLine +
                    "Note: For optimized performance, only file header is compared with the baseline data that includes modification date, file size & permissions. Hence actual file contents are not downloaded for monitoring.";

                // The control has not been placed on a form yet, so FindForm inside the setter
                // returns null and only the local menu item is synced; the host form's tray menu
                // item is not touched here.
                this.EnableSystemTrayNotification = true;
                menuItem_EnableSystemTrayNotification.Checked = EnableSystemTrayNotification;

                ExecutionSummary_cboMonitorCategory.Items.Clear();
                ExecutionSummary_cboMonitorCategory.Items.Add(new ComboBoxItem(Monitoring_HTTPLookup.Title, Monitoring_HTTPLookup));
                ExecutionSummary_cboMonitorCategory.Items.Add(new ComboBoxItem(Monitoring_ServerFiles.Title, Monitoring_ServerFiles));
                ExecutionSummary_cboMonitorCategory.Items.Add(new ComboBoxItem(Monitoring_Ping.Title, Monitoring_Ping));
                ExecutionSummary_cboMonitorCategory.Items.Add(new ComboBoxItem(Monitoring_ExternalProgramExecution.Title, Monitoring_ExternalProgramExecution));
                ExecutionSummary_cboMonitorCategory.Items.Add(new ComboBoxItem(Monitoring_FTPDownloads.Title, Monitoring_FTPDownloads));
                // Selects the first category, the webpage panel, so the Refresh View button has a
                // selected item to cast from the start.
                ExecutionSummary_cboMonitorCategory.SelectedIndex = 0;

                CMonitoring_Job_ReportManager_ReportData_BasicSummary.RenderReport_HeaderSection(ExecutionSummary_lvwReport);
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }
        }

        /// <summary>
        /// Keeps three places in step: the backing flag, this control's Options menu item and, when
        /// the control sits on a Form_Dashboard, that form's tray context menu item. If the host
        /// form is of another type the cast throws and Util.Assert receives it, after the flag and
        /// local menu item have already been set.
        /// </summary>
        public bool EnableSystemTrayNotification
        {
            get { return _enableSystemTrayNotification; }
            set
            {
                try
                {
                    _enableSystemTrayNotification = value;
                    menuItem_EnableSystemTrayNotification.Checked = _enableSystemTrayNotification;
                    Form_Dashboard _dashboard = (Form_Dashboard)this.FindForm();
                    if(_dashboard != null)
                    {
                        _dashboard.contextMenuItem_SystemTray_EnableNotifications.Checked = _enableSystemTrayNotification;
                    }
                }
                catch (Exception exc)
                {
                    Util.Assert(exc);
                }
            }
        }

        UC_FTPExplorer _ftpExplorer;
        /// <summary>
        /// Set by the host; CreateNew_FTPDownloadJob needs it to build download jobs and shows an
        /// error message and stops while it is null.
        /// </summary>
        public UC_FTPExplorer FTPExplorer
        {
            get { return _ftpExplorer; }
            set { _ftpExplorer = value; }
        }

        /// <summary>
        /// Adds up the services held by all five panel managers, counting a panel as zero when its
        /// manager or its service dictionary is null. For example, two webpage monitors, one ping
        /// monitor and three downloads give 6. Import_Job_Config_Data checks this total before each
        /// saved service to cap how many are imported.
        /// </summary>
        int TotalMonitorsCount
        {
            get
            {
                int _monitorsCount = 0;
                _monitorsCount += (Monitoring_ExternalProgramExecution.ScheduledServicesManager == null || Monitoring_ExternalProgramExecution.ScheduledServicesManager.ScheduledServices == null ? 0 : Monitoring_ExternalProgramExecution.ScheduledServicesManager.ScheduledServices.Count);
                _monitorsCount += (Monitoring_FTPDownloads.ScheduledServicesManager == null || Monitoring_FTPDownloads.ScheduledServicesManager.ScheduledServices == null ? 0 : Monitoring_FTPDownloads.ScheduledServicesManager.ScheduledServices.Count);
                _monitorsCount += (Monitoring_HTTPLookup.ScheduledServicesManager == null || Monitoring_HTTPLookup.ScheduledServicesManager.ScheduledServices == null ? 0 : Monitoring_HTTPLookup.ScheduledServicesManager.ScheduledServices.Count);
                _monitorsCount += (Monitoring_Ping.ScheduledServicesManager == null || Monitoring_Ping.ScheduledServicesManager.ScheduledServices == null ? 0 : Monitoring_Ping.ScheduledServicesManager.ScheduledServices.Count);
                _monitorsCount += (Monitoring_ServerFiles.ScheduledServicesManager == null || Monitoring_ServerFiles.ScheduledServicesManager.ScheduledServices == null ? 0 : Monitoring_ServerFiles.ScheduledServicesManager.ScheduledServices.Count);
                return _monitorsCount;
            }
        }
        
        /// <summary>
        /// Pauses one panel's whole manager by setting ServiceManagerJobPaused, after a Yes/No
        /// prompt unless _promptForConfirmation is false. Answering No returns with nothing
        /// changed. A null manager is skipped, but the panel's UI state is still refreshed.
        /// </summary>
        void DisableServiceManager(UC_MonitoringJobSummary _monitoringControl, bool _promptForConfirmation = true)
        {
            if (_promptForConfirmation && MessageBox.Show("Are you sure you want to disable this monitor?", "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            
            if(_monitoringControl.ScheduledServicesManager != null)
            {
                _monitoringControl.ScheduledServicesManager.ServiceManagerJobPaused = true;
            }

            _monitoringControl.RefreshUIState();
        }

        
        /// <summary>
        /// Asks once, then pauses all five panels without further prompts and checks the Options
        /// menu item. The check is set only when the user confirms, so it records whether this bulk
        /// disable was the last confirmed bulk action.
        /// </summary>
        void DisableServiceManager()
        {
            if (MessageBox.Show("Are you sure you want to disable all the monitors?", "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            DisableServiceManager(Monitoring_FTPDownloads, false);
            DisableServiceManager(Monitoring_HTTPLookup, false);
            DisableServiceManager(Monitoring_Ping, false);
            DisableServiceManager(Monitoring_ServerFiles, false);
            DisableServiceManager(Monitoring_ExternalProgramExecution, false);
            menuItem_PauseOrResumeServices.Checked = true;
        }


        /// <summary>
        /// Mirror of the bulk disable: one prompt, then each panel's manager is unpaused and the
        /// menu item's check is cleared. On No nothing changes, including the check mark.
        /// </summary>
        void ResumeServiceManager()
        {
            if (MessageBox.Show("Are you sure you want to enable all the monitors?", "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            ResumeServiceManager(Monitoring_FTPDownloads);
            ResumeServiceManager(Monitoring_HTTPLookup);
            ResumeServiceManager(Monitoring_Ping);
            ResumeServiceManager(Monitoring_ServerFiles);
            ResumeServiceManager(Monitoring_ExternalProgramExecution);
            menuItem_PauseOrResumeServices.Checked = false;
        }

        
        /// <summary>
        /// Unpauses without asking; used both by the bulk resume and by a panel's own enable
        /// request. A null manager is skipped, but the panel still refreshes its UI state.
        /// </summary>
        void ResumeServiceManager(UC_MonitoringJobSummary _monitoringControl)
        {
            if(_monitoringControl.ScheduledServicesManager != null)
            {
                _monitoringControl.ScheduledServicesManager.ServiceManagerJobPaused = false;
            }
            _monitoringControl.RefreshUIState();
        }

        /// <summary>
        /// Each panel raises disable, enable and new-instance requests; these handlers pass them to
        /// the shared helpers with the panel that raised them.
        /// </summary>
        void Monitoring_Ping_DisableMonitorsRequest(object sender, EventArgs e)
        {
            DisableServiceManager(this.Monitoring_Ping);
        }

        void Monitoring_Ping_EnableMonitorsRequest(object sender, EventArgs e)
        {
            ResumeServiceManager(this.Monitoring_Ping);
        }

        void Monitoring_Ping_NewServiceInstanceRequest(object sender, EventArgs e)
        {
            Schedule_Ping_Job();
        }

        void Monitoring_FTPDownloads_DisableMonitorsRequest(object sender, EventArgs e)
        {
            DisableServiceManager(this.Monitoring_FTPDownloads);
        }

        void Monitoring_FTPDownloads_EnableMonitorsRequest(object sender, EventArgs e)
        {
            ResumeServiceManager(this.Monitoring_FTPDownloads);
        }

        void Monitoring_FTPDownloads_NewServiceInstanceRequest(object sender, EventArgs e)
        {
            CreateNew_FTPDownloadJob();
        }

        /// <summary>
        /// Leaves building the job to the FTP explorer; a null result ends the method without
        /// adding anything. On success the new service goes into the download panel's manager, the
        /// panel redraws and the job list is rebuilt so the job appears in it.
        /// </summary>
        public void CreateNew_FTPDownloadJob()
        {
            if (FTPExplorer == null)
            {
                MessageBox.Show("Unable to create scheduled job!");
                return;
            }
            CScheduledService _newService = FTPExplorer.ScheduleDownloadJob();
            if (_newService == null)
            {
                return;
            }

            this.Monitoring_FTPDownloads.ScheduledServicesManager.Add(_newService, false);
            this.Monitoring_FTPDownloads.RefreshUIState();
            this.Refresh_JobList_DropDown();
        }
        
        void Monitoring_HTTPLookup_DisableMonitorsRequest(object sender, EventArgs e)
        {
            DisableServiceManager(this.Monitoring_HTTPLookup);
        }

        void Monitoring_HTTPLookup_EnableMonitorsRequest(object sender, EventArgs e)
        {
            ResumeServiceManager(this.Monitoring_HTTPLookup);
        }

        void Monitoring_HTTPLookup_NewServiceInstanceRequest(object sender, EventArgs e)
        {
            Schedule_HTMLLookup_Job();
        }

        void Monitoring_ExternalProgramExecution_NewServiceInstanceRequest(object sender, EventArgs e)
        {
            Schedule_ExternalProgram_Job();
        }
        
        void Monitoring_ExternalProgramExecution_DisableMonitorsRequest(object sender, EventArgs e)
        {
            DisableServiceManager(this.Monitoring_ExternalProgramExecution);
        }

        void Monitoring_ExternalProgramExecution_EnableMonitorsRequest(object sender, EventArgs e)
        {
            ResumeServiceManager(this.Monitoring_ExternalProgramExecution);
        }
        void Monitoring_ServerFiles_NewServiceInstanceRequest(object sender, EventArgs e)
        {
            Schedule_ServerMonitoring_Job();
        }

        
        void Monitoring_ServerFiles_EnableMonitorsRequest(object sender, EventArgs e)
        {
            ResumeServiceManager(this.Monitoring_ServerFiles);
        }

        void Monitoring_ServerFiles_DisableMonitorsRequest(object sender, EventArgs e)
        {
            DisableServiceManager(this.Monitoring_ServerFiles);
        }

        /// <summary>
        /// Re-reads the log, configuration and alert views for the job currently chosen in
        /// cboJobList.
        /// </summary>
        private void pbRefreshLogNDetails_Click(object sender, EventArgs e)
        {
            Refresh_Log_N_Details_Section();
        }

        /// <summary>
        /// All five panels forward refresh requests to the same check, which redraws the detail
        /// tabs only when the sender is the service being shown.
        /// </summary>
        void Monitoring_HTTPLookup_RefreshStatusRequest(object sender, EventArgs e)
        {
            VerifyUIState_On_RefreshEventNotification(sender);
        }

        
        void Monitoring_ServerFiles_RefreshStatusRequest(object sender, EventArgs e)
        {
            VerifyUIState_On_RefreshEventNotification(sender);
        }

        void Monitoring_Ping_RefreshStatusRequest(object sender, EventArgs e)
        {
            VerifyUIState_On_RefreshEventNotification(sender);
        }

        void Monitoring_ExternalProgramExecution_RefreshStatusRequest(object sender, EventArgs e)
        {
            VerifyUIState_On_RefreshEventNotification(sender);
        }

        void Monitoring_FTPDownloads_RefreshStatusRequest(object sender, EventArgs e)
        {
            VerifyUIState_On_RefreshEventNotification(sender);
        }


        /// <summary>
        /// Builds a server files monitoring job in four ordered steps: the settings dialog, loading
        /// the meta file it names, an FTP connection dialog prefilled from that meta data, and a
        /// scheduler dialog. Cancelling any dialog, or a meta file that yields no data, returns
        /// before anything is added. Errors, including a failed meta file load turned into an
        /// exception, end in Util.ShowError.
        /// </summary>
        void Schedule_ServerMonitoring_Job()
        {
            try
            {
                // If the control is not on a form, FindForm returns null, this line throws and the
                // catch shows the error.
                bool _changeDashboardAtTopLevel = this.FindForm().TopLevel;
                
                //Set form's TopLevel propert is false before showing the child form
                //Otherwise child form would be hidden behind the parent form
                if (_changeDashboardAtTopLevel)
                {
                    this.FindForm().TopLevel = false;
                }

                Form_MonitoringJob_ServerFiles_Settings newMonitor = new Form_MonitoringJob_ServerFiles_Settings();
                newMonitor.ShowDialog();

                if (_changeDashboardAtTopLevel)
                {
                    this.FindForm().TopLevel = true;
                }

                // The dialog result is checked only after TopLevel is restored, so cancelling
                // still puts the host form back as top level.
                if (newMonitor.DialogResult != DialogResult.OK)
                {
                    return;
                }

                CJob_ServerFiles_Monitoring_Settings jobSettings = new CJob_ServerFiles_Monitoring_Settings();
                jobSettings.MetaFilePath = newMonitor.txtMetaFilePath.Text;
                jobSettings.SupressNotiifcationOfMissingFiles = newMonitor.chkSupressNotificationOfMissingFiles.Checked;
                jobSettings.SupressNotificationOfNewFiles = newMonitor.chkSupressNotificationOfNewFiles.Checked;
                CFSMonitoring_Base metaData = null;
                // LoadDataFromMetaFile reports failure by returning an exception rather than
                // throwing it; a non-null result is rethrown with the file path so the catch below
                // shows it.
                Exception exc = CFSMonitoring_Base.LoadDataFromMetaFile(jobSettings.MetaFilePath, ref metaData);
                if (exc != null)
                {
                    throw new Exception("Failed to load meta file : " + jobSettings.MetaFilePath + Environment.NewLine + "Error: " + exc.Message);
                }

                if (metaData == null)
                {
                    MessageBox.Show("Failed to load meta data from " + jobSettings.MetaFilePath, "Meta file error...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The dialog starts from the meta file's stored connection settings, with the
                // server path set to the meta data's root folder URL.
                Form_FTPConnectionSettings ftpSettings = new Form_FTPConnectionSettings();
                ftpSettings.ConnectionSettings = metaData.ConnectionSettings;
                ftpSettings.ConnectionSettings.FTPServerPath = metaData.RootFolder.URLText;

                if (ftpSettings.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The settings the user confirmed replace the meta data's connection before the
                // job is built, so the background job connects with them.
                metaData.ConnectionSettings = ftpSettings.ConnectionSettings;
                
                //turn off keep alive for FTP session as we would be setting up a new session for background job.
                //If FTP sessions are having KeepAlive as on then a new instance of FTP Client would be refused connection to FTP server.
                metaData.ConnectionSettings.KeepAlive = false; 
                metaData.ConnectionSettings.KeepAliveIOOperations = false;

                // A new scheduler configuration is handed to the dialog, and that same object is
                // stored on the service below as the job's schedule.
                CSchedulerConfiguration schedulerSettings = new CSchedulerConfiguration();
                Form_SchedulerSettings frmSchedule = new Form_SchedulerSettings(schedulerSettings);
                frmSchedule.ShowDialog();
                
                if (frmSchedule.DialogResult != DialogResult.OK)
                {
                    return;
                }

                // ServiceDescription supplies the job list row and the execution log heading,
                // while ServiceDescriptionShort is what alert log entries record. New services
                // start Enabled.
                CScheduledService _srv = new CScheduledService();
                _srv.ServiceDescription = "Server Files Monitoring: " + jobSettings.MetaFilePath;
                _srv.ServiceDescriptionShort = jobSettings.MetaFilePath;
                _srv.ServiceType = ScheduledServiceType.ServerFiles_Monitoring;
                _srv.SchedulerConfiguration = schedulerSettings;
                _srv.ServiceStatus = ScheduledServiceStatus.Enabled;

                CJob_ServerFiles_Monitoring _newJob = new CJob_ServerFiles_Monitoring(jobSettings);
                _newJob.MetaData = metaData;
                _srv.Job = _newJob;

                // New services are added with false as the second argument, while imported ones
                // pass true.
                this.Monitoring_ServerFiles.ScheduledServicesManager.Add(_srv, false);
                this.Monitoring_ServerFiles.RefreshUIState();
                this.Refresh_JobList_DropDown();
            }
            catch (Exception exc)
            {
                Util.ShowError(exc.Message);
            }
        }

        /// <summary>
        /// Builds a webpage monitor from two dialogs, the lookup settings and then the schedule;
        /// cancelling either returns with nothing added. The configured URL becomes both service
        /// descriptions.
        /// </summary>
        void Schedule_HTMLLookup_Job()
        {
            try
            {
                CJob_HTMLLookup_Configuration newConfiguration = null;

                Form_MonitoringJob_HTMLLooup_Settings configurationForm = new Form_MonitoringJob_HTMLLooup_Settings();
                configurationForm.ShowDialog();
                if (configurationForm.DialogResult != DialogResult.OK)
                {
                    return;
                }
                // newConfiguration starts null and is set through CopyTo's ref parameter; the job
                // and descriptions below use that result, not the form's own object.
                configurationForm.HTMLLookup_Configuration.CopyTo(ref newConfiguration);
                CSchedulerConfiguration schedulerSettings = new CSchedulerConfiguration();
                Form_SchedulerSettings frmSchedule = new Form_SchedulerSettings(schedulerSettings);
                frmSchedule.ShowDialog();
                if (frmSchedule.DialogResult != DialogResult.OK)
                {
                    return;
                }
                CScheduledService _srv = new CScheduledService();
                _srv.ServiceDescription = "Webpage Monitor: " + newConfiguration.URL;
                _srv.ServiceDescriptionShort = newConfiguration.URL;
                _srv.ServiceType = ScheduledServiceType.Webpage_Monitor;
                _srv.SchedulerConfiguration = schedulerSettings;
                _srv.ServiceStatus = ScheduledServiceStatus.Enabled;

                CJob_HTMLLookup _newJob = new CJob_HTMLLookup(newConfiguration);
                _srv.Job = _newJob;

                this.Monitoring_HTTPLookup.ScheduledServicesManager.Add(_srv, false);
                this.Monitoring_HTTPLookup.RefreshUIState();
                this.Refresh_JobList_DropDown();
            }
            catch (Exception exc)
            {
                Util.ShowError(exc.Message);
            }
        }

        /// <summary>
        /// Creates a ping monitor from a host name typed into an input dialog, followed by a
        /// schedule dialog.
        /// </summary>
        void Schedule_Ping_Job()
        {
            try
            {
                string _hostNameToPing = string.Empty;

                // The dialog result and the text are both checked, so Cancel and an empty answer
                // both return before the schedule dialog opens.
                if (!Util.ShowInputDialog("Please enter the Host name or IP to ping:", "", out _hostNameToPing, true, false, false) || String.IsNullOrEmpty(_hostNameToPing))
                {
                    return;
                }
                CSchedulerConfiguration schedulerSettings = new CSchedulerConfiguration();
                Form_SchedulerSettings frmSchedule = new Form_SchedulerSettings(schedulerSettings);
                frmSchedule.ShowDialog();
                if (frmSchedule.DialogResult != DialogResult.OK)
                {
                    return;
                }
                CScheduledService _srv = new CScheduledService();
                _srv.ServiceDescription = "Ping: " + _hostNameToPing;
                _srv.ServiceDescriptionShort = _hostNameToPing;
                _srv.ServiceType = ScheduledServiceType.Ping_Monitor;
                _srv.SchedulerConfiguration = schedulerSettings;
                _srv.ServiceStatus = ScheduledServiceStatus.Enabled;
                // The job takes the typed host plus three fixed constructor arguments, so every
                // ping monitor created here gets the same values for them.
                CJob_Ping _newJob = new CJob_Ping(_hostNameToPing, 30, 128, true);
                _srv.Job = _newJob;
                this.Monitoring_Ping.ScheduledServicesManager.Add(_srv, false);
                this.Monitoring_Ping.RefreshUIState();
                this.Refresh_JobList_DropDown();
            }
            catch (Exception exc)
            {
                Util.ShowError(exc.Message);
            }
        }

        /// <summary>
        /// Same flow as the server files job, for a custom program: the configuration dialog shown
        /// with the host's TopLevel lowered, then the schedule dialog, then a service described by
        /// the command or program path.
        /// </summary>
        void Schedule_ExternalProgram_Job()
        {
            try
            {
                bool _changeDashboardAtTopLevel = this.FindForm().TopLevel;
                
                //Set form's TopLevel propert is false before showing the child form
                //Otherwise child form would be hidden behind the parent form
                if (_changeDashboardAtTopLevel)
                {
                    this.FindForm().TopLevel = false;
                }

                Form_ShellCommand_Configuration newMonitor = new Form_ShellCommand_Configuration();
                newMonitor.ShowDialog();
                if (_changeDashboardAtTopLevel)
                {
                    this.FindForm().TopLevel = true;
                }

                if (newMonitor.DialogResult != DialogResult.OK)
                {
                    return;
                }
                // The configuration object is read from the dialog's property once it has closed
                // with OK.
                CJob_ExternalProgram_Configuration config = newMonitor.ExternalProgram_Configuration;
                CSchedulerConfiguration schedulerSettings = new CSchedulerConfiguration();
                Form_SchedulerSettings frmSchedule = new Form_SchedulerSettings(schedulerSettings);
                frmSchedule.ShowDialog();
                if (frmSchedule.DialogResult != DialogResult.OK)
                {
                    return;
                }

                CScheduledService _srv = new CScheduledService();
                _srv.ServiceDescription = "Custom Program: " + config.ShellCommandOrProgramFilePath;
                _srv.ServiceDescriptionShort = config.ShellCommandOrProgramFilePath;
                _srv.ServiceType = ScheduledServiceType.CustomCommand_Monitor;
                _srv.SchedulerConfiguration = schedulerSettings;
                _srv.ServiceStatus = ScheduledServiceStatus.Enabled;

                CJob_ExternalProgram _newJob = new CJob_ExternalProgram(config);
                _srv.Job = _newJob;

                this.Monitoring_ExternalProgramExecution.ScheduledServicesManager.Add(_srv, false);
                this.Monitoring_ExternalProgramExecution.RefreshUIState();
                this.Refresh_JobList_DropDown();
            }
            catch (Exception exc)
            {
                Util.ShowError(exc.Message);
            }
        }

        /// <summary>
        /// Rebuilds cboJobList and AllServiceInstances together so each row that shows a service
        /// maps to that service. Index 0 is the prompt; each panel with at least one service adds a
        /// blank row and a header row, then one row per non-null service, in the order webpage,
        /// server files, ping, custom program, download. For example, one webpage monitor and two
        /// pings give 0 prompt, 1 blank, 2 header, 3 webpage job, 4 blank, 5 header, 6 and 7 ping
        /// jobs, so the map holds keys 3, 6 and 7.
        /// </summary>
        void Refresh_JobList_DropDown(int _selectedItemIndex = 0)
        {
            try
            {
                int _index = 0;

                cboJobList.Items.Clear();
                this.AllServiceInstances = new Dictionary<int, CScheduledService>();
                cboJobList.Items.Add("<Select job instance from list to see execution log>");
                
                // Items.Clear leaves no selection, so this assignment raises SelectedIndexChanged;
                // that handler runs the detail refresh, which sees index 0, disables the three job
                // buttons and returns.
                cboJobList.SelectedIndex = 0;

                //Add all webpage monitors
                if (Monitoring_HTTPLookup.ScheduledServicesManager.ScheduledServices.Count > 0)
                {
                    cboJobList.Items.Add("");
                    // Header rows show the panel title between asterisks; they and the blank row
                    // above them get no map entry.
                    cboJobList.Items.Add("**************************" + Monitoring_HTTPLookup.Title + "*************************");
                }
                foreach (CScheduledService service in Monitoring_HTTPLookup.ScheduledServicesManager.ScheduledServices.Values)
                {
                    if (service != null)
                    {
                        // The row text is the description plus " (disabled)" or " (paused)" from
                        // the service status; Items.Add returns the new row's index, which becomes
                        // the map key.
                        _index = cboJobList.Items.Add(service.ServiceDescription + (service.ServiceStatus == ScheduledServiceStatus.Disabled ? " (disabled)" : (service.ServiceStatus == ScheduledServiceStatus.Paused) ? " (paused)" : "")); 
                        this.AllServiceInstances.Add(_index, service);
                    }
                }

                //Add all server files monitors
                if (Monitoring_ServerFiles.ScheduledServicesManager.ScheduledServices.Count > 0)
                {
                    cboJobList.Items.Add("");
                    cboJobList.Items.Add("************************" + Monitoring_ServerFiles.Title + "*************************");
                }
                foreach (CScheduledService service in Monitoring_ServerFiles.ScheduledServicesManager.ScheduledServices.Values)
                {
                    if (service != null)
                    {
                        _index = cboJobList.Items.Add(Util.N2S(service.ServiceDescription) + (service.ServiceStatus == ScheduledServiceStatus.Disabled ? " (disabled)" : (service.ServiceStatus == ScheduledServiceStatus.Paused) ? " (paused)" : "")); 
                        this.AllServiceInstances.Add(_index, service);
                    }
                }
                
                //Add all ping monitors
                if (Monitoring_Ping.ScheduledServicesManager.ScheduledServices.Count > 0)
                {
                    cboJobList.Items.Add("");
                    cboJobList.Items.Add("*****************************" + Monitoring_Ping.Title + "******************************");
                }
                foreach (CScheduledService service in Monitoring_Ping.ScheduledServicesManager.ScheduledServices.Values)
                {
                    if (service != null)
                    {
                        _index = cboJobList.Items.Add(Util.N2S(service.ServiceDescription) + (service.ServiceStatus == ScheduledServiceStatus.Disabled ? " (disabled)" : (service.ServiceStatus == ScheduledServiceStatus.Paused) ? " (paused)" : "")); 
                        this.AllServiceInstances.Add(_index, service);
                    }
                }

                //Add all external program monitors
                if (Monitoring_ExternalProgramExecution.ScheduledServicesManager.ScheduledServices.Count > 0)
                {
                    cboJobList.Items.Add("");
                    cboJobList.Items.Add("****************************" + Monitoring_ExternalProgramExecution.Title + "****************************");
                }
                foreach (CScheduledService service in Monitoring_ExternalProgramExecution.ScheduledServicesManager.ScheduledServices.Values)
                {
                    if (service != null)
                    {
                        _index = cboJobList.Items.Add(Util.N2S(service.ServiceDescription) + (service.ServiceStatus == ScheduledServiceStatus.Disabled ? " (disabled)" : (service.ServiceStatus == ScheduledServiceStatus.Paused) ? " (paused)" : "")); 
                        this.AllServiceInstances.Add(_index, service);
                    }
                }

                //Add file download jobs
                if (Monitoring_FTPDownloads.ScheduledServicesManager.ScheduledServices.Count > 0)
                {
                    cboJobList.Items.Add("");
                    cboJobList.Items.Add("*************************" + Monitoring_FTPDownloads.Title + "*************************");
                }
                foreach (CScheduledService service in Monitoring_FTPDownloads.ScheduledServicesManager.ScheduledServices.Values)
                {
                    if (service != null)
                    {
                        _index = cboJobList.Items.Add(Util.N2S(service.ServiceDescription) + (service.ServiceStatus == ScheduledServiceStatus.Disabled ? " (disabled)" : (service.ServiceStatus == ScheduledServiceStatus.Paused) ? " (paused)" : "")); 
                        this.AllServiceInstances.Add(_index, service);
                    }
                }

                // The default of zero leaves the prompt selected. A positive index re-selects that
                // row, raising SelectedIndexChanged again and redrawing the detail tabs; the row
                // holds the same service only if the rebuild kept the same set of services. An
                // index past the new end throws and goes to Util.Assert.
                if (_selectedItemIndex > 0)
                {
                    cboJobList.SelectedIndex = _selectedItemIndex;
                }
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }
        }

        /// <summary>
        /// Redraws the Execution Log, Job Configuration and Alert Log tabs for the selected job.
        /// The three job buttons are disabled first, so each early return leaves them off.
        /// </summary>
        void Refresh_Log_N_Details_Section()
        {
            try
            {
                this.cmdPauseJob.Enabled = false;
                this.cmdClearExecutionLog.Enabled = false;
                this.cmdTerminateJob.Enabled = false;

                //Check if list has any item selected for displaying log
                if (cboJobList.Items.Count == 0 || cboJobList.SelectedIndex <= 0)
                {
                    return;
                }
                CScheduledService _srv = null;
                // A blank or header row has no map entry; the log box is emptied and its Tag
                // cleared, so refresh requests no longer match it.
                if (!AllServiceInstances.TryGetValue(cboJobList.SelectedIndex, out _srv))
                {
                    txtExecutionLog.Text = "";
                    txtExecutionLog.Tag = null;
                    return;
                }

                //Set State of <Pause/Resume> radio button
                this.cmdPauseJob.LabelText = _srv.ServiceStatus == ScheduledServiceStatus.Paused ? "Resume" : "Pause";
                // Pause is offered for Enabled and Paused jobs and reads Resume when paused;
                // Terminate is offered unless the job is Disabled; clearing the log is allowed for
                // any job row.
                this.cmdPauseJob.Enabled = (_srv.ServiceStatus != ScheduledServiceStatus.Disabled && cboJobList.SelectedIndex > 0);
                
                this.cmdClearExecutionLog.Enabled = true;
                this.cmdTerminateJob.Enabled = (_srv.ServiceStatus != ScheduledServiceStatus.Disabled);

                // The Tag holds the shown service's UniqueId so
                // VerifyUIState_On_RefreshEventNotification can tell whether a refresh request
                // concerns this view.
                txtExecutionLog.Tag = _srv.UniqueId;
                txtExecutionLog.Text = Environment.NewLine + "Execution log for : " + _srv.ServiceDescription + Environment.NewLine + "=================================================" + Environment.NewLine + Environment.NewLine;
                // When the job's log has reached the box's MaxLength, the job's own StringBuilder
                // is cut from index 1 so that 2000 characters remain; a 10000-character log loses
                // 8000, keeping the first character and the last 1999. The stored log is changed,
                // not only the view.
                if (_srv.Job.ExecutionLog.ToString().Length >= this.txtExecutionLog.MaxLength)
                {
                    _srv.Job.ExecutionLog.Remove(1, (_srv.Job.ExecutionLog.ToString().Length - 2000));
                }
                txtExecutionLog.Text += _srv.Job.ExecutionLog.ToString();
                // Putting the caret at the end and scrolling to it shows the newest entries.
                txtExecutionLog.Select(txtExecutionLog.Text.Length, 0);
                txtExecutionLog.ScrollToCaret();

                // The configuration editor and the scheduler view are pointed at this job; the
                // scheduler view receives the job's own configuration object.
                this.JobConfiguration_Editor.RefreshScheduleConfigurationView(_srv);
                JobConfiguration_SchedulerSettings.SchedulerConfiguration = _srv.SchedulerConfiguration;
                // The configuration splitter is hidden at design time and shown the first time a
                // job is displayed; nothing here hides it again.
                if (!this.JobConfiguration_Splitter.Visible)
                {
                    this.JobConfiguration_Splitter.Visible = true;
                }

                CMonitoring_Job_ReportManager_ReportData_AlertHistory.RenderReport_DetailsSection(this.AlertLogReport_ListView, _srv);
                // The tab title gains the entry count, for example "Alert Log [3]" after three
                // alerts; cboJobList_SelectedIndexChanged resets it to plain "Alert Log".
                this.tabPage_AlertLog.Text = "Alert Log [" + AlertLogReport_ListView.Items.Count.ToString() + "]";
                // Application.DoEvents processes pending window messages so the updated tabs paint
                // before the method returns.
                Application.DoEvents();
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }
        }

        /// <summary>
        /// Panels forward refresh requests with the service as sender. Only a sender whose exact
        /// type is CScheduledService is checked, and the detail tabs are redrawn only when its
        /// UniqueId matches the one held in the log box's Tag, so refreshes for other jobs leave
        /// the view alone.
        /// </summary>
        void VerifyUIState_On_RefreshEventNotification(object sender)
        {
            try
            {
                if (sender.GetType() == typeof(CScheduledService))
                {
                    CScheduledService _serviceInstance = (CScheduledService)sender;
                    // Both sides are compared as strings; the Tag is set by
                    // Refresh_Log_N_Details_Section when a job is shown.
                    if (Util.N2S(txtExecutionLog.Tag) == _serviceInstance.UniqueId.ToString())
                    {
                        this.Refresh_Log_N_Details_Section();
                    }
                }
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }
        }

        private void menuItem_howItWorks_Click(object sender, EventArgs e)
        {
            MessageBox.Show(msgHowItWorks, "How it works?");
        }

        private void menuItem_PauseOrResumeServices_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void menuItem_PauseOrResumeServices_Click(object sender, EventArgs e)
        {
            // The menu item does not toggle itself on click, so its check still shows the last
            // confirmed bulk action: checked means all were disabled, and the click offers to
            // enable them again.
            if (menuItem_PauseOrResumeServices.Checked)
            {
                ResumeServiceManager();
            }
            else
            {
                DisableServiceManager();
            }
        }

        private void splitContainerMain_Panel1_Paint(object sender, PaintEventArgs e)
        {
           
        }

        private void picExpandCollapse_TopView_Click(object sender, EventArgs e)
        {
            this.ExpandOrCollapse_TopView();
        }

        /// <summary>
        /// Shows or hides the row of monitor panels. When collapsed the button moves down to the
        /// bottom of the middle bar: with the designed 29-pixel bar and 22-pixel picture its Top
        /// becomes 7; when expanded it returns to 0.
        /// </summary>
        void ExpandOrCollapse_TopView()
        {
            splitContainerMain.Panel1Collapsed = !splitContainerMain.Panel1Collapsed;
            picExpandCollapse_TopView.Image = splitContainerMain.Panel1Collapsed ? global::PrilaTix.Properties.Resources.SectionExpand : global::PrilaTix.Properties.Resources.SectionCollapse;
            picExpandCollapse_TopView.Top = splitContainerMain.Panel1Collapsed ? (panelMidSection.Height - picExpandCollapse_TopView.Height) : 0;
        }

        /// <summary>
        /// Resets the alert list header and title before the detail refresh fills them; the title
        /// copies the row text, so a header or blank row shows that text too.
        /// </summary>
        private void cboJobList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CMonitoring_Job_ReportManager_ReportData_AlertHistory.RenderReport_HeaderSection(AlertLogReport_ListView);
                AlertLogReport_SelectedJobTitle.Text = Util.N2S(cboJobList.Text);
                tabPage_AlertLog.Text = "Alert Log";
                Refresh_Log_N_Details_Section();
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }

        }

        private void menuItem_ExportCurrentConfiguration_Click(object sender, EventArgs e)
        {
            this.Export_Job_Config_Data();
        }

        private void menuItem_ImportConfiguration_Click(object sender, EventArgs e)
        {
            this.Import_Job_Config_Data();
        }

        /// <summary>
        /// Writes all five managers to one XML file chosen by the user. Before serializing, each
        /// service stores its job's data from JobData_Get and each manager fills its serialization
        /// list, so the file carries the jobs' current settings. The download warning appears only
        /// when the download panel has services, and Cancel aborts; errors show a message and the
        /// writer is closed in finally.
        /// </summary>
        void Export_Job_Config_Data()
        {
            System.Xml.Serialization.XmlSerializer serializer = null;
            System.IO.TextWriter _writer = null;

            try
            {
                if (Monitoring_FTPDownloads.ScheduledServicesManager.ScheduledServices.Values.Count > 0 && 
                        MessageBox.Show("The FTP Download job(s) configuration would not be exported. Do you want to continue?", 
                        "Please confirm...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }

                string _filePath = String.Empty;
                _filePath = Util.GetSaveAs_FileName("SE_Config.xml", "xml", "Save File As", "XML Configuration File|*.xml", 1);
                if (String.IsNullOrEmpty(_filePath))
                {
                    return;
                }

                //call Job_Data_GET method of each job and store serialized string
                //in ScheduledService.JobData
                foreach (CScheduledService srv in Monitoring_ExternalProgramExecution.ScheduledServicesManager.ScheduledServices.Values)
                {
                    srv.JobData = srv.JobData_Get();
                }
                foreach (CScheduledService srv in Monitoring_Ping.ScheduledServicesManager.ScheduledServices.Values)
                {
                    srv.JobData = srv.JobData_Get();
                }
                foreach (CScheduledService srv in Monitoring_FTPDownloads.ScheduledServicesManager.ScheduledServices.Values)
                {
                    srv.JobData = srv.JobData_Get();
                }
                foreach (CScheduledService srv in Monitoring_HTTPLookup.ScheduledServicesManager.ScheduledServices.Values)
                {
                    srv.JobData = srv.JobData_Get();
                }
                foreach (CScheduledService srv in Monitoring_ServerFiles.ScheduledServicesManager.ScheduledServices.Values)
                {
                    srv.JobData = srv.JobData_Get();
                }

                Monitoring_ExternalProgramExecution.ScheduledServicesManager.ScheduledServices_SerializationData = Monitoring_ExternalProgramExecution.ScheduledServicesManager.ScheduledServices_SerializationData_Get();
                Monitoring_Ping.ScheduledServicesManager.ScheduledServices_SerializationData = Monitoring_Ping.ScheduledServicesManager.ScheduledServices_SerializationData_Get();
                Monitoring_FTPDownloads.ScheduledServicesManager.ScheduledServices_SerializationData = Monitoring_FTPDownloads.ScheduledServicesManager.ScheduledServices_SerializationData_Get();
                Monitoring_HTTPLookup.ScheduledServicesManager.ScheduledServices_SerializationData = Monitoring_HTTPLookup.ScheduledServicesManager.ScheduledServices_SerializationData_Get();
                Monitoring_ServerFiles.ScheduledServicesManager.ScheduledServices_SerializationData = Monitoring_ServerFiles.ScheduledServicesManager.ScheduledServices_SerializationData_Get();

                {
                    //serialize
                    List<CScheduledServicesManager> _dataToBeSerialized = new List<CScheduledServicesManager>();
                    // List order is custom program, downloads, webpage, ping, server files; import
                    // matches each manager by its MonitoringControlID rather than by position, but
                    // does require at least five entries.
                    _dataToBeSerialized.Add(Monitoring_ExternalProgramExecution.ScheduledServicesManager);
                    _dataToBeSerialized.Add(Monitoring_FTPDownloads.ScheduledServicesManager);
                    _dataToBeSerialized.Add(Monitoring_HTTPLookup.ScheduledServicesManager);
                    _dataToBeSerialized.Add(Monitoring_Ping.ScheduledServicesManager);
                    _dataToBeSerialized.Add(Monitoring_ServerFiles.ScheduledServicesManager);

                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<CScheduledServicesManager>));
                    // Passing false for append means an existing file at the path is overwritten.
                    _writer = new System.IO.StreamWriter(_filePath, false);
                    serializer.Serialize(_writer, _dataToBeSerialized);
                }
            }
            catch (Exception exc)
            {
                Util.ShowError("Save Scheduled Services Configuration...error", exc);
            }
            finally
            {
                if (_writer != null)
                {
                    _writer.Close();
                }
                serializer = null;
            }
        }

        /// <summary>
        /// Reads a file written by Export_Job_Config_Data and adds its services to the live
        /// managers alongside those already present. Jobs are rebuilt from the type name in
        /// JobData[0], scheduled times are parsed back from their serialized form, and each service
        /// goes to the panel whose Name equals its manager's MonitoringControlID. On success all
        /// panels and the job list are refreshed and a message confirms; an exception shows an
        /// error instead and skips that refresh, while services added before it stay in place.
        /// </summary>
        void Import_Job_Config_Data()
        {
            System.Xml.Serialization.XmlSerializer serializer = null;
            System.IO.FileStream _fileStream = null;
            List<CScheduledServicesManager> savedManagers = new List<CScheduledServicesManager>();
            try
            {
                string _filePath = String.Empty;
                _filePath = Util.GetOpen_FileName("SE_Config.xml", "xml", "Open configuration file...", "XML Configuration File|*.xml", 1);
                if (String.IsNullOrEmpty(_filePath))
                {
                    return;
                }
                _fileStream = new System.IO.FileStream(_filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                if (_fileStream == null)
                {
                    throw new System.Exception("Failed to open file: [" + _filePath + "]");
                }

                serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<CScheduledServicesManager>));
                System.Xml.XmlReaderSettings _readerSettings = new System.Xml.XmlReaderSettings();
                // DTD processing is prohibited and no XmlResolver is set, so a file containing a
                // DTD raises an exception and no external resources are fetched while reading.
                _readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                _readerSettings.XmlResolver = null;
                using (System.Xml.XmlReader _xmlReader = System.Xml.XmlReader.Create(_fileStream, _readerSettings))
                {
                    savedManagers = (List<CScheduledServicesManager>)serializer.Deserialize(_xmlReader);
                }
                // Fewer than five managers means the file does not hold a full export, and nothing
                // is imported.
                if (savedManagers == null || savedManagers.Count < 5)
                {
                    MessageBox.Show("Failed to load configuration data!");
                    return;
                }

                bool _pauseState_Monitoring_ExternalProgramExecution = Monitoring_ExternalProgramExecution.ScheduledServicesManager.ServiceManagerJobPaused;
                bool _pauseState_Monitoring_Ping = Monitoring_Ping.ScheduledServicesManager.ServiceManagerJobPaused;
                bool _pauseState_Monitoring_HTTPLookup = Monitoring_HTTPLookup.ScheduledServicesManager.ServiceManagerJobPaused;
                bool _pauseState_Monitoring_FTPDownloads = Monitoring_FTPDownloads.ScheduledServicesManager.ServiceManagerJobPaused;
                bool _pauseState_Monitoring_ServerFiles = Monitoring_ServerFiles.ScheduledServicesManager.ServiceManagerJobPaused;

                // All five managers stay paused while imported services are added. The states
                // saved just above are restored once the services are added, or one fails.
                Monitoring_ExternalProgramExecution.ScheduledServicesManager.ServiceManagerJobPaused = true;
                Monitoring_Ping.ScheduledServicesManager.ServiceManagerJobPaused = true;
                Monitoring_HTTPLookup.ScheduledServicesManager.ServiceManagerJobPaused = true;
                Monitoring_FTPDownloads.ScheduledServicesManager.ServiceManagerJobPaused = true;
                Monitoring_ServerFiles.ScheduledServicesManager.ServiceManagerJobPaused = true;

                string[] timeToScheduleParts;
                DateTimeKind timeToScheduleKind;
                CJob_ServerFiles_Monitoring serverFilesJob;
                Form_FTPConnectionSettings ftpForm;
                try
                {
                    // Each saved manager's ScheduledServices_SerializationData holds the services
                    // written at export.
                    foreach (CScheduledServicesManager savedManager in savedManagers)//External Program Execution, FTP Download, Monitoring HTTP, Monitoring Ping, Monitoring Server Files
                    {
                        foreach (CScheduledService savedService in savedManager.ScheduledServices_SerializationData)
                        {
                            // Once the combined count across all panels exceeds
                            // SSFeatures.Max_MonitorCount_ForAllMonitors, each remaining saved
                            // service is skipped.
                            if (TotalMonitorsCount > SSFeatures.Max_MonitorCount_ForAllMonitors)
                            {
                                continue;
                            }

                            // The job type is chosen by the lowercase ending of JobData[0].
                            // Download jobs are skipped, as the export warning says, and a name
                            // matching none of the five leaves Job unassigned here.
                            if (savedService.JobData[0].ToString().ToLowerInvariant().EndsWith("cjob_externalprogram"))
                            {
                                savedService.Job = new CJob_ExternalProgram();
                            }
                            else if (savedService.JobData[0].ToString().ToLowerInvariant().EndsWith("cjob_ping"))
                            {
                                savedService.Job = new CJob_Ping();
                            }
                            else if (savedService.JobData[0].ToString().ToLowerInvariant().EndsWith("cjob_ftpdownload"))
                            {
                                continue;
                            }
                            else if (savedService.JobData[0].ToString().ToLowerInvariant().EndsWith("cjob_htmllookup"))
                            {
                                savedService.Job = new CJob_HTMLLookup();
                            }
                            else if (savedService.JobData[0].ToString().ToLowerInvariant().EndsWith("cjob_serverfiles_monitoring"))
                            {
                                savedService.Job = new CJob_ServerFiles_Monitoring();
                            }

                            savedService.Job.JobData = savedService.JobData;
                            // ServiceID is zeroed and the job set Idle before Add, so the saved ID
                            // and saved job status are not carried over.
                            savedService.ServiceID = 0;
                            savedService.Job.JobStatus = JobStatus.Idle;

                            // TimeToScheduleEvent_Serialized holds ticks and a kind separated by a
                            // semicolon. For "638000000000000000;Local" the kind is Local,
                            // "Unspecified" gives Unspecified and any other text gives Utc. A
                            // missing kind part makes the [1] index throw, ending the import
                            // through the outer catch.
                            timeToScheduleParts = savedService.SchedulerConfiguration.TimeToScheduleEvent_Serialized.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            timeToScheduleKind = timeToScheduleParts[1].ToLowerInvariant() == "local" ? DateTimeKind.Local : timeToScheduleParts[1].ToLowerInvariant() == "unspecified" ? DateTimeKind.Unspecified : DateTimeKind.Utc;
                            // Convert.ToInt64 throws on non-numeric ticks, which ends the import
                            // the same way.
                            savedService.SchedulerConfiguration.TimeToScheduleEvent = new DateTime(Convert.ToInt64(timeToScheduleParts[0]), timeToScheduleKind);
                            // Managers are matched by control Name; no branch handles the download
                            // panel's Name, so a manager with that or any unknown ID adds nothing.
                            if (savedManager.MonitoringControlID == this.Monitoring_ExternalProgramExecution.Name)
                            {
                                this.Monitoring_ExternalProgramExecution.ScheduledServicesManager.Add(savedService, true);
                            }
                            else if (savedManager.MonitoringControlID == this.Monitoring_HTTPLookup.Name)
                            {
                                this.Monitoring_HTTPLookup.ScheduledServicesManager.Add(savedService, true);
                            }
                            else if (savedManager.MonitoringControlID == this.Monitoring_Ping.Name)
                            {
                                this.Monitoring_Ping.ScheduledServicesManager.Add(savedService, true);
                            }
                            else if (savedManager.MonitoringControlID == this.Monitoring_ServerFiles.Name)
                            {
                                //if password is not saved ask ftp connection details again
                                serverFilesJob = (CJob_ServerFiles_Monitoring)savedService.Job;
                                // A password stored as "?" brings up the connection dialog;
                                // cancelling it drops this one service while the loop goes on with
                                // the next.
                                if (serverFilesJob.MetaData.ConnectionSettings.Password == "?")
                                {
                                    ftpForm = new Form_FTPConnectionSettings();
                                    ftpForm.ConnectionSettings = serverFilesJob.MetaData.ConnectionSettings;
                                    ftpForm.ConnectionSettings.FTPServerPath = serverFilesJob.MetaData.RootFolder.URLText;

                                    if (ftpForm.ShowDialog() == DialogResult.OK)
                                    {
                                        // The settings the user confirmed replace those read from
                                        // the file.
                                        serverFilesJob.MetaData.ConnectionSettings = ftpForm.ConnectionSettings;

                                        //turn off keep alive for FTP session as we would be setting up a new session for background job.
                                        //If FTP sessions are having KeepAlive as on then a new instance of FTP Client would be refused connection to FTP server.
                                        serverFilesJob.MetaData.ConnectionSettings.KeepAlive = false;
                                        serverFilesJob.MetaData.ConnectionSettings.KeepAliveIOOperations = false;
                                        serverFilesJob = null;
                                        this.Monitoring_ServerFiles.ScheduledServicesManager.Add(savedService, true);
                                    }
                                }
                                else
                                {
                                    this.Monitoring_ServerFiles.ScheduledServicesManager.Add(savedService, true);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    //revert back to original state
                    Monitoring_ExternalProgramExecution.ScheduledServicesManager.ServiceManagerJobPaused = _pauseState_Monitoring_ExternalProgramExecution;
                    Monitoring_Ping.ScheduledServicesManager.ServiceManagerJobPaused = _pauseState_Monitoring_Ping;
                    Monitoring_HTTPLookup.ScheduledServicesManager.ServiceManagerJobPaused = _pauseState_Monitoring_HTTPLookup;
                    Monitoring_FTPDownloads.ScheduledServicesManager.ServiceManagerJobPaused = _pauseState_Monitoring_FTPDownloads;
                    Monitoring_ServerFiles.ScheduledServicesManager.ServiceManagerJobPaused = _pauseState_Monitoring_ServerFiles;
                }

                //reset UI state
                Monitoring_ExternalProgramExecution.RefreshUIState();
                Monitoring_Ping.RefreshUIState();
                Monitoring_FTPDownloads.RefreshUIState();
                Monitoring_HTTPLookup.RefreshUIState();
                Monitoring_ServerFiles.RefreshUIState();
                // Rebuilding the job list shows the imported services and leaves the prompt row
                // selected.
                Refresh_JobList_DropDown();

                MessageBox.Show("Monitors configuration loaded successfully.");
            }
            catch (Exception exc)
            {
                Util.ShowError("MonitoringDashboard::Import_Job_Config_Data", exc);
            }
            finally
            {
                if (_fileStream != null)
                {
                    _fileStream.Close();
                }
                serializer = null;
            }
        }

        /// <summary>
        /// The menu item does not check itself on click, so the handler flips it and passes the new
        /// state to the property, which also updates the host form's tray menu item.
        /// </summary>
        private void menuItem_EnableSystemTrayNotification_Click(object sender, EventArgs e)
        {
            menuItem_EnableSystemTrayNotification.Checked = !menuItem_EnableSystemTrayNotification.Checked;
            this.EnableSystemTrayNotification = menuItem_EnableSystemTrayNotification.Checked;
        }

        /// <summary>
        /// Shows a tray balloon for a monitor failure through the host Form_Dashboard, with a
        /// warning icon and 8 seconds by default. A missing host form or a host of another type
        /// throws, and Util.Assert receives it.
        /// </summary>
        void Display_SystemTray_Notification_OnMonitorFailure(string _balloonTipText, string _balloonTipTitle = "SiteXposure: Monitoring Alert", ToolTipIcon _toolTipIcon = ToolTipIcon.Warning, int _popupTimeInSeconds = 8)
        {
            // Tray alerts show only when enabled and the host form is minimized or hidden in the
            // tray (Mono reads a window minimized to the tray as Normal).
            if (!this.EnableSystemTrayNotification)
                return;

            try
            {
                Form_Dashboard _dashboard = ((Form_Dashboard)this.FindForm());

                // A visible, non-minimized form gets no balloon. Invoke below blocks the calling
                // thread until the UI thread has run the call.
                if (_dashboard.WindowState == FormWindowState.Minimized || !_dashboard.Visible)
                {
                    // Alerts arrive on the job's timer thread; the balloon is made on the UI thread.
                    _dashboard.Invoke((MethodInvoker)(() => _dashboard.Display_SystemTrayNotification(_balloonTipText, _balloonTipTitle, _toolTipIcon, _popupTimeInSeconds)));
                }
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }
        }

        /// <summary>
        /// Handles a failed job run for one panel in two independent steps: a tray balloon when the
        /// result carries a short message, then an alert history entry. Each step has its own try,
        /// so a balloon failure still lets the alert be logged. A null result returns at once, and
        /// a null sender skips only the logging.
        /// </summary>
        void Manage_JobExecutionError(IJobImplementer sender, ActionResult e, UC_MonitoringJobSummary _monitoringJobSummary_Control)
        {
            if (e == null)
            {
                return;
            }

            // The balloon is shown only when this text is non-empty.
            string _notificationMessage = Util.N2S(e.ShortErrorforNotification);

            try
            {
                if (_notificationMessage.Length > 0)
                {
                    Display_SystemTray_Notification_OnMonitorFailure(_notificationMessage);
                }
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }

            //Update Reporting...
            try
            {
                if (sender != null)
                {
                    CScheduledService _srv = null;

                    // The panel manager's dictionary is searched with the sender's
                    // ServiceInstanceId; a job not found there, for example one belonging to
                    // another panel, logs nothing.
                    if (_monitoringJobSummary_Control.ScheduledServicesManager.ScheduledServices.TryGetValue(sender.ServiceInstanceId, out _srv))
                    {
                        CMonitoring_Job_ReportManager_ReportData_AlertHistoryLineItem _logLine = new CMonitoring_Job_ReportManager_ReportData_AlertHistoryLineItem();
                        _logLine.JobCategory = _monitoringJobSummary_Control.Title;
                        _logLine.ServiceDescriptionShort = _srv.ServiceDescriptionShort;
                        _logLine.AlertDescriptionShort = e.ShortErrorforNotification;

                        // The full description is filled only when the detailed error is
                        // non-empty. EventExecutionTime takes the result's requestExecutionTimeMS,
                        // and EventLogTime the local time of logging.
                        if (e.DetailedErrorforNotification != null && e.DetailedErrorforNotification.Length > 0)
                        {
                            _logLine.AlertDescriptionFull = e.DetailedErrorforNotification.ToString();
                        }
                        _logLine.EventExecutionTime = e.requestExecutionTimeMS;
                        _logLine.EventLogTime = DateTime.Now;

                        // The entry is added to the alert log of the sending job's own report
                        // manager.
                        sender.ReportManager.ReportData_AlertLog.LineItems.Add(_logLine);
                    }
                }
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }
        }

        /// <summary>
        /// Each panel's error event is passed on with that panel, so the service lookup and the
        /// alert's category title come from the right manager.
        /// </summary>
        void Monitoring_Ping_JobExecutionError(IJobImplementer sender, ActionResult e)
        {
            Manage_JobExecutionError(sender, e, Monitoring_Ping);
        }

        void Monitoring_ExternalProgramExecution_JobExecutionError(IJobImplementer sender, ActionResult e)
        {
            Manage_JobExecutionError(sender, e, Monitoring_ExternalProgramExecution);
        }

        void Monitoring_HTTPLookup_JobExecutionError(IJobImplementer sender, ActionResult e)
        {
            Manage_JobExecutionError(sender, e, Monitoring_HTTPLookup);
        }

        void Monitoring_ServerFiles_JobExecutionError(IJobImplementer sender, ActionResult e)
        {
            Manage_JobExecutionError(sender, e, Monitoring_ServerFiles);
        }

        void Monitoring_FTPDownloads_JobExecutionError(IJobImplementer sender, ActionResult e)
        {
            Manage_JobExecutionError(sender, e, Monitoring_FTPDownloads);
        }

        /// <summary>
        /// Reads the panel held in the selected category item and rebuilds the summary list for its
        /// manager, header first and then details.
        /// </summary>
        private void ExecutionSummary_cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem _selectedMonitorCategory = (ComboBoxItem)ExecutionSummary_cboMonitorCategory.SelectedItem;
                UC_MonitoringJobSummary _selectedMonitoringControl = (UC_MonitoringJobSummary)_selectedMonitorCategory.Value;
                
                CMonitoring_Job_ReportManager_ReportData_BasicSummary.RenderReport_HeaderSection(ExecutionSummary_lvwReport);
                CMonitoring_Job_ReportManager_ReportData_BasicSummary.RenderReport_DetailsSection(ExecutionSummary_lvwReport, _selectedMonitoringControl.ScheduledServicesManager);
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }
        }

        private void cmdPauseJob_Click(object sender, EventArgs e)
        {
            this.PauseOrResume_ServiceInstance();
        }

        /// <summary>
        /// Flips the selected job between Paused and Enabled and leaves a Disabled job as it is. A
        /// prompt, blank or header row has no map entry and returns at once. The list rebuild that
        /// follows re-selects the same row, which reruns the detail refresh and sets the Pause
        /// button again from the new status.
        /// </summary>
        void PauseOrResume_ServiceInstance()
        {
            try
            {
                CScheduledService _srv = null;
                if (!AllServiceInstances.TryGetValue(cboJobList.SelectedIndex, out _srv))
                {
                    return;
                }

                if (_srv.ServiceStatus == ScheduledServiceStatus.Paused)
                {
                    _srv.ServiceStatus = ScheduledServiceStatus.Enabled;
                }
                else if (_srv.ServiceStatus != ScheduledServiceStatus.Disabled)
                {
                    _srv.ServiceStatus = ScheduledServiceStatus.Paused;
                }

                cmdPauseJob.Enabled = (_srv.ServiceStatus != ScheduledServiceStatus.Disabled && _srv.ServiceStatus != ScheduledServiceStatus.Paused);
                cmdPauseJob.LabelText = _srv.ServiceStatus == ScheduledServiceStatus.Paused ? "Resume" : "Pause";
                
                //Refresh the list to update the job instance status message
                this.Refresh_JobList_DropDown(cboJobList.SelectedIndex);
                
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }
        }

        private void cmdTerminateJob_Click(object sender, EventArgs e)
        {
            this.Terminate_ServiceInstance();
        }

        /// <summary>
        /// Marks the selected job Disabled after a warning prompt. Nothing in this control moves a
        /// Disabled service to another status: the pause toggle skips it and both job buttons stay
        /// off for it. An already Disabled job or a non-job row returns without asking.
        /// </summary>
        void Terminate_ServiceInstance()
        {
            try
            {
                CScheduledService _srv = null;
                if (!AllServiceInstances.TryGetValue(cboJobList.SelectedIndex, out _srv))
                {
                    return;
                }

                if (_srv.ServiceStatus == ScheduledServiceStatus.Disabled)
                {
                    return;
                }

                string _mBx_Message = "Are you sure you want to permanantly disable/terminate below Job:" + Environment.NewLine + Environment.NewLine + _srv.ServiceDescription;
                if (MessageBox.Show(_mBx_Message, "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return;
                }
                _srv.ServiceStatus = ScheduledServiceStatus.Disabled;
                this.cmdTerminateJob.Enabled = false;
                
                //Refresh the list to update the job instance status message
                this.Refresh_JobList_DropDown(cboJobList.SelectedIndex);
                
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }
        }

        /// <summary>
        /// Empties the selected job's execution log after confirmation and clears the log box. The
        /// box's Tag still names the job, so later refreshes for it show only entries logged after
        /// clearing, under the usual heading.
        /// </summary>
        void Clear_JobEventLog()
        {
            try
            {
                CScheduledService _srv = null;
                if (!AllServiceInstances.TryGetValue(cboJobList.SelectedIndex, out _srv))
                {
                    return;
                }

                string _mBx_Message = "Are you sure you want to clear event log for below Job. Please note that Summary Report & Alert Log would still be available." + Environment.NewLine + Environment.NewLine + _srv.ServiceDescription;
                if (MessageBox.Show(_mBx_Message, "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return;
                }
                // The job's ExecutionLog is replaced by a new empty builder; alert and summary
                // data are left alone, as the prompt tells the user.
                _srv.Job.ExecutionLog = new StringBuilder();
                txtExecutionLog.Text = "";
            }
            catch (Exception exc)
            {
                Util.Assert(exc);
            }
        }

        private void cmdClearExecutionLog_Click(object sender, EventArgs e)
        {
            this.Clear_JobEventLog();
        }
    }
}
