/*
 * Runs a scheduled check that lists an FTP server's files, compares them against a baseline loaded
 * from a meta file, and reports the differences through events. StartJob creates a timer job whose
 * ticks call ExecuteJob. ExecuteJob takes a snapshot through
 * ExecuteJob_GetCurrentSnapshotofServerFS, compares it with MetaData, builds notification text and
 * raises JobCompleted or JobExecutionError through the On helpers. JobData flattens the settings
 * into a positional list and rebuilds them from one, loading the baseline from the meta file along
 * the way. Job status and interval live in the timer job, so they read as Idle and 0 until
 * StartJob runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Timers;
using System.Web;

using System.Diagnostics;
using System.Drawing.Design;

using PrilaTix.FTP;

namespace PrilaTix
{
    // Job interface implementation
    // Implements: IJobImplementer
    partial class CJob_ServerFiles_Monitoring : IJobImplementer   
    {
        // Event implementations
        public event EventHandler_JobActionNotification JobExecutionError;
        public event EventHandler_JobActionNotification JobCompleted;
        public event EventHandler_JobActionNotification JobFailedToStart;

        /// <summary>
        /// Created in both constructors with this job; ExecuteJob uses its UsageDataPosted flag to
        /// post usage once per manager.
        /// </summary>
        public CMonitoring_Job_ReportManager ReportManager { get; set; }

        public object JobConfiguration_DataView
        {
            get
            {
                CJob_CofigDataView_FileMonitoring jobConfigDataView = new CJob_CofigDataView_FileMonitoring();
                // Any exception while reading the settings, such as a null connection URI, is
                // swallowed, and the partly filled view is returned.
                try
                {
                    jobConfigDataView.JobInstanceID = ServiceInstanceId;
                    jobConfigDataView.MetaFilePath = Job_Configuration.MetaFilePath;
                    jobConfigDataView.SupressNotificationOfNewFiles = Job_Configuration.SupressNotificationOfNewFiles;
                    jobConfigDataView.SupressNotiifcationOfMissingFiles = Job_Configuration.SupressNotiifcationOfMissingFiles;
                    
                    jobConfigDataView.AnnonymousLogin = MetaData.ConnectionSettings.AnnonymousLogin;
                    jobConfigDataView.FTPPath = MetaData.ConnectionSettings.URI.OriginalString;
                    jobConfigDataView.PassiveMode = MetaData.ConnectionSettings.PassiveMode;
                    jobConfigDataView.UserName = MetaData.ConnectionSettings.UserName;
                    // Stored milliseconds become seconds when the value is at least 1000, e.g.
                    // 30000 becomes 30; a value such as 500 is passed through as 500.
                    jobConfigDataView.RequestTimeout = (MetaData.ConnectionSettings.RequestTimeout >= 1000 ? MetaData.ConnectionSettings.RequestTimeout / 1000 : MetaData.ConnectionSettings.RequestTimeout);
                }
                catch { }

                return jobConfigDataView;
            }
            // Discards the value, so edits made through the view never change the job.
            set { }
        }

        /// <summary>
        /// Baseline loaded from the meta file; its connection settings drive each snapshot, and
        /// ExecuteJob compares every new snapshot against it.
        /// </summary>
        public FTP.CFSMonitoring_Base MetaData = new CFSMonitoring_Base();
        /// <summary>
        /// Replaced by the constructor that takes settings and by the JobData setter.
        /// </summary>
        private CJob_ServerFiles_Monitoring_Settings Job_Configuration = new CJob_ServerFiles_Monitoring_Settings();

        public List<object> JobData
        {
            get 
            {
                // The order is the contract with the setter, which reads entries by index: 0 type
                // text, 1 status, 2 instance id, 3 to 5 job settings, 6 to 20 connection settings,
                // 21 root folder.
                List<object> listJobConfigurationData = new List<object>();

                listJobConfigurationData.Add(this.ToString());
                listJobConfigurationData.Add(JobStatus.ToString());
                listJobConfigurationData.Add(_serviceInstanceId.ToString());
                listJobConfigurationData.Add(Job_Configuration.MetaFilePath);
                listJobConfigurationData.Add(Job_Configuration.SupressNotificationOfNewFiles.ToString());
                listJobConfigurationData.Add(Job_Configuration.SupressNotiifcationOfMissingFiles.ToString());
                
                listJobConfigurationData.Add(MetaData.ConnectionSettings.AnnonymousLogin.ToString());
                listJobConfigurationData.Add(MetaData.ConnectionSettings.Domain.ToString());
                listJobConfigurationData.Add(MetaData.ConnectionSettings.EnableSSL.ToString());
                listJobConfigurationData.Add(MetaData.ConnectionSettings.FTPServerPath.ToString());
                listJobConfigurationData.Add(MetaData.ConnectionSettings.KeepAlive.ToString());
                listJobConfigurationData.Add(MetaData.ConnectionSettings.KeepAliveIOOperations.ToString());
                listJobConfigurationData.Add(MetaData.ConnectionSettings.PassiveMode.ToString());
                // Only the password's length is stored, never its text.
                listJobConfigurationData.Add(MetaData.ConnectionSettings.Password.Length.ToString());
                listJobConfigurationData.Add(MetaData.ConnectionSettings.Protocol.ToString());
                listJobConfigurationData.Add(MetaData.ConnectionSettings.RequestTimeout.ToString());
                listJobConfigurationData.Add(MetaData.ConnectionSettings.RequestTimeout_ReadWrite.ToString());
                listJobConfigurationData.Add(MetaData.ConnectionSettings.RootURI.OriginalString);
                listJobConfigurationData.Add(MetaData.ConnectionSettings.URI.OriginalString);
                // Added as the boolean itself rather than as text; the setter's Convert.ToBoolean
                // reads either form.
                listJobConfigurationData.Add(MetaData.ConnectionSettings.UseBinary);
                listJobConfigurationData.Add(MetaData.ConnectionSettings.UserName);
                listJobConfigurationData.Add(MetaData.RootFolder.URLText);

                return listJobConfigurationData; 
            }

            set 
            {
                // Rejects a list written by a different type, because entry 0 must equal this
                // object's ToString text.
                if (value[0].ToString() != this.ToString())
                    throw new Exception(this.ToString() + "::Invalid Job data");

                // Settings and the execution log are reset before the meta file loads, so a failed
                // load below leaves the new settings paired with the earlier MetaData.
                Job_Configuration = new CJob_ServerFiles_Monitoring_Settings();
                _executionLog = new StringBuilder();

                // The match is case-insensitive: "idle" maps to Idle and any other text to
                // Working. The JobStatus setter applies it only when a timer job already exists.
                JobStatus = (value[1].ToString().ToLowerInvariant() == "idle" ? PrilaTix.JobStatus.Idle : PrilaTix.JobStatus.Working);
                // An empty id keeps the current instance id.
                if (!string.IsNullOrEmpty((value[2].ToString())))
                    _serviceInstanceId = Convert.ToInt32(value[2]);

                Job_Configuration.MetaFilePath = value[3].ToString();
                Job_Configuration.SupressNotificationOfNewFiles = Convert.ToBoolean(value[4]);
                Job_Configuration.SupressNotiifcationOfMissingFiles = Convert.ToBoolean(value[5]);
                

                CFSMonitoring_Base metaData = null;
                // A load error, or a clean load with no data, shows a message and returns early.
                Exception loadError = CFSMonitoring_Base.LoadDataFromMetaFile(Job_Configuration.MetaFilePath, ref metaData);
                if (loadError != null)
                {
                    Util.ShowError("Load Job Configuration:: Server Files Monitoring", new Exception("Failed to load meta file : " + Job_Configuration.MetaFilePath + System.Environment.NewLine + "Error: " + loadError.Message));
                    return;
                }
                else if (metaData == null)
                {
                    Util.ShowError("Load Job Configuration:: Server Files Monitoring", new Exception("Failed to load meta data from : " + Job_Configuration.MetaFilePath));
                    return;
                }

                // A fresh settings object replaces whatever connection settings the meta file
                // held, so the list, not the file, decides the connection.
                metaData.ConnectionSettings = new FTPConnectionSettings();
                metaData.ConnectionSettings.AnnonymousLogin = Convert.ToBoolean(value[6]);
                metaData.ConnectionSettings.Domain = value[7].ToString();
                metaData.ConnectionSettings.EnableSSL = Convert.ToBoolean(value[8]);
                metaData.ConnectionSettings.FTPServerPath = value[9].ToString();
                metaData.ConnectionSettings.KeepAlive = Convert.ToBoolean(value[10]);
                metaData.ConnectionSettings.KeepAliveIOOperations = Convert.ToBoolean(value[11]);
                metaData.ConnectionSettings.PassiveMode = Convert.ToBoolean(value[12]);
                // Length "0" restores an empty password, and any other length restores the single
                // character "?".
                metaData.ConnectionSettings.Password = (value[13].ToString() == "0" ? "" : "?");
                // Text "ftp" gives FTP and "sftp" gives SFTP; any other text gives FTPS.
                metaData.ConnectionSettings.Protocol = (value[14].ToString().ToLowerInvariant() == "ftp" ? FTPProtocol.FTP : value[14].ToString().ToLowerInvariant() == "sftp" ? FTPProtocol.SFTP : FTPProtocol.FTPS);
                metaData.ConnectionSettings.RequestTimeout = Convert.ToInt32(value[15]);
                metaData.ConnectionSettings.RequestTimeout_ReadWrite = Convert.ToInt32(value[16]);
                // Entry 18, the URI, is not read here; entries 19 to 21 follow.
                metaData.ConnectionSettings.RootURI = new Uri(value[17].ToString());
                metaData.ConnectionSettings.UseBinary = Convert.ToBoolean(value[19]);
                metaData.ConnectionSettings.UserName = value[20].ToString();
                metaData.RootFolder.URLText = value[21].ToString();

                // The loaded baseline becomes live only after every entry converts; a conversion
                // exception leaves the earlier MetaData in place.
                MetaData = metaData;
            }
        }

        /// <summary>
        /// Both constructors create the report manager; the parameterless one keeps the default
        /// empty settings until JobData is set.
        /// </summary>
        public CJob_ServerFiles_Monitoring(CJob_ServerFiles_Monitoring_Settings _job_Configuration)
        {
            Job_Configuration = _job_Configuration;
            ReportManager = new CMonitoring_Job_ReportManager(this);
        }
        public CJob_ServerFiles_Monitoring()
        {
            ReportManager = new CMonitoring_Job_ReportManager(this);
        }

        #region Execution Log
        private StringBuilder _executionLog = new StringBuilder();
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
        private int _totalErrorOccuredDuringExecution = 0;
        public int TotalErrorOccuredDuringExecution
        {
            get { return _totalErrorOccuredDuringExecution; }
            set { _totalErrorOccuredDuringExecution = value; }
        }
       
        #endregion

        CTimerJob objTimerJob = null;

        public JobStatus JobStatus
        {
            // Status lives in the timer job, so before StartJob it reads Idle and writes are
            // dropped.
            get 
            {
                if (objTimerJob != null)
                    return objTimerJob.JobStatus;

                return PrilaTix.JobStatus.Idle; 
            }

            set
            {
                if (objTimerJob != null)
                {
                    objTimerJob.JobStatus = value;
                }
            }
        }

        public int TimerIntervalInSeconds
        {
            get {
                    // Reads 0 until StartJob has created a timer job.
                    if (objTimerJob != null)
                        return objTimerJob.TimerIntervalInSeconds;
                    return 0;
                }
        }

        private int _serviceInstanceId = 0;
        public int ServiceInstanceId
        {
            get { return _serviceInstanceId; }
            set { _serviceInstanceId = value; }
        }

        #region Job executors
        /// <summary>
        /// Called on each timer tick. It sets Working, checks the meta file, snapshots the server,
        /// compares the snapshot with MetaData, then raises JobCompleted or JobExecutionError for
        /// the outcome. The finally block restores Idle and closes the log entry even after the
        /// early returns.
        /// </summary>
        private void ExecuteJob()
        {
            ActionResult result = new ActionResult();
            try
            {
                // Change status to running
                JobStatus = PrilaTix.JobStatus.Working;

                List<string> errors = new List<string>();
                ExecutionLog.AppendLine("Starting: " + DateTime.Now.ToString());
             
                // Meta file must exist
                if (!File.Exists(Job_Configuration.MetaFilePath))
                {
                    result.success = false;
                    errors.Add("Job failed: Meta file does not exists: " + Job_Configuration.MetaFilePath);
                    result.ShortErrorforNotification = "Job failed: Meta file does not exists: " + Environment.NewLine + Job_Configuration.MetaFilePath;

                    OnJobExecutionError(this, result);
                    // The early return still runs the finally block, so the status goes back to
                    // Idle.
                    return;
                }

                // Get current snapshot of FTP server file system
                Stopwatch watch = new Stopwatch();
                watch.Start();
                FTPClientManager ftpManager = null;
                // A failure here has already stored the exception in result; only the notification
                // text is added before the error is raised.
                if (!ExecuteJob_GetCurrentSnapshotofServerFS(ref ftpManager, ref result))
                {
                    result.ShortErrorforNotification = "Server Files Monitoring job failed to execute: " + Environment.NewLine + Job_Configuration.MetaFilePath;
                    OnJobExecutionError(this, result);

                    watch.Stop();
                    return;
                }
                watch.Stop();

                // Covers only the server listing, not the comparison that follows.
                result.requestExecutionTimeMS = watch.ElapsedMilliseconds;

                // Compare base vs snapshot
                Dictionary<string, CFSMonitoring_Base.FileMismatch_Details> comparisions = new Dictionary<string, CFSMonitoring_Base.FileMismatch_Details>();
                // Compare returns an exception instead of throwing and fills a string-keyed map of
                // the differences between baseline and snapshot.
                result.exception = MetaData.Compare(ftpManager.FSMonitoring_Base, out comparisions);
                // Success needs no exception and no differences; a run whose differences are all
                // suppressed below is made a success there.
                result.success = (result.exception == null && comparisions.Count <= 0);

                // If no exception and we have content then cross check the base with current snaphsot
                StringBuilder sb = new StringBuilder();
                if (result.exception == null && comparisions.Count > 0)
                {
                    // When the new listing holds no file at all, every baseline file shows up as
                    // missing, and the run is reported as a failed listing rather than as per-file
                    // changes.
                    if (ftpManager.FSMonitoring_Base.RootFolder.Files.Count == 0)
                    {
                        sb.AppendLine("Failed to download file list from server.");
                        result.ShortErrorforNotification = "Job execution error - failed to download file list from server: " + Environment.NewLine + Job_Configuration.MetaFilePath;
                    }
                    else
                    {
                        foreach (string key in comparisions.Keys)
                        {
                            var item = comparisions[key];
                            // A suppressed new or missing file falls through to the attribute
                            // check, which it never matches, so it adds no detail line.
                            if (item.FileNotFoundIn_Base && !Job_Configuration.SupressNotificationOfNewFiles)
                            {
                                sb.AppendLine("New file on server: " + item.newFile.URLText);
                            }
                            else if (item.FileNotFoundIn_NewSnapshot && !Job_Configuration.SupressNotiifcationOfMissingFiles)
                            {
                                sb.AppendLine("File missing on server: " + item.baseFile.URLText);
                            }
                            else if (item.FileAttributesMismatch_Date || item.FileAttributesMismatch_Permissions || item.FileAttributesMismatch_Size)
                            {
                                // Example: a file whose size alone went from 10 to 12 gives the
                                // file line, then "  (Size 10 >> 12)". The date and permission
                                // parts are appended only when their flags are set.
                                sb.AppendLine("Changes identified in file attributes: " + item.baseFile.URLText
                                    + Environment.NewLine + (item.FileAttributesMismatch_Date ? "  (Modification Date " + item.baseFile.ModifiedTime.ToString() + " >> " + item.newFile.ModifiedTime.ToString() + ")" : "")
                                     + (item.FileAttributesMismatch_Size ? "  (Size " + item.baseFile.Size.ToString() + " >> " + item.newFile.Size.ToString() + ")" : "")
                                     + (item.FileAttributesMismatch_Permissions ? "   (Permissions " + item.baseFile.Permissions + " >> " + item.newFile.Permissions + ")" : ""));
                            }
                        }

                        // Error occurred raise error event
                        if (sb.Length > 0)
                        {
                            // Any detail line makes the run a failure with this summary. No detail
                            // line, which happens when every difference was suppressed or carried
                            // no flag, turns the run into a success.
                            result.ShortErrorforNotification = "Job execution error - Meta file configuration does not match with the current file system on FTP server: " + Environment.NewLine + Job_Configuration.MetaFilePath;
                            result.DetailedErrorforNotification = sb;
                        }
                        else
                            result.success = true;
                    }

                    // Result data
                    result.resultData = sb.ToString();
                }

                // Final fire event
                if (result.success)
                    OnJobCompleted(this, result);
                else
                    OnJobExecutionError(this, result);

                // Post usage - each job load
                if (!ReportManager.UsageDataPosted)
                {
                    ReportManager.UsageDataPosted = true;
                    CLicense lic = new CLicense();
                    lic.PostUsageEventEx("Job_Server_Monitoring", "");
                }
            }
            catch (Exception ex)
            {
                // total execution error for a single job
                result.success = false;
                result.exception = ex;
                result.ShortErrorforNotification = "Server Files Monitoring job failed to execute: " + Environment.NewLine + Job_Configuration.MetaFilePath;
                OnJobExecutionError(this, result);
            }
            finally
            {
                // Runs on every path, so a tick never leaves the job marked Working.
                JobStatus = PrilaTix.JobStatus.Idle;
                ExecutionLog.AppendLine("\t**********************" + Environment.NewLine);
            }
        }

        #region Snapshot file system
        
        /// <summary>
        /// Builds a second CFSMonitoring_Base from the baseline's connection settings, exclusions
        /// and root folder, so the listing covers the same scope as the baseline, then lists and
        /// downloads through the FTP manager. Returns false only when an exception is thrown, with
        /// that exception stored in result. Errors reported through ErrorOccurred do not change the
        /// return value.
        /// </summary>
        private bool ExecuteJob_GetCurrentSnapshotofServerFS(ref FTPClientManager ftpClientManager, ref ActionResult result)
        {
            try
            {
                ftpClientManager = new FTPClientManager(MetaData.ConnectionSettings);
                ftpClientManager.FSMonitoring_Base = new CFSMonitoring_Base();
                ftpClientManager.FSMonitoring_Base.ConnectionSettings = MetaData.ConnectionSettings;
                ftpClientManager.FSMonitoring_Base.Exclude_FileTypes = MetaData.Exclude_FileTypes;
                ftpClientManager.FSMonitoring_Base.Exclude_Folders = MetaData.Exclude_Folders;
                ftpClientManager.FSMonitoring_Base.RootFolder.URLText = MetaData.RootFolder.URLText;
                ftpClientManager.MetaGeneratorMode = true;
                // Falls back to the connection URI when no root URI is set.
                if (ftpClientManager.ConnectionSettings.RootURI == null)
                    ftpClientManager.ConnectionSettings.RootURI = ftpClientManager.ConnectionSettings.URI;
                List<FTPFileSystem> allfiles = null;


                // A new manager is made on each run, so the handler is attached once per manager.
                // Each reported error raises its own JobExecutionError, separate from the final
                // outcome event.
                ftpClientManager.ErrorOccurred += new EventHandler<FTP.ErrorEventArgs>(ftpClientManager_ErrorOccurred);
                allfiles = ftpClientManager.GetSubDirectoriesAndFiles(Guid.Empty, true, false);
                // Download False || true
                ftpClientManager.DownloadDirectoriesAndFiles(allfiles, "", false, true);

                return true;
            }
            catch(Exception ex)
            {
                result.success = false;
                result.exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Each call counts as an execution error through OnJobExecutionError; exceptions thrown by
        /// the handlers are swallowed so none propagate back into the FTP client.
        /// </summary>
        void ftpClientManager_ErrorOccurred(object sender, FTP.ErrorEventArgs e)
        {
            try
            {
                Util.Assert(e.ErrorException);
                ActionResult result = new ActionResult();
                result.success = false;
                result.exception = e.ErrorException;
                OnJobExecutionError(this, result);
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// The interval is in seconds and is passed to the timer in milliseconds, e.g. 60 becomes
        /// 60000. Each call stops the timer job of an earlier call, makes a new one and resets
        /// the error count.
        /// </summary>
        public void StartJob(int _timerIntervalInSeconds,bool _autoRestartTimerForNextJob=true)
        {
            try
            {
                TotalErrorOccuredDuringExecution = 0;
                // Stopping the earlier timer job keeps two timers from running this job at once.
                if (objTimerJob != null) objTimerJob.Stop();
                objTimerJob = new CTimerJob();
                objTimerJob.ExecutionTime += new EventHandler<ElapsedEventArgs>(OnTimerJob_ExecutionTime);
                objTimerJob.Start(_timerIntervalInSeconds * 1000, _autoRestartTimerForNextJob,null);
            }                     
            catch (Exception ex)
            {
                // A start failure raises JobFailedToStart instead of throwing to the caller.
                Util.Assert(ex);
                ActionResult result = new ActionResult();
                result.exception = ex;
                result.success = false;

                OnJobFailedToStart(this, result);

                return;
            }
        }
        public void StopJob()
        {
            try
            {
                // Throws when StartJob never ran, and that exception is swallowed. The stopped
                // timer job is kept, so JobStatus and TimerIntervalInSeconds still read from it.
                objTimerJob.Stop();
            }
            catch
            {
            }
        }

        private void OnTimerJob_ExecutionTime(object sender, ElapsedEventArgs e)
        {
            // Exceptions are swallowed so none escape the timer callback; ExecuteJob already turns
            // its own exceptions into error events.
            try
            {
                ExecuteJob();
            }
            catch 
            {
            }
        }
        #endregion

        #region On event
        protected void OnJobCompleted(object sender, ActionResult e)
        {
            // Each On helper stamps the instance id on the result before raising its event. Only
            // execution errors add to TotalErrorOccuredDuringExecution, which StartJob resets.
            e.ServiceInstanceID = ServiceInstanceId;

            if (JobCompleted != null)
            JobCompleted(this, e);
        }
        protected void OnJobExecutionError(object sender, ActionResult e)
        {
            TotalErrorOccuredDuringExecution += 1;
            e.ServiceInstanceID = ServiceInstanceId;

            if (JobExecutionError != null)
                JobExecutionError(this, e);
        }
        protected void OnJobFailedToStart(object sender, ActionResult e)
        {
            e.ServiceInstanceID = ServiceInstanceId;

            if (JobFailedToStart != null)
            JobFailedToStart(this, e);
        }
        #endregion
    }
}
