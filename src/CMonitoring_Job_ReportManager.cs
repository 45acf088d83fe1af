using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PrilaTix
{
    /// <summary>
    /// Reporting data kept for one monitoring job: run counters and the alert log. Each job creates
    /// its own with itself as the owner.
    /// </summary>
    public class CMonitoring_Job_ReportManager
    {
        #region Fields

        private IJobImplementer _job;
        private CMonitoring_Job_ReportManager_ReportData_BasicSummary _reportData_BasicSummary = new CMonitoring_Job_ReportManager_ReportData_BasicSummary();
        private CMonitoring_Job_ReportManager_ReportData_AlertHistory _reportData_AlertLog = new CMonitoring_Job_ReportManager_ReportData_AlertHistory();

        #endregion

        public CMonitoring_Job_ReportManager(IJobImplementer _ownerJob)
        {
            _job = _ownerJob;
        }

        #region Properties

        /// <summary>
        /// Set once the job's first successful run has been posted as a usage event.
        /// </summary>
        public bool UsageDataPosted { get; set; }

        public CMonitoring_Job_ReportManager_ReportData_BasicSummary ReportData_BasicSummary
        {
            get { return _reportData_BasicSummary; }
        }

        public CMonitoring_Job_ReportManager_ReportData_AlertHistory ReportData_AlertLog
        {
            get { return _reportData_AlertLog; }
        }

        #endregion
    }

    /// <summary>
    /// Run counters of one job, incremented by CScheduledServicesManager.
    /// </summary>
    public class CMonitoring_Job_ReportManager_ReportData_BasicSummary
    {
        public int TotalCount_JobStarted = 0;
        public int TotalCount_JobCompleted = 0;
        public int TotalCount_JobFailed = 0;
        public long TotalExecutionTimeMS = 0;

        /// <summary>
        /// Clears the list and sets the summary columns; called again on every refresh.
        /// </summary>
        public static void RenderReport_HeaderSection(ListView _listView)
        {
            _listView.Items.Clear();
            _listView.Columns.Clear();
            _listView.View = View.Details;
            _listView.Columns.Add("Job", 260);
            _listView.Columns.Add("Status", 90);
            _listView.Columns.Add("Started", 60);
            _listView.Columns.Add("Completed", 70);
            _listView.Columns.Add("Failed", 60);
            _listView.Columns.Add("Avg. Time", 80);
            _listView.Columns.Add("Last Run", 130);
            _listView.Columns.Add("Next Run", 130);
        }

        /// <summary>
        /// One row per scheduled service of the manager. The average time is the total execution
        /// time over the completed runs, as the monitor's summary tile shows it.
        /// </summary>
        public static void RenderReport_DetailsSection(ListView _listView, CScheduledServicesManager _scheduledServicesManager)
        {
            _listView.Items.Clear();
            if (_scheduledServicesManager == null || _scheduledServicesManager.ScheduledServices == null)
            {
                return;
            }

            foreach (CScheduledService _srv in _scheduledServicesManager.ScheduledServices.Values)
            {
                if (_srv.Job == null || _srv.Job.ReportManager == null)
                {
                    continue;
                }

                CMonitoring_Job_ReportManager_ReportData_BasicSummary _summary = _srv.Job.ReportManager.ReportData_BasicSummary;
                ListViewItem _item = new ListViewItem(_srv.ServiceDescriptionShort);
                _item.SubItems.Add(_srv.ServiceStatus.ToString());
                _item.SubItems.Add(_summary.TotalCount_JobStarted.ToString());
                _item.SubItems.Add(_summary.TotalCount_JobCompleted.ToString());
                _item.SubItems.Add(_summary.TotalCount_JobFailed.ToString());
                _item.SubItems.Add(_summary.TotalExecutionTimeMS > 0 && _summary.TotalCount_JobCompleted > 0 ? (_summary.TotalExecutionTimeMS / _summary.TotalCount_JobCompleted).ToString() + " ms" : "NA");
                _item.SubItems.Add(_srv.LastExecutedAt == CScheduledService.DateUndefined ? "" : _srv.LastExecutedAt.ToString());
                _item.SubItems.Add(_srv.NextScheduledAt == CScheduledService.DateUndefined ? "" : _srv.NextScheduledAt.ToString());
                _listView.Items.Add(_item);
            }
        }
    }

    /// <summary>
    /// Alerts raised by one job. Lines are added from timer threads, so rendering works on a copy.
    /// </summary>
    public class CMonitoring_Job_ReportManager_ReportData_AlertHistory
    {
        public List<CMonitoring_Job_ReportManager_ReportData_AlertHistoryLineItem> LineItems = new List<CMonitoring_Job_ReportManager_ReportData_AlertHistoryLineItem>();

        /// <summary>
        /// Clears the list and sets the alert columns.
        /// </summary>
        public static void RenderReport_HeaderSection(ListView _listView)
        {
            _listView.Items.Clear();
            _listView.Columns.Clear();
            _listView.View = View.Details;
            _listView.Columns.Add("Logged At", 130);
            _listView.Columns.Add("Category", 150);
            _listView.Columns.Add("Job", 200);
            _listView.Columns.Add("Alert", 300);
            _listView.Columns.Add("Execution Time", 90);
            _listView.Columns.Add("Details", 400);
        }

        /// <summary>
        /// Clears the rows, then adds exactly one row per alert of the service's job.
        /// </summary>
        public static void RenderReport_DetailsSection(ListView _listView, CScheduledService _scheduledService)
        {
            _listView.Items.Clear();
            if (_scheduledService == null || _scheduledService.Job == null || _scheduledService.Job.ReportManager == null)
            {
                return;
            }

            foreach (CMonitoring_Job_ReportManager_ReportData_AlertHistoryLineItem _line in _scheduledService.Job.ReportManager.ReportData_AlertLog.LineItems.ToArray())
            {
                ListViewItem _item = new ListViewItem(_line.EventLogTime.ToString());
                _item.SubItems.Add(Util.N2S(_line.JobCategory));
                _item.SubItems.Add(Util.N2S(_line.ServiceDescriptionShort));
                _item.SubItems.Add(Util.N2S(_line.AlertDescriptionShort));
                _item.SubItems.Add(_line.EventExecutionTime.ToString() + " ms");
                _item.SubItems.Add(Util.N2S(_line.AlertDescriptionFull));
                _listView.Items.Add(_item);
            }
        }
    }

    /// <summary>
    /// One alert of a job, as the monitoring dashboard records it.
    /// </summary>
    public class CMonitoring_Job_ReportManager_ReportData_AlertHistoryLineItem
    {
        public string JobCategory = String.Empty;
        public string ServiceDescriptionShort = String.Empty;
        public string AlertDescriptionShort = String.Empty;
        public string AlertDescriptionFull = String.Empty;
        public long EventExecutionTime = 0;
        public DateTime EventLogTime;
    }
}
