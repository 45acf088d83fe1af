/*
 * Runs a configured shell command or program on a timer and judges each run by the text it writes
 * to standard output. StartJob builds a CTimerJob whose ExecutionTime event calls ExecuteJob. Each
 * run marks the job Working, starts the process and captures output only when a success or failure
 * text is configured. It then raises JobCompleted or JobExecutionError with an ActionResult
 * stamped with the instance ID. StartJob resets the error counter and every error event raises it,
 * while JobData and JobConfiguration_DataView expose the settings as a positional list and as an
 * editable view object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
namespace PrilaTix
{
    public class CJob_ExternalProgram : IJobImplementer
    {
        public event EventHandler_JobActionNotification JobExecutionError;
        public event EventHandler_JobActionNotification JobCompleted;
        public event EventHandler_JobActionNotification JobFailedToStart;

        private CMonitoring_Job_ReportManager _reportManager;
        public CMonitoring_Job_ReportManager ReportManager { get { return _reportManager; } set { _reportManager = value; } }
        /// <summary>
        /// The first constructor replaces this with the configuration passed in; the parameterless
        /// constructor keeps this empty instance, whose fields the JobData setter can then fill.
        /// </summary>
        CJob_ExternalProgram_Configuration ExternalProgram_Configuration = new CJob_ExternalProgram_Configuration();
        private StringBuilder _executionLog = new StringBuilder();
        /// <summary>
        /// StartJob clears this and OnJobExecutionError raises it, so it counts failed runs since
        /// the last start.
        /// </summary>
        private int _totalErrorOccuredDuringExecution = 0;
        /// <summary>
        /// This stays null until StartJob runs, and while it is null JobStatus reads Idle and
        /// TimerIntervalInSeconds reads 0.
        /// </summary>
        private CTimerJob objTimerJob;
        private int _serviceInstanceId = 0;

        public CJob_ExternalProgram(CJob_ExternalProgram_Configuration _externalProgram_Configuration)
        {
            ExternalProgram_Configuration = _externalProgram_Configuration;
            _reportManager = new CMonitoring_Job_ReportManager(this);
        }
        public CJob_ExternalProgram()
        {
            _reportManager = new CMonitoring_Job_ReportManager(this);
        }
        public object JobConfiguration_DataView
        {
            get
            {
                // A new view object is filled from the current settings on each read, and the
                // setter ignores its value, so edits made to the returned object do not reach the
                // configuration.
                CJob_CofigDataView_ExternalProgram objDataView = new CJob_CofigDataView_ExternalProgram()
                {
                    JobInstanceID = ServiceInstanceId,
                    Command = ExternalProgram_Configuration.ShellCommandOrProgramFilePath,
                    Expected_ResponseText = ExternalProgram_Configuration.SuccessCriteria_FilterResponseText,
                    Supress_Output_Window = ExternalProgram_Configuration.Supress_Output_Window,
                    Unexpected_ResponseText = ExternalProgram_Configuration.FailureCriteria_FilterResponseText
                };

                return objDataView;
            }
            set
            {
            }
        }
        public List<object> JobData
        {
            get
            {
                // job data
                List<object> objJobData = new List<object>();
                objJobData.Add(ToString());
                objJobData.Add("");
                objJobData.Add(_serviceInstanceId.ToString());
                objJobData.Add("0");
                objJobData.Add(ExternalProgram_Configuration.FailureCriteria_FilterResponseText);
                objJobData.Add(ExternalProgram_Configuration.ShellCommandOrProgramFilePath);
                objJobData.Add(ExternalProgram_Configuration.SuccessCriteria_FilterResponseText);
                objJobData.Add(ExternalProgram_Configuration.Supress_Output_Window);
                objJobData.Add(JobStatus.ToString());

                return objJobData;
            }
            set
            {
                // Slot 0 must equal ToString() of this instance, so a list taken from another job
                // type is refused before any field changes.
                if (value[0].ToString() != ToString()) throw new System.Exception(ToString() + "::Invalid Job data");

                // assign job data
                _executionLog = new StringBuilder(value[1].ToString());
                // An empty string in slot 2 or 3 leaves the current ID or error count unchanged
                // instead of failing in Convert.ToInt32.
                if (!string.IsNullOrEmpty(value[2].ToString())) _serviceInstanceId = System.Convert.ToInt32(value[2]);
                if (!string.IsNullOrEmpty(value[3].ToString())) _totalErrorOccuredDuringExecution = System.Convert.ToInt32(value[3]);
                ExternalProgram_Configuration.FailureCriteria_FilterResponseText = value[4].ToString();
                ExternalProgram_Configuration.ShellCommandOrProgramFilePath = value[5].ToString();
                ExternalProgram_Configuration.SuccessCriteria_FilterResponseText = value[6].ToString();
                ExternalProgram_Configuration.Supress_Output_Window = System.Convert.ToBoolean(value[7]);
                // Any status text other than "idle", in any casing, becomes Working. The
                // assignment only takes effect once a timer exists, because the JobStatus setter
                // needs objTimerJob.
                JobStatus = (value[8].ToString().ToLowerInvariant() == "idle" ? JobStatus.Idle : JobStatus.Working);
            }
        }
        public StringBuilder ExecutionLog { get { return _executionLog; } set { _executionLog = value; } }
        public Int32 TotalErrorOccuredDuringExecution { get { return _totalErrorOccuredDuringExecution; } set { _totalErrorOccuredDuringExecution = value; } }
        public JobStatus JobStatus
        {
            get { return (objTimerJob == null) ? JobStatus.Idle : objTimerJob.JobStatus; }
            set { if (objTimerJob != null) objTimerJob.JobStatus = value; }
        }
        public Int32 TimerIntervalInSeconds { get { return objTimerJob != null ? objTimerJob.TimerIntervalInSeconds : 0; } }

        public Int32 ServiceInstanceId { get { return _serviceInstanceId; } set { _serviceInstanceId = value; } }

        private void ExecuteJob()
        {
            ActionResult objResult = new ActionResult();
            try
            {
                // Working is set here and Idle only in finally, so completion and error handlers
                // run while the status still reads Working.
                JobStatus = JobStatus.Working;
                String executionStarted = System.DateTime.Now.ToString();
                ExecutionLog.AppendLine("Starting: " + executionStarted);

                objResult.success = true;
                List<String> listDetailedErrors = new List<string>();

                ProcessStartInfo startInfo = null;
                // An existing file path is started directly. Any other text is handed to cmd with
                // /c, which runs it as one command line and exits, e.g. "ping localhost" becomes
                // cmd /c ping localhost.
                if (System.IO.File.Exists(ExternalProgram_Configuration.ShellCommandOrProgramFilePath))
                    startInfo = new ProcessStartInfo(ExternalProgram_Configuration.ShellCommandOrProgramFilePath);
                else
                    startInfo = new ProcessStartInfo("cmd", "/c " + ExternalProgram_Configuration.ShellCommandOrProgramFilePath);
                
                // Output is captured only when at least one criterion has non-blank text; with no
                // criteria the run just waits for exit and resultData stays unset.
                startInfo.RedirectStandardOutput = (ExternalProgram_Configuration.FailureCriteria_FilterResponseText.Trim().Length > 0 || ExternalProgram_Configuration.SuccessCriteria_FilterResponseText.Trim().Length > 0);
                // Redirecting output requires UseShellExecute to be false, and CreateNoWindow only
                // has an effect when it is false.
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = ExternalProgram_Configuration.Supress_Output_Window;

                Process clientProcess = new Process();
                clientProcess.StartInfo = startInfo;

                System.Diagnostics.Stopwatch sw = new Stopwatch();
                sw.Start();
                clientProcess.Start();
                // ReadToEnd returns when the process closes its standard output, so the stopwatch
                // measures the time until output ends.
                if (startInfo.RedirectStandardOutput)
                    objResult.resultData = clientProcess.StandardOutput.ReadToEnd();
                else
                    clientProcess.WaitForExit();
                sw.Stop();
                clientProcess.Dispose();

                objResult.requestExecutionTimeMS = sw.ElapsedMilliseconds;

                // Success text is a semicolon list: e.g. "OK;Done;" splits into OK and Done,
                // dropping the trailing empty entry, and any missing word is reported in
                // listMissingExpectedTexts.
                if (ExternalProgram_Configuration.SuccessCriteria_FilterResponseText.Length > 0)
                {
                    // consider expected response text
                    String[] expectedTextSplit = ExternalProgram_Configuration.SuccessCriteria_FilterResponseText.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    String listMissingExpectedTexts = string.Empty;

                    Util.FindMissingExpressioninText(Util.N2S(objResult.resultData), expectedTextSplit, out listMissingExpectedTexts, ";", false);
                    if (listMissingExpectedTexts.Length > 0)
                    {
                        // record error in log.
                        objResult.success = false;
                        objResult.DetailedErrorforNotification.AppendLine("Condition failed: Following words not found into response text: " + listMissingExpectedTexts);
                        listDetailedErrors.Add("Condition failed: Following words not found into response text: " + listMissingExpectedTexts);
                        objResult.ShortErrorforNotification = "Execution completed but success criteria did not match" + System.Environment.NewLine + "[" + ExternalProgram_Configuration.ShellCommandOrProgramFilePath + "]";
                    }
                }

                // The failure check runs even when the success check already failed, so both
                // detailed lines can be appended; the short message is the same text either way.
                if (ExternalProgram_Configuration.FailureCriteria_FilterResponseText.Length > 0)
                {
                    // consider un-expected response text
                    String[] unexpectedTextSplit = ExternalProgram_Configuration.FailureCriteria_FilterResponseText.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    String listExistingUnexpectedTexts = string.Empty;

                    Util.FindMatchingExpressioninText(Util.N2S(objResult.resultData), unexpectedTextSplit, out listExistingUnexpectedTexts, ";", false);
                    if (listExistingUnexpectedTexts.Length > 0)
                    {
                        // record error in log.
                        objResult.success = false;
                        objResult.DetailedErrorforNotification.AppendLine("Condition failed: Following words should not exist into response text: " + listExistingUnexpectedTexts);
                        listDetailedErrors.Add("Condition failed: Following words should not exist into response text: " + listExistingUnexpectedTexts);
                        objResult.ShortErrorforNotification = "Execution completed but success criteria did not match" + System.Environment.NewLine + "[" + ExternalProgram_Configuration.ShellCommandOrProgramFilePath + "]";
                    }
                }

                // With no criteria configured, success stays true, and every run that starts and
                // finishes without an exception counts as completed.
                if (objResult.success == true)
                {
                    OnJobCompleted(this, objResult);
                }
                else
                {
                    // fire job error event
                    OnJobExecutionError(this, objResult);
                }
            }
            catch (System.Exception ex)
            {
                // Reached when, for example, the process cannot be started; the result carries the
                // exception and goes through the same error path, which raises the error count.
                objResult.success = false;
                objResult.exception = ex;
                objResult.ShortErrorforNotification = "Execution failed: " + System.Environment.NewLine + "[" + ExternalProgram_Configuration.ShellCommandOrProgramFilePath + "]";
                OnJobExecutionError(this, objResult);
            }
            finally
            {
                // This runs on every path, including after an exception, so the status returns to
                // Idle and the run's log entry is closed with a separator line.
                JobStatus = JobStatus.Idle;
                ExecutionLog.AppendLine("\t**********************" + System.Environment.NewLine);
            }
        }

        /// <summary>
        /// The interval is in seconds and is multiplied by 1000 before being passed to the timer;
        /// values above about 2,147,483 seconds overflow Int32. Each call stops the timer of an
        /// earlier call and creates a new one.
        /// </summary>
        public void StartJob(Int32 _timerIntervalInSeconds, Boolean _autoRestartTimerForNextJob = true)
        {
            try
            {
                // Restarting clears the failure count, so it reflects only the runs made under the
                // new timer.
                this.TotalErrorOccuredDuringExecution = 0;
                if (objTimerJob != null) this.objTimerJob.Stop();
                objTimerJob = new CTimerJob();
                // The handler is attached to the new timer only; a stopped earlier timer keeps its
                // own subscription.
                objTimerJob.ExecutionTime += new System.EventHandler<System.Timers.ElapsedEventArgs>(this.OnTimerJob_ExecutionTime);
                // Seconds become milliseconds, e.g. 30 gives 30000, and the restart flag is passed
                // on to the timer unchanged.
                objTimerJob.Start(_timerIntervalInSeconds * 1000, _autoRestartTimerForNextJob);
            }
            catch (System.Exception ex)
            {
                Util.Assert(ex);
                ActionResult clsResult = new ActionResult();
                clsResult.exception = ex;
                clsResult.success = false;
                OnJobFailedToStart(this, clsResult);
            }
        }

        public void StopJob()
        {
            try
            {
                // Before StartJob has run, objTimerJob is null and the resulting exception is
                // swallowed here, so stopping an unstarted job does nothing.
                this.objTimerJob.Stop();
            }
            catch
            {
            }
        }

        private void OnTimerJob_ExecutionTime(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Exceptions that escape ExecuteJob stop here and are not reported, such as one
                // thrown by an error-event handler called from its catch block.
                this.ExecuteJob();
            }
            catch
            {
            }
        }

        protected void OnJobCompleted(object sender, ActionResult e)
        {
            // Each raise stamps the job's instance ID onto the result, so listeners can tell which
            // job instance produced it.
            e.ServiceInstanceID = ServiceInstanceId;
            if (this.JobCompleted != null)
            {
                JobCompleted(this, e);
            }
        }
        protected void OnJobExecutionError(object sender, ActionResult e)
        {
            TotalErrorOccuredDuringExecution++;
            // The counter is raised before listeners run, so a handler reading
            // TotalErrorOccuredDuringExecution already sees this failure.
            e.ServiceInstanceID = ServiceInstanceId;
            if (this.JobExecutionError != null)
            {
                JobExecutionError(this, e);
            }
        }
        protected void OnJobFailedToStart(object sender, ActionResult e)
        {
            e.ServiceInstanceID = ServiceInstanceId;
            if (this.JobFailedToStart != null)
            {
                JobFailedToStart(this, e);
            }
        }

        /// <summary>
        /// Flat view of the settings; the Category and Description attributes group and label each
        /// property for designer-style editors such as a property grid.
        /// </summary>
        private class CJob_CofigDataView_ExternalProgram
        {
            [Category("Settings")]
            [Description("Job Instance ID")]
            [ReadOnly(false)]
            public Int32 JobInstanceID { get; set; }

            [Category("Settings")]
            [Description("Shell command or program file path")]
            [ReadOnly(false)]
            public String Command { get; set; }

            [Category("Settings")]
            [Description("Supress display of output window")]
            [ReadOnly(false)]
            public Boolean Supress_Output_Window { get; set; }

            [Category("Success Criteria")]
            [Description("The text expected in program output")]
            [ReadOnly(false)]
            public String Expected_ResponseText { get; set; }

            [Category("Failure Criteria")]
            [Description("The text not expected in program output")]
            [ReadOnly(false)]
            public String Unexpected_ResponseText { get; set; }
        }
    }
}
