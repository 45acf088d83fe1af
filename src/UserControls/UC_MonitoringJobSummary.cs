/*
 * A summary panel for one group of scheduled jobs. It reads counts of instances, completed and
 * failed runs and the total run time from a CScheduledServicesManager, and turns menu clicks into
 * events for the host to handle. The constructor creates a default manager, and the
 * ScheduledServicesManager setter can replace it; only the setter hands this control to the
 * manager as MonitoringJob_UIControl. RefreshUIState moves itself onto the UI thread, recomputes
 * menu states and texts, and raises RefreshStatusRequest when it is given a known job implementer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Xml.Serialization;

using PrilaTix;

namespace PrilaTix.UserControls
{
	public partial class UC_MonitoringJobSummary : UserControl
	{
        /// <summary>
        /// Nothing here reads this field; it only holds what the host assigns through ServiceType.
        /// </summary>
        private ScheduledServiceType                    _serviceType                    = ScheduledServiceType.undefined;
        /// <summary>
        /// RefreshUIState chooses between this color and the next one, depending on whether the
        /// manager's job is paused.
        /// </summary>
        private Color                                   _color_TitleText_MonitorEnabled = Color.LightSlateGray;
        private Color                                   _color_TitleText_MonitorDisabled = Color.LightCoral;
        private string                                  _helpText                       = "Help Description not available";
        private string                                  _titleText = "Title";

        private CScheduledServicesManager               _scheduledServicesManager;

        public UC_MonitoringJobSummary()
        {
            InitializeComponent();
            // The ID comes from Name, which InitializeComponent has just set, so the order of
            // these lines matters; renaming the control later does not update the manager.
            _scheduledServicesManager = new CScheduledServicesManager();
            _scheduledServicesManager.MonitoringControlID = this.Name;
        }

        /// <summary>
        /// The default manager built in the constructor is never given this control as
        /// MonitoringJob_UIControl; only this setter does that.
        /// </summary>
        public CScheduledServicesManager ScheduledServicesManager
        {
            get { return _scheduledServicesManager; }
            set {
                _scheduledServicesManager = value;
                // This is critical for initializing control delegates -- Actions not in the RefreshStatus
                // operation explicitly call these delegates that could not be easily made thread safe - 
                // because after the control is disposed we have no way to tell threads to stop looping operations,
                // instead we continue to call delegates which generates exception and eventually crash the entire application
                // process
                _scheduledServicesManager.MonitoringJob_UIControl = this;
            }
        }
        public ScheduledServiceType ServiceType
        {
            get { return _serviceType; }
            set { 
                _serviceType = value;
            }
        }
        public Color TitleColor_MonitorEnabled
        {
            get { return _color_TitleText_MonitorEnabled; }
            set {
                _color_TitleText_MonitorEnabled = value;
                // The enabled color is shown at once, while the disabled color set below takes
                // effect only on the next RefreshUIState.
                this.lblTitle.ForeColor         = value;
            }
        }
        public Color TitleColor_MonitorDisabled
        {
            get { return _color_TitleText_MonitorDisabled; }
            set {
                _color_TitleText_MonitorDisabled = value;
            }
        }
        public string HelpText
        {
            get { return _helpText; }
            set {
                _helpText = value;
            }
        }
        public string Title
        {
            get { return _titleText; }
            set {
                _titleText = value;
                this.lblTitle.Text = _titleText;
            }
        }

        public void OnJobFailedToStart(IJobImplementer sender, ActionResult e)
        {
            // The null check avoids a NullReferenceException when no handler is attached; the
            // other On methods below follow the same pattern.
            if (JobFailedToStart != null)
            {
                JobFailedToStart(sender, e);
            }
        }
        public void OnJobExecutionError(IJobImplementer sender, ActionResult e)
        {
            if (JobExecutionError != null)
            {
                JobExecutionError(sender, e);
            }
        }
        protected void OnEnableMonitorsRequest(object sender, EventArgs e)
        {
            if (EnableMonitorsRequest != null)
            {
                EnableMonitorsRequest(sender, e);
            }
        }
        protected void OnDisableMonitorsRequest(object sender, EventArgs e)
        {
            if (DisableMonitorsRequest != null)
            {
                DisableMonitorsRequest(sender, e);
            }
        }
        protected void OnRefreshStatusRequest(object sender, EventArgs e)
        {
            if (RefreshStatusRequest != null)
            {
                RefreshStatusRequest(sender, e);
            }
        }
        protected void OnNewServiceInstanceRequest(object sender, EventArgs e)
        {
            if (NewServiceInstanceRequest != null)
            {
                NewServiceInstanceRequest(sender, e);
            }
        }
        private void menuItem_howItWorks_Click(object sender, EventArgs e)
        {
            // The caption is built from the title; for example, Title "Backup" gives
            // "Backup::Help".
            MessageBox.Show(
                HelpText,
                this.Title + "::Help",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information
                );
        }
        /// <summary>
        /// This delegate matches RefreshUIState(object), so Invoke can re-enter the same method on
        /// the UI thread.
        /// </summary>
        private delegate void SetCallback_RefreshUIState(object args);
        public void RefreshUIState(object _jobImplementer)
        {
            try
            {
                // Let us make this usercontrol thread safe that will hold the application from crashing
                if (this.txtTotalInstance.InvokeRequired)
                {
                    UC_MonitoringJobSummary.SetCallback_RefreshUIState refreshCallback = new SetCallback_RefreshUIState(RefreshUIState);
                    // Invoke blocks the calling thread until the UI thread has run this method
                    // with the same argument, where InvokeRequired is false.
                    this.Invoke(refreshCallback, new object[] { _jobImplementer });
                }
                else
                {
                    // With zero services, Stop, Start and Refresh are all disabled. With 3
                    // services and the job paused, Stop is off while Start and Refresh are on.
                    menuItemDisableMonitor.Enabled = (!ScheduledServicesManager.ServiceManagerJobPaused && ScheduledServicesManager.ScheduledServices.Count > 0);
                    menuItemStartMonitor.Enabled = (ScheduledServicesManager.ServiceManagerJobPaused && (ScheduledServicesManager.ScheduledServices.Count > 0));
                    menuItemRefreshStatus.Enabled = ScheduledServicesManager.ScheduledServices.Count > 0 ? true : false;

                    txtTotalInstance.Text = ScheduledServicesManager.ScheduledServices.Count.ToString();
                    txtErrors.Text = ScheduledServicesManager.TotalCount_JobFailed.ToString();
                    txtJobCompleted.Text = ScheduledServicesManager.TotalCount_JobCompleted.ToString();

                    // Integer division truncates, so 1000 ms over 3 completions shows "333 ms".
                    // While the total is 0, the box keeps its earlier text, which is "NA" at
                    // first.
                    if (ScheduledServicesManager.TotalExecutionTimeMS > 0)
                    {
                        long avgExecutionTime = ScheduledServicesManager.TotalExecutionTimeMS / ScheduledServicesManager.TotalCount_JobCompleted;
                        txtAvgExecutionTime.Text = avgExecutionTime.ToString() + " ms";
                    }
                    lblTitle.ForeColor = ScheduledServicesManager.ServiceManagerJobPaused ? TitleColor_MonitorDisabled : TitleColor_MonitorEnabled;

                    if (_jobImplementer != null)
                    {
                        IJobImplementer jobImplementer;
                        try
                        {
                            // An argument that is not an IJobImplementer, such as the plain object
                            // passed by the parameterless overload, makes this cast throw and the
                            // method return. Only the counts and menus are then refreshed.
                            jobImplementer = (IJobImplementer)_jobImplementer;
                        }
                        catch
                        {
                            return;
                        }

                        CScheduledService schedule;
                        // Nothing is raised when the job's ServiceInstanceId is not in the
                        // dictionary. When it is found, the schedule, not this control, becomes
                        // the sender.
                        if (ScheduledServicesManager.ScheduledServices.TryGetValue(jobImplementer.ServiceInstanceId, out schedule))
                        {
                            OnRefreshStatusRequest(schedule, new EventArgs());
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Exceptions from the refresh, including those Invoke passes back from the UI
                // thread, go to Util.Assert instead of reaching the caller.
                Util.Assert(exp);
            }
        }
        public void RefreshUIState()
        {
            RefreshUIState(new object());
        }
        private void menuItemRefreshStatus_Click(object sender, EventArgs e)
        {
            // A manual refresh uses the parameterless overload, so it updates the counts but
            // raises no RefreshStatusRequest.
            RefreshUIState();
        }
        private void menuItemAddNew_Click(object sender, EventArgs e)
        {
            // Each menu click raises its event with this control as sender; creating, starting and
            // stopping services is left to the subscribers.
            OnNewServiceInstanceRequest(this, new EventArgs());
        }
        private void menuItemStartMonitor_Click(object sender, EventArgs e)
        {
            OnEnableMonitorsRequest(this, new EventArgs());
        }
        private void menuItemDisableMonitor_Click(object sender, EventArgs e)
        {
            OnDisableMonitorsRequest(this, new EventArgs());
        }
    }
}
