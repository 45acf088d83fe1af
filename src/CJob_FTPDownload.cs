/*
 * Runs an FTP download on a timer. StartJob creates a CTimerJob whose elapsed event calls
 * ExecuteJob, which builds an FTPClientManager from the connection settings, lists the remote
 * entries and downloads them into the local folder. Results come back through the client's events:
 * ErrorOccurred raises JobExecutionError and raises the error counter, and
 * AllFilesDownloadCompleted raises JobCompleted with success taken from that counter. JobStatus
 * and TimerIntervalInSeconds pass through to the current timer, so they read Idle and 0 until
 * StartJob has run. StopJob stops the timer and flags the active client to stop.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Text;
using System.ComponentModel;

using PrilaTix.FTP;


namespace PrilaTix
{
    internal class CJob_FTPDownload:IJobImplementer
    {
        /// <summary>
        /// Each of these events is raised through a protected On method that first overwrites the
        /// ActionResult's ServiceInstanceID with this job's id.
        /// </summary>
        public event EventHandler_JobActionNotification JobExecutionError;
        public event EventHandler_JobActionNotification JobCompleted;
        public event EventHandler_JobActionNotification JobFailedToStart;
        /// <summary>
        /// Built in the constructor. ExecuteJob reads and sets its UsageDataPosted flag, so the
        /// usage event is posted once while that flag stays true.
        /// </summary>
        CMonitoring_Job_ReportManager _reportManager;
        public CMonitoring_Job_ReportManager ReportManager { get { return _reportManager; } set { _reportManager = value; } }
        /// <summary>
        /// Reset to zero by StartJob and at the start of each ExecuteJob. Only OnJobExecutionError
        /// increments it, and the completion handler reads it to decide success.
        /// </summary>
        int _totalErrorOccuredDuringExecution = 0;
        
        /// <summary>
        /// Lines from every run are appended here. Nothing in this class clears it, so it grows
        /// across runs unless the setter replaces it.
        /// </summary>
        StringBuilder _executionLog = new StringBuilder();
        /// <summary>
        /// Stays null until StartJob runs, and each StartJob replaces it.
        /// </summary>
        CTimerJob objTimerJob;

        //Required FTP Settings
        public string JobData_DownloadAtLocalFolderPath = "";
        /// <summary>
        /// This flag and the local folder path are passed straight to DownloadDirectoriesAndFiles
        /// on each run.
        /// </summary>
        public bool JobData_OverWriteExistingFiles_Download = false;

        
        /// <summary>
        /// ExecuteJob copies URI into RootURI on this object before building the client, so changes
        /// made here apply from the next run.
        /// </summary>
        FTPConnectionSettings _connectionSettings = new FTPConnectionSettings();
        /// <summary>
        /// Default constructor
        /// </summary>
        public CJob_FTPDownload()
        {
            _reportManager = new CMonitoring_Job_ReportManager(this);
        }
        //DEvelopers can have their own manager here.
        //DataView is the configuration object we are goign to show to the user.
        #region Custom Configuration Manager Variables
        public object JobConfiguration_DataView
        {
            get
            {
                // A new snapshot is built on every get. Edits made to it do not reach the job,
                // because the setter below ignores its value.
                CJob_CofigDataView_FTPDownload objJobConfigDataView = new CJob_CofigDataView_FTPDownload();
                // Any exception while copying, such as a null URI, is swallowed. The object is
                // still returned, with the fields that were set before the failure.
                try
                {
                    objJobConfigDataView.JobInstanceID = this.ServiceInstanceId;
                    objJobConfigDataView.AnnonymousLogin = this.ConnectionSettings.AnnonymousLogin;
                    objJobConfigDataView.BinaryMode = this.ConnectionSettings.UseBinary;
                    objJobConfigDataView.FTPPath = this.ConnectionSettings.URI.OriginalString;
                    objJobConfigDataView.LocalPath = this.JobData_DownloadAtLocalFolderPath;
                    objJobConfigDataView.OverWriteExistingFiles = this.JobData_OverWriteExistingFiles_Download;
                    objJobConfigDataView.PassiveMode = this.ConnectionSettings.PassiveMode;
                    objJobConfigDataView.UserName = this.ConnectionSettings.UserName;
                    // Values of 1000 or more are divided by 1000, so 30000 becomes 30. Smaller
                    // values pass through as they are, so 999 stays 999.
                    objJobConfigDataView.RequestTimeout = this.ConnectionSettings.RequestTimeout_ReadWrite >= 1000 ? this.ConnectionSettings.RequestTimeout_ReadWrite / 1000 : this.ConnectionSettings.RequestTimeout_ReadWrite;
                }
                catch { }
                return objJobConfigDataView;
            }
            set { }
        }
        /// <summary>
        /// The Category and Description attributes group and label these properties for tools that
        /// read System.ComponentModel metadata, such as a PropertyGrid.
        /// </summary>
        class CJob_CofigDataView_FTPDownload
        {
            [Category("Settings")]
            [Description("Job Instance ID")]
            [ReadOnly(false)]
            public int JobInstanceID { get; set; }

            [Category("Settings")]
            [Description("The FTP URI that would be used to download contents")]
            [ReadOnly(false)]
            public string FTPPath { get; set; }
            
            [Category("Settings")]
            [Description("The local folder to download contents")]
            [ReadOnly(false)]
            public string LocalPath { get; set; }

            [Category("Settings")]
            [Description("Overwrite existing files")]
            [ReadOnly(false)]
            public bool OverWriteExistingFiles { get; set; }

            [Category("Connection Settings")]
            [Description("Annonymous Login?")]
            [ReadOnly(false)]
            public bool AnnonymousLogin { get; set; }
            [Category("Connection Settings")]
            [Description("User Name")]
            [ReadOnly(false)]
            public string UserName { get; set; }
            [Category("Connection Settings")]
            [Description("Request Timeout")]
            [ReadOnly(false)]
            public int RequestTimeout { get; set; }
            [Category("Connection Settings")]
            [Description("Use Binary Mode?")]
            [ReadOnly(false)]
            public bool BinaryMode { get; set; }
            [Category("Connection Settings")]
            [Description("Use Passive Mode?")]
            [ReadOnly(false)]
            public bool PassiveMode { get; set; }
        }
        #endregion
        #region Job related variables
        public List<object> JobData
        {
            // ToString is not overridden in this class, so the list holds the type's full name.
            get { return new List<object>() { this.ToString()};  }
            set { 
                // The setter stores nothing and only checks that the first element matches. An
                // empty list makes the indexer throw, and a null first element makes ToString
                // throw.
                if(value[0].ToString() != this.ToString())
                    throw new Exception(ToString() + "::Invalid Job data");
            }
        }


        public StringBuilder ExecutionLog
        {
            get
            {
                return _executionLog;
            }
            set
            {
                _executionLog = value;
            }
        }

        public int TotalErrorOccuredDuringExecution
        {
            get { return _totalErrorOccuredDuringExecution; }
            set { _totalErrorOccuredDuringExecution = value; }
        }


        public FTPConnectionSettings ConnectionSettings
        {
            get
            {
                return _connectionSettings;
            }
            set
            {
                _connectionSettings = value;
            }
        }
        int _serviceInstanceId = 0;
        public int ServiceInstanceId
        {
            get { return _serviceInstanceId; }
            set { _serviceInstanceId = value; }
        }
        public JobStatus JobStatus
        {
            get
            {
                // Without a timer the job reports Idle.
                if (objTimerJob != null)
                    return objTimerJob.JobStatus;
                else
                    return PrilaTix.JobStatus.Idle;
            }
            set
            {
                // Without a timer the assignment is silently dropped. This includes ExecuteJob's
                // Working and Idle updates.
                if (objTimerJob != null)
                    objTimerJob.JobStatus = value;
            }
        }
        public int TimerIntervalInSeconds
        {
            get
            {
                // Returns 0 before StartJob. Otherwise it returns the timer's interval, converted
                // back to seconds.
                if (objTimerJob != null)
                {
                    return objTimerJob.TimerIntervalInSeconds;
                }
                else
                    return 0;
            }
        }

        #endregion

        #region FTPDownloadCommands
        void ExecuteJob()
        {
            try
            {
                // Marks the job Working. It goes back to Idle in the completion handler or in the
                // catch blocks below.
                this.JobStatus = JobStatus.Working;
                TotalErrorOccuredDuringExecution = 0;
                ExecutionLog.AppendLine("Starting: " + DateTime.Now.ToString());

                ConnectionSettings.RootURI = ConnectionSettings.URI;
                // A new client is created for every run. The field is replaced so that StopJob
                // reaches the client of the latest run.
                ftpClientManager = new FTPClientManager(ConnectionSettings);

                ftpClientManager.MetaGeneratorMode = false;
                // Clears any stop request left over from an earlier StopJob, so the new run is not
                // cut short.
                ftpClientManager.StopCurrentOperation = false;
                
                // Both handlers are attached before listing and downloading, so errors and
                // completion raised during those calls are reported.
                ftpClientManager.ErrorOccurred += new EventHandler<ErrorEventArgs>(ftpClientManager_ErrorOccurred);
                ftpClientManager.AllFilesDownloadCompleted += new EventHandler(ftpClientManager_AllFilesDownloadCompleted);
                // The listing passes the same MetaGeneratorMode value set above, and its result
                // feeds straight into the download call.
                List<FTPFileSystem> colFilesDirsToListing = ftpClientManager.GetSubDirectoriesAndFiles(Guid.Empty, ftpClientManager.MetaGeneratorMode, false);
                ftpClientManager.DownloadDirectoriesAndFiles(colFilesDirsToListing, this.JobData_DownloadAtLocalFolderPath, JobData_OverWriteExistingFiles_Download, false);
                // The flag is set before posting, so the post is not repeated even if it throws.
                // In that case the outer catch reports a job error.
                if (ReportManager.UsageDataPosted == false) //Log Usage count
                {
                    ReportManager.UsageDataPosted = true;
                    CLicense g = new CLicense();
                    g.PostUsageEventEx("Job_FTP_Download", "");
                }
            }
            catch (ApplicationException appExp)
            {
                // Both catch blocks report the same way. A throw can come before the completion
                // event, so each one sets the status back to Idle, counts the error and raises
                // JobExecutionError with the URI in the short message.
                this.JobStatus = JobStatus.Idle;
                OnJobExecutionError(new object(), new ActionResult() { success = false, exception = appExp, ServiceInstanceID = ServiceInstanceId, ShortErrorforNotification = "FTP download job failed :" + Environment.NewLine + this.ConnectionSettings.URI.ToString() });                
            }
            catch (Exception exp)
            {
                this.JobStatus = JobStatus.Idle;
                OnJobExecutionError(new object(), new ActionResult() { success = false, exception = exp, ServiceInstanceID = ServiceInstanceId, ShortErrorforNotification = "FTP download job failed :" + Environment.NewLine + this.ConnectionSettings.URI.ToString() });                
            }
        }
        void ftpClientManager_AllFilesDownloadCompleted(object sender, EventArgs e)
        {
            try
            {
                // Completion is signalled by the client event, not by the end of ExecuteJob, so
                // the status goes back to Idle here, or in ExecuteJob's catch blocks when it throws.
                this.JobStatus = JobStatus.Idle;
                ExecutionLog.AppendLine("\t**********************" + Environment.NewLine);
                // The run counts as successful only when no error was counted. The counter is
                // reset at the start of each run, so errors do not carry over into later runs.
                OnJobCompleted(new object(), new ActionResult() { success = this.TotalErrorOccuredDuringExecution > 0 ? false : true, ServiceInstanceID = ServiceInstanceId });
            }
            catch { }
        }
        /// <summary>
        /// Only raises the error and logs a separator. It leaves JobStatus unchanged, while the
        /// counter increment makes the later completion report failure.
        /// </summary>
        void ftpClientManager_ErrorOccurred(object sender, ErrorEventArgs e)
        {
            try
            {
                ExecutionLog.AppendLine("\t**********************" + Environment.NewLine);
                OnJobExecutionError(new object(), new ActionResult() { success = false, exception = e.ErrorException, ServiceInstanceID = ServiceInstanceId, ShortErrorforNotification = "FTP download job failed :" + Environment.NewLine + this.ConnectionSettings.URI.ToString() });
            }
            catch { }
        }
        FTPClientManager ftpClientManager = null;
        #endregion
        #region Timer Job
        /// <summary>
        /// The interval is given in seconds and converted to milliseconds, so 60 becomes 60000.
        /// Each call stops the timer of an earlier call and makes a new one.
        /// </summary>
        public void StartJob(int _timerIntervalInSeconds, bool _autoRestartTimerForNextJob)
        {
            try
            {
                // Clears the counter before the first run. ExecuteJob clears it again on each
                // tick.
                TotalErrorOccuredDuringExecution = 0;
                // Stops the timer of an earlier StartJob so that two timers never drive the same
                // job.
                if (objTimerJob != null) objTimerJob.Stop();
                // A fresh CTimerJob starts at Idle, so the Idle guard in its Start always lets it
                // proceed.
                objTimerJob = new CTimerJob();

                objTimerJob.ExecutionTime +=new EventHandler<System.Timers.ElapsedEventArgs>(OnTimerJob_ExecutionTime);
                
                // Converts seconds to milliseconds, so 60 becomes 60000. When auto-restart is
                // false, the timer fires once and then disposes itself.
                objTimerJob.Start(_timerIntervalInSeconds * 1000,_autoRestartTimerForNextJob);

            }
            catch (Exception exp)
            {
                Util.Assert(exp);
                ActionResult JobExecutionResult = new ActionResult();
                JobExecutionResult.exception = exp;
                JobExecutionResult.success = false;
                // Sends the failure through JobFailedToStart instead of throwing, so the caller
                // learns about it only through that event.
                OnJobFailedToStart(this, JobExecutionResult);
            }
        }
        public void StopJob()
        {
            try
            {
                // If StartJob never ran, objTimerJob is null. The exception is swallowed and the
                // client flag below is not set.
                objTimerJob.Stop();
                // Asks the running client to stop. JobStatus is left as it is.
                if(ftpClientManager!= null)
                    ftpClientManager.StopCurrentOperation = true;
            }
            catch { }
        }
        /// <summary>
        /// Called from CTimerJob's Timer_Elapsed, which disables the timer first. With
        /// auto-restart, the next interval therefore begins only after ExecuteJob returns.
        /// </summary>
        void OnTimerJob_ExecutionTime(object sender, System.Timers.ElapsedEventArgs e)
        {

            try
            {
                ExecuteJob();
            }
            catch { }
        }
        #endregion
        #region Events for Job status
        protected void OnJobCompleted(object sender, ActionResult e)
        {
            // Overwrites whatever ServiceInstanceID the caller set. The event is raised with this
            // job as sender, and the sender argument is ignored.
            e.ServiceInstanceID = this.ServiceInstanceId;
            if (JobCompleted != null)
            {
                JobCompleted(this, e);
            }
        }
        protected void OnJobExecutionError(object sender, ActionResult e)
        {
            // Counts the error before raising the event, so the count rises even when nobody has
            // subscribed.
            TotalErrorOccuredDuringExecution = TotalErrorOccuredDuringExecution + 1;
            e.ServiceInstanceID = this.ServiceInstanceId;
            if (JobExecutionError != null)
                JobExecutionError(this, e);
        }
        protected void OnJobFailedToStart(object sender, ActionResult e)
        {
            // Like the other raisers, this stamps the job id and then raises the event with this
            // job as sender.
            e.ServiceInstanceID = this.ServiceInstanceId;
            if (JobFailedToStart != null)
                JobFailedToStart(this, e);
        }
        #endregion
    }
}
