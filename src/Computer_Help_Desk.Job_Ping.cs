/*
 * Pings one configured host on a timer and reports each result through three events. StartJob
 * builds a CTimerJob whose elapsed callback runs ExecuteJob. ExecuteJob sends a synchronous ping,
 * moves the status to Working and back to Idle, and raises JobCompleted or JobExecutionError with
 * an ActionResult. PingAsync is a separate path: it takes the host and options as arguments and
 * reports through PingCompletedCallback. JobData flattens the job into a seven-item list and reads
 * it back, so its getter and setter must keep the same item order. JobStatus lives in the timer
 * object, so it reads Idle and ignores writes until StartJob has run.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Net.NetworkInformation;

namespace PrilaTix
{
    // Job Type: Ping
    internal class CJob_Ping : IJobImplementer
    {
        /// <summary>
        /// Object handed out for viewing the job's settings. Its attributes give each property a
        /// description and a category, and JobConfiguration_DataView fills it from the live fields.
        /// </summary>
        private class CJob_CofigDataView_Ping
        {
            [Description("Job Instance ID")]
            [Category("Settings")]
            [ReadOnly(false)]
            public int JobInstanceID { get; set; }

            [Description("The Host name or IP Address to Ping")]
            [ReadOnly(false)]
            [Category("Settings")]
            public string HostOrIP { get; set; }
        }

//*********************************************

        #region Events

        public event EventHandler_JobActionNotification JobExecutionError;
        public event EventHandler_JobActionNotification JobCompleted;
        public event EventHandler_JobActionNotification JobFailedToStart;

        #endregion

//*********************************************

        #region Private OR Protected Member Variables

        private string HostOrIPAddress;
        /// <summary>
        /// The timeout is kept in seconds and multiplied by 1000 only when a ping is sent.
        /// </summary>
        private int TimeOutInSeconds;
        private int TTL;
        private bool DoNotFragment = true;

        private CTimerJob objTimerJob;
        private CMonitoring_Job_ReportManager _reportManager;

        /// <summary>
        /// OnJobExecutionError counts this up, and StartJob resets it to zero.
        /// </summary>
        private int _totalErrorOccuredDuringExecution;

        private int _serviceInstanceId;

        /// <summary>
        /// Text log of runs. ExecuteJob appends a start line and a separator line, and the JobData
        /// setter replaces it with a fresh, empty builder.
        /// </summary>
        System.Text.StringBuilder _executionLog = new System.Text.StringBuilder();

        #endregion

//*********************************************

        #region Public Properties

        public CMonitoring_Job_ReportManager ReportManager
        {
            get { return _reportManager; }
            set { _reportManager = value; }
        }

        /// <summary>
        /// Each get builds a new snapshot holding only the instance ID and the host; timeout, TTL
        /// and fragmentation are not part of it.
        /// </summary>
        public object JobConfiguration_DataView
        {
            get
            {
                CJob_CofigDataView_Ping cfgPing = new CJob_CofigDataView_Ping();

                cfgPing.JobInstanceID = this.ServiceInstanceId;
                cfgPing.HostOrIP = HostOrIPAddress;

                return cfgPing;
            }
            set
            {

            }
        }

        public List<Object> JobData
        {
            get
            {
                // The order is fixed: type name, status, instance ID, host, timeout in seconds,
                // TTL, do-not-fragment. The setter reads the items back by these same indexes.
                return new List<Object>()
                {
                    this.ToString(),
                    JobStatus.ToString(),
                    _serviceInstanceId.ToString(),
                    HostOrIPAddress,
                    TimeOutInSeconds,
                    TTL,
                    DoNotFragment
                };
            }
            set
            {
                // Item 0 must equal this object's ToString result, so a list saved by another job
                // type is rejected before any field changes.
                if(value[0].ToString() != this.ToString())
                    throw new Exception(this.ToString() + "::Invalid Job data");

                _executionLog = new StringBuilder();

                // Any text other than "idle" (in any case) becomes InActive; for example,
                // "Working" is stored as InActive. The write only lands once a timer exists.
                if (value[1].ToString().ToLowerInvariant() == "idle") JobStatus = PrilaTix.JobStatus.Idle;
                else JobStatus = PrilaTix.JobStatus.InActive;

                // An empty string leaves the current value in place, so a blank ID, timeout or TTL
                // keeps what the constructor set.
                if (!string.IsNullOrEmpty(value[2].ToString()))
                    _serviceInstanceId = Convert.ToInt32(value[2]);

                HostOrIPAddress = Util.N2S(value[3]);

                if (!string.IsNullOrEmpty(value[4].ToString()))
                    TimeOutInSeconds = Convert.ToInt32(value[4]);

                if (!string.IsNullOrEmpty(value[5].ToString()))
                    TTL = Convert.ToInt32(value[5]);
                DoNotFragment = Convert.ToBoolean(value[6]);
            }
        }

        public StringBuilder ExecutionLog
        {
            get { return _executionLog; }
            set { _executionLog = value; }
        }

        public int TotalErrorOccuredDuringExecution
        {
            get { return _totalErrorOccuredDuringExecution; }
            set { _totalErrorOccuredDuringExecution = value; }
        }

        public JobStatus JobStatus
        {
            get
            {
                if (objTimerJob != null)
                    return objTimerJob.JobStatus;

                return PrilaTix.JobStatus.Idle;
            }
            set
            {
                if (objTimerJob != null)
                    objTimerJob.JobStatus = value;
            }
        }

        public int ServiceInstanceId
        {
            get { return _serviceInstanceId; }
            set { _serviceInstanceId = value; }
        }

        public int TimerIntervalInSeconds
        {
            get
            {
                if (objTimerJob == null)
                    return 0;

                return objTimerJob.TimerIntervalInSeconds;
            }
        }

        #endregion

//*********************************************

        #region Constructor, Destructor

        public CJob_Ping()
        {
            HostOrIPAddress = "";
            TimeOutInSeconds = 0;
            TTL = 0;
            DoNotFragment = true;

            _reportManager = new CMonitoring_Job_ReportManager(this);
        }

        /// <summary>
        /// The defaults give a 30-second timeout, a TTL of 128 and do-not-fragment on; for example,
        /// new CJob_Ping("host") pings with those values.
        /// </summary>
        public CJob_Ping(string _hostOrIPAddress, int _timeOutInSeconds = 30, int _TTL = 128 , bool _doNotFragment = true)
        {
            HostOrIPAddress = _hostOrIPAddress;
            TimeOutInSeconds = _timeOutInSeconds;
            TTL = _TTL;
            DoNotFragment = _doNotFragment;

            _reportManager = new CMonitoring_Job_ReportManager(this);
        }

        #endregion

//*********************************************

        #region Methods

        #region ASYNC call
        // Sends an asynchronous message to a host using the Ping class.
        public void PingAsync(string _hostOrIPAddress, out PingReply _pingReply, int _timeOut = 30, int _TTL = 128, bool _doNotFragment = true)
        {
            ActionResult ret = new ActionResult();
            // The out value stays null here, because the reply arrives later in
            // PingCompletedCallback.
            _pingReply = null;

            try
            {
                // An empty host raises JobFailedToStart and returns before any Ping is created. A
                // null host throws on Length instead, and the catch below raises the same event.
                if (_hostOrIPAddress.Length == 0)
                {
                    ret.success = false;
                    ret.exception = new ArgumentException("A valid host or IP Address needed to send ping");
                    this.OnJobFailedToStart(this, ret);

                    return;
                }

                // A new Ping is created on each call, and PingCompletedCallback disposes it once
                // its reply is in.
                Ping pingSender = new Ping();

                pingSender.PingCompleted += new PingCompletedEventHandler(PingCompletedCallback);

                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
                // Converts seconds to milliseconds: the default of 30 becomes 30000.
                Int32 timeOut = _timeOut * 1000;
                PingOptions options = new PingOptions(_TTL, _doNotFragment);

                // Returns at once. The outcome is reported from PingCompletedCallback, while
                // exceptions thrown before sending reach the catch.
                pingSender.SendAsync(_hostOrIPAddress, timeOut, buffer, options, null);
            }
            catch (Exception ex)
            {
                ret.success = false;
                ret.exception = ex;

                this.OnJobFailedToStart(this, ret);

                return;
            }
        }
        #endregion

//*********************************************

        private void ExecuteJob()
        {
            ActionResult ret = new ActionResult();
            PingReply reply = null;

            try
            {
                //set status to Work 
                JobStatus = PrilaTix.JobStatus.Working;
                //-------------------------------

                DateTime dtStart = DateTime.Now;
                ExecutionLog.AppendLine("Starting: " + dtStart.ToString());

                Ping pingSender = new Ping();

                // Create a buffer of 32 bytes of data to be transmitted. 
                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);

                // With the parameterless constructor this is 0 until JobData sets a timeout.
                int timeOut = TimeOutInSeconds * 1000;

                // Set options for transmission:
                // the configured TTL and fragmentation setting.
                PingOptions options = new PingOptions(TTL, DoNotFragment);

                // Times the Send call alone. The elapsed value is reported only on success, as
                // requestExecutionTimeMS.
                System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();

                reply = pingSender.Send(HostOrIPAddress, timeOut, buffer, options);

                stopWatch.Stop();
                pingSender.Dispose();

                // Only IPStatus.Success counts as success; statuses such as TimedOut still return
                // a reply and go to the error path. reply.Options is null when no reply came back,
                // and the TTL is then left empty.
                ret.success = (reply.Status == IPStatus.Success);
                // Example for a good reply: "Status: Success\tRoundtrip Time: 12\tTTL: 128".
                ret.resultData = "Status: " + reply.Status.ToString()
                          + "\tRoundtrip Time: " + reply.RoundtripTime.ToString()
                          + "\tTTL: " + reply.Options?.Ttl.ToString();

                if (!ret.success)
                {
                    ret.DetailedErrorforNotification.AppendLine("Status: " + reply.Status.ToString()
                          + "\tRoundtrip Time: " + reply.RoundtripTime.ToString()
                          + "\tTTL: " + reply.Options?.Ttl.ToString());
                    // Example: "Ping failed to host", then a new line, then "Status: TimedOut".
                    ret.ShortErrorforNotification = "Ping failed to " + this.HostOrIPAddress
                        + Environment.NewLine + "Status: " + reply.Status.ToString();
                }

                if (ret.success)
                {
                    ret.requestExecutionTimeMS = stopWatch.ElapsedMilliseconds;
                    this.OnJobCompleted(this, ret);
                }
                else
                {
                    this.OnJobExecutionError(this, ret);
                }
 
            }
            catch (Exception ex)
            {
                // Exceptions thrown by Send, such as a host name that cannot be resolved, land
                // here. The short message then carries no status.
                ret.success = false;
                ret.exception = ex;
                ret.ShortErrorforNotification = "Ping failed to " + this.HostOrIPAddress;

                this.OnJobExecutionError(this, ret);                

                // The finally block still runs after this return, so the status goes back to Idle
                // and the separator is logged on every path.
                return;
            }
            finally
            {
                //set status to Idle 
                JobStatus = PrilaTix.JobStatus.Idle;
                //-------------------------------
                ExecutionLog.AppendLine("\t**********************" + Environment.NewLine);
            }            
        }

        public void StartJob(int _timerIntervalInSeconds, bool _autoRestartTimerForNextJob)
        {
            try
            {
                // Restarting resets the error count; a new timer replaces any previous one, which is
                // stopped first.
                TotalErrorOccuredDuringExecution = 0;

                if (objTimerJob != null)
                    objTimerJob.Stop();
                objTimerJob = new CTimerJob();
                objTimerJob.ExecutionTime += new EventHandler<System.Timers.ElapsedEventArgs>(this.OnTimerJob_ExecutionTime);
                // The interval is converted to milliseconds, so 60 seconds becomes 60000. The
                // restart flag is passed to the timer unchanged.
                objTimerJob.Start(_timerIntervalInSeconds * 1000, _autoRestartTimerForNextJob, null);
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
                ActionResult ret = new ActionResult();

                ret.exception = ex;
                ret.success = false;
                OnJobFailedToStart(this, ret);

                return;
            }
        }

        public void StopJob()
        {
            try
            {
                // Before StartJob the timer is null. The empty catch swallows that error and any
                // other, so StopJob itself never throws.
                objTimerJob.Stop();
            }
            catch
            {
            }
        }

        #region TIMER object Call bcak

        /// <summary>
        /// Runs on each timer tick. ExecuteJob reports its own errors, and the empty catch stops
        /// anything else from leaving the timer callback.
        /// </summary>
        private void OnTimerJob_ExecutionTime(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                ExecuteJob();
            }
            catch
            {
            }
        }

        #endregion


        #region Event Triggers

        protected void OnJobCompleted(object sender, ActionResult e)
        {
            // Each trigger stamps the current instance ID on the result before raising the event,
            // so handlers can tell jobs apart. The sender argument is not used; this is passed
            // instead.
            e.ServiceInstanceID = ServiceInstanceId;

            if (JobCompleted != null)
                JobCompleted(this, e);
        }

        protected void OnJobExecutionError(object sender, ActionResult e)
        {
            // Counts every error report, whether it comes from ExecuteJob or from
            // PingCompletedCallback.
            TotalErrorOccuredDuringExecution++;
            e.ServiceInstanceID = ServiceInstanceId;

            if (this.JobExecutionError != null)
                JobExecutionError(this, e);
        }

        protected void OnJobFailedToStart(object sender, ActionResult e)
        {
            e.ServiceInstanceID = ServiceInstanceId;

            if (JobFailedToStart != null)
                JobFailedToStart(this, e);
        }

        #endregion

        #endregion

        #region ASYNC Callbacks

        private void PingCompletedCallback(object sender, PingCompletedEventArgs e)
        {
            try{

            // The Ping that sent the request is done with once its reply is here.
            ((Ping)sender).Dispose();

            ActionResult ret = new ActionResult();
            // Also set here, though OnJobCompleted and OnJobExecutionError set it again before
            // raising.
            ret.ServiceInstanceID = ServiceInstanceId;

            // If the operation was canceled, report an execution error.
            if (e.Cancelled)
            {
                ret.success = false;
                ret.exception = new Exception("Ping job canceled.");

                // A canceled ping counts as an execution error and adds to
                // TotalErrorOccuredDuringExecution.
                OnJobExecutionError(this, ret);

                return;
            }

            // If an error occurred, report the exception.
            if (e.Error != null)
            {
                ret.success = false;
                ret.exception = e.Error;

                OnJobExecutionError(this, ret);

                return;
            }

            // As in ExecuteJob, only IPStatus.Success counts as success; unlike ExecuteJob, the
            // whole PingReply is stored rather than a formatted string.
            ret.success = (e.Reply.Status == IPStatus.Success);
            ret.resultData = e.Reply;

            if (ret.success)
                OnJobCompleted(this, ret);
            else
                OnJobExecutionError(this, ret);
            }
            catch{}
        }

        private static void DisplayReply (PingReply reply)
        {

        }

        #endregion 
    }
}
