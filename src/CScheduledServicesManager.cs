/*
 * Runs a set of scheduled services on a repeating timer and keeps run totals and per-job logs. Add
 * assigns IDs, wires the job callbacks and starts the timer on the first add; Remove stops the
 * timer when the dictionary empties. Each tick first marks due Enabled services as
 * ScheduledAtNextInternal, then starts those jobs with a staggered delay and sets their next
 * status by frequency type. Job callbacks append to the job's ExecutionLog, update the manager's
 * and the job report's counters, and refresh the UI control when one is set. For XML, the
 * dictionary is flattened into a list on save and rebuilt from that list on load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Text;
using System.Xml.Serialization;

namespace PrilaTix
{
    public class CScheduledServicesManager
    {
        #region Declarations

        /// <summary>
        /// The timer job that drives the ticks. It is null while monitoring is stopped, and
        /// StartServiceMonitoring uses that null to decide whether to build a new one.
        /// </summary>
        private CTimerJob Job_MonitorAllServiceInstance;
        
        [XmlIgnore]
        public PrilaTix.UserControls.UC_MonitoringJobSummary MonitoringJob_UIControl;

        [XmlIgnore]
        public double ScheduledServicesManager_MonitoringThreadFrequency = (Util.DebuggerAttached()) ? 250 : 5 * 1000;

        [XmlIgnore]
        public Dictionary<int, CScheduledService> ScheduledServices = new Dictionary<int, CScheduledService>();

        /// <summary>
        /// Saved name of the UI control. It is filled from MonitoringJob_UIControl whenever the
        /// save list is built.
        /// </summary>
        public String MonitoringControlID = String.Empty;

        [XmlIgnore]
        public bool ServiceManagerJobStarted = false;
        [XmlIgnore]
        public bool ServiceManagerJobPaused = false;

        [XmlIgnore]
        public int TotalCount_JobCompleted = 0;
        [XmlIgnore]
        public int TotalCount_JobFailed = 0;
        [XmlIgnore]
        public Int64 TotalExecutionTimeMS = 0;


        #endregion
        
        #region Serialization

        /// <summary>
        /// Flat form of ScheduledServices used for XML, since the serializer ignores the dictionary
        /// itself.
        /// </summary>
        public List<CScheduledService> ScheduledServices_SerializationData;

        /// <summary>
        /// Slot i-1 holds the service with ID i, and missing IDs become null entries: keys {1, 3}
        /// give [service 1, null, service 3]. The list capacity is set to the highest key and the
        /// loop runs up to that capacity, so the list length equals that key.
        /// </summary>
        public List<CScheduledService> ScheduledServices_SerializationData_Get()
        {
            if (this.MonitoringJob_UIControl != null)
            {
                this.MonitoringControlID = this.MonitoringJob_UIControl.Name;
            }

            if (this.ScheduledServices == null || this.ScheduledServices.Keys.Count == 0)
            {
                return new List<CScheduledService>();
            }

            List<CScheduledService> _data = new List<CScheduledService>(this.ScheduledServices.Keys.Max());
            CScheduledService _service = null;
            for (int ctr = 1; ctr <= _data.Capacity; ctr++)
            {
                _service = null;
                this.ScheduledServices.TryGetValue(ctr, out _service);
                _data.Add(_service);
            }

            return _data;
        }
        /// <summary>
        /// Replaces the dictionary and skips null slots. For each service, the job class is chosen
        /// by a case-insensitive suffix match on the text of the first JobData entry, and the saved
        /// JobData is then handed to the new job.
        /// </summary>
        public void ScheduledServices_SerializationData_Set()
        {
            this.ScheduledServices = new Dictionary<int, CScheduledService>();
            foreach (var item in this.ScheduledServices_SerializationData)
            {
                if (item != null)
                {
                    if (item.JobData[0].ToString().ToLowerInvariant().EndsWith("cjob_externalprogram"))
                    {
                        item.Job = new CJob_ExternalProgram();
                    }
                    else if (item.JobData[0].ToString().ToLowerInvariant().EndsWith("cjob_ping"))
                    {
                        item.Job = new CJob_Ping();
                    }

                    ///Update new job with serialized data configured
                    item.Job.JobData = item.JobData;

                    // ServiceID is already set from the saved data, so Add keeps it; the completion
                    // and error handlers are attached all the same.
                    this.Add(item, _silentMode: true); //while reading data from config file, activate message would b redundant 
                }
            }
        }

        #endregion

        #region Manage Services

        /// <summary>
        /// Throws when Job is null. Returns false without adding when the licensed count is
        /// reached; otherwise stores the service and returns true. The limit message is suppressed
        /// in silent mode unless a debugger is attached.
        /// </summary>
        public bool Add(CScheduledService _scheduledService, bool _silentMode = false)
        {
            if (_scheduledService.Job == null)
            {
                throw new Exception("CScheduledService::Job must be initialized before scheduling service instance");
            }

            #region License Factor
            if (this.ScheduledServices.Count >= SSFeatures.Max_MonitorCount_PerMonitor)
            {
                if (!_silentMode || Util.DebuggerAttached())
                {
                    MessageBox.Show("This version of product supports maximum " + SSFeatures.Max_MonitorCount_PerMonitor.ToString() + " jobs per monitor. You may contact product support team to request for extended capacity trail version.", "SiteXposure");
                }
                return false;
            }
            #endregion

            // New jobs get one above the highest ID in use, so a removal leaves no ID to clash with.
            if (_scheduledService.ServiceID == 0)
            {
                // Keys {1, 2, 5} give 6, and an empty dictionary gives 1. The job's
                // ServiceInstanceId is set to match only in this branch.
                _scheduledService.ServiceID = (this.ScheduledServices.Count == 0) ? 1 : this.ScheduledServices.Keys.Max() + 1;
                _scheduledService.Job.ServiceInstanceId = _scheduledService.ServiceID;
            }

            // Handlers are attached to every job, also to those restored with their saved ID.
            _scheduledService.Job.JobCompleted += new EventHandler_JobActionNotification(JobCompleted);
            _scheduledService.Job.JobExecutionError += new EventHandler_JobActionNotification(JobExecutionError);
            _scheduledService.Job.JobFailedToStart += new EventHandler_JobActionNotification(JobFailedToStart);
            // Dictionary.Add throws if a service with this ID is already present.
            this.ScheduledServices.Add(_scheduledService.ServiceID, _scheduledService);

            // The first successful add starts the timer; later adds find the flag already set.
            if (!ServiceManagerJobStarted)
            {
                this.StartServiceMonitoring();
            }
            return true;
        }


        /// <summary>
        /// Appends one result block to the job's own log. Each of the three callbacks calls this
        /// before touching any counters.
        /// </summary>
        void UpdateExecutionLog_of_ServiceInstance(IJobImplementer _serviceInstance, ActionResult e)
        {
            #region Log execution result
            // When the builder's capacity comes within 5000 characters of its maximum, the log is
            // replaced by a new one that starts with a truncation note, and all earlier entries
            // are dropped.
            if (_serviceInstance.ExecutionLog.Capacity > (_serviceInstance.ExecutionLog.MaxCapacity - 5000))
            {
                _serviceInstance.ExecutionLog = new StringBuilder();
                _serviceInstance.ExecutionLog.AppendLine(System.DateTime.Now.ToString() + "  (Execution log truncated due to max. capacity reached)");
            }

            _serviceInstance.ExecutionLog.AppendLine("\tExecution Result: " + ((e.success) ? "Success" : "Failed"));
            
            // These are exact type checks. Only a String or a List<String> result is written, with
            // one line per item for a list; other result types are left out.
            if (e.resultData != null && e.resultData.GetType().Equals(typeof(String)))
            {
                _serviceInstance.ExecutionLog.AppendLine("\t" + e.resultData.ToString());
            }
            else if (e.resultData != null && e.resultData.GetType().Equals(typeof(List<String>)))
            {
                foreach (String str in ((List<String>)e.resultData))
                {
                    _serviceInstance.ExecutionLog.AppendLine("\t" + str);
                }
            }
            
            if (e.exception != null)
            {
                // When an inner exception exists, its message follows on the same line in
                // parentheses.
                _serviceInstance.ExecutionLog.AppendLine("\t\tError: " + e.exception.Message + ((e.exception.InnerException != null) ? "\t(" + e.exception.InnerException.Message + ")" : "" ));
            }
            #endregion
               
        }
        #region ExecutionCallback (OnStarted / OnExecutionError / OnSuccess)
        /// <summary>
        /// Counts toward the manager's failure total only. The whole body is wrapped, so an error
        /// in logging or in the UI goes to Util.Assert instead of reaching the job that raised the
        /// event.
        /// </summary>
        private void JobFailedToStart(IJobImplementer sender, ActionResult e)
        {
            try
            {
                if (Util.DebuggerAttached())
                {
                    MessageBox.Show("Job failed to start: " + e.ServiceInstanceID);
                }

                UpdateExecutionLog_of_ServiceInstance(sender, e);
                TotalCount_JobFailed++;

                if (this.MonitoringJob_UIControl != null)
                {
                    this.MonitoringJob_UIControl.RefreshUIState(sender);
                    this.MonitoringJob_UIControl.OnJobFailedToStart(sender, e);
                }
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }
        
        /// <summary>
        /// Counts the failure on both the manager and the job's report summary, then lets the UI
        /// control refresh and react.
        /// </summary>
        private void JobExecutionError(IJobImplementer sender, ActionResult e)
        {
            UpdateExecutionLog_of_ServiceInstance(sender, e);
            this.TotalCount_JobFailed++;
            sender.ReportManager.ReportData_BasicSummary.TotalCount_JobFailed++;

            if (this.MonitoringJob_UIControl != null)
            {
                this.MonitoringJob_UIControl.RefreshUIState(sender);
                this.MonitoringJob_UIControl.OnJobExecutionError(sender, e);
            }
        }

        private void JobCompleted(IJobImplementer sender, ActionResult e)
        {
            UpdateExecutionLog_of_ServiceInstance(sender, e);
            this.TotalCount_JobCompleted++;
            sender.ReportManager.ReportData_BasicSummary.TotalCount_JobCompleted++;
            // Times of zero or less are added to neither total, and no time line is logged. Above
            // 1000 ms, a seconds figure is appended to the line as well.
            if (e.requestExecutionTimeMS > 0)
            {
                TotalExecutionTimeMS += e.requestExecutionTimeMS;
                sender.ReportManager.ReportData_BasicSummary.TotalExecutionTimeMS += e.requestExecutionTimeMS;
                sender.ExecutionLog.AppendLine("\tExecution time: " + e.requestExecutionTimeMS + " ms " + ((e.requestExecutionTimeMS > 1000) ? "/ " + (e.requestExecutionTimeMS / 1000) + " seconds" : ""));
            }

            if (this.MonitoringJob_UIControl != null)
            {
                this.MonitoringJob_UIControl.RefreshUIState(sender);
            }
        }
        #endregion



        /// <summary>
        /// Returns false when the ID is absent. Removing the last service also stops the timer and
        /// all jobs, so the next Add starts monitoring again.
        /// </summary>
        public bool Remove(Int32 _scheduledServiceID)
        {
            if (this.ScheduledServices.ContainsKey(_scheduledServiceID))
            {
                this.ScheduledServices.Remove(_scheduledServiceID);
                if (this.ScheduledServices.Count == 0)
                {
                    this.StopServiceMonitoring();
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stops and drops the timer first so no new tick begins, then asks each remaining job to
        /// stop. An exception from any job ends the loop and is passed to Util.Assert; the started
        /// flag is cleared either way.
        /// </summary>
        public void StopServiceMonitoring()
        {
            if (this.Job_MonitorAllServiceInstance != null)
            {
                this.Job_MonitorAllServiceInstance.Stop();
                this.Job_MonitorAllServiceInstance = null;
            }

            try
            {
                foreach (var key in this.ScheduledServices.Keys)
                {
                    this.ScheduledServices[key].Job.StopJob();
                }
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }

            this.ServiceManagerJobStarted = false;
        }
        /// <summary>
        /// The flag is set even when a timer already exists, in which case nothing else happens.
        /// </summary>
        public void StartServiceMonitoring()
        {
            this.ServiceManagerJobStarted = true;

            if (this.Job_MonitorAllServiceInstance != null)
            {
                return;
            }
            #region Monitoring thread - Start
            this.Job_MonitorAllServiceInstance = new CTimerJob();
            this.Job_MonitorAllServiceInstance.ExecutionTime += new EventHandler<System.Timers.ElapsedEventArgs>(StartJobs_ReadyToRun);
            this.Job_MonitorAllServiceInstance.Start(ScheduledServicesManager_MonitoringThreadFrequency, true);
            #endregion
        }

       
        /// <summary>
        /// Timer callback. It skips the tick when paused or when the timer job's status is Working;
        /// this method sets that status for its own run and resets it to Idle in finally. Planning
        /// runs first, so services due now are already marked ScheduledAtNextInternal when the
        /// start loop below reads them.
        /// </summary>
        void StartJobs_ReadyToRun(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (this.ServiceManagerJobPaused || this.Job_MonitorAllServiceInstance.JobStatus == JobStatus.Working)
                {
                    return;
                }

                this.Job_MonitorAllServiceInstance.JobStatus = JobStatus.Working;
                
                this.SetNextScheduleForEachServiceInstance();
                

                CScheduledService _scheduledServiceInstance = null;
                int startDelay = 0;
                #region Kick-off jobs which are scheduled for current day-time the moment
                
                foreach (var key in this.ScheduledServices.Keys)
                {
                    _scheduledServiceInstance = this.ScheduledServices[key];

                    if (_scheduledServiceInstance.ServiceStatus == ScheduledServiceStatus.ScheduledAtNextInternal)
                    {
                        // A due service whose job is still busy is counted as skipped and stays
                        // ScheduledAtNextInternal, so a later tick tries it again.
                        if (_scheduledServiceInstance.Job.JobStatus != JobStatus.Idle)
                        {
                            _scheduledServiceInstance.Count_ExecutionSkipped++;
                            continue;
                        }
                        // The job is marked Scheduled before StartJob, so it is no longer Idle and
                        // neither planning nor a later tick picks it up again.
                        _scheduledServiceInstance.Job.JobStatus = JobStatus.Scheduled;
                        // startDelay grows by one for each job started in this tick, so the first
                        // job gets 1, the second 2 and so on. The same figure, in seconds, is
                        // added to LastExecutedAt.
                        _scheduledServiceInstance.Job.StartJob(++startDelay, false);

                        _scheduledServiceInstance.LastExecutedAt = System.DateTime.Now.AddSeconds(startDelay);
                        _scheduledServiceInstance.Count_TotalExecution++;

                        _scheduledServiceInstance.Job.ReportManager.ReportData_BasicSummary.TotalCount_JobStarted++;

                        #region OneTime schedule - finished
                        // After a start, one-time services are disabled. Daily ones are disabled
                        // once the recorded start is past RepeatUntil and re-enabled otherwise.
                        // Multi-per-day ones go back to Enabled so planning can schedule the next
                        // interval. Any other frequency type stays ScheduledAtNextInternal.
                        if (_scheduledServiceInstance.SchedulerConfiguration.SchedulerFrequencyType == CSchedulerConfiguration.SchedulerFrequencyTypes.OneTimeExeuction)
                        {
                            _scheduledServiceInstance.ServiceStatus = ScheduledServiceStatus.Disabled;
                        }
                        #endregion
                        #region Daily - repeat until specified time
                        else if (_scheduledServiceInstance.SchedulerConfiguration.SchedulerFrequencyType == CSchedulerConfiguration.SchedulerFrequencyTypes.Daily)
                        {
                            //disable service instance for the day once has passed 'DailyRepeatUntilTime'
                            if (_scheduledServiceInstance.LastExecutedAt > _scheduledServiceInstance.SchedulerConfiguration.RepeatUntil)
                            {
                                _scheduledServiceInstance.ServiceStatus = ScheduledServiceStatus.Disabled;
                            }
                            else
                            {
                                _scheduledServiceInstance.ServiceStatus = ScheduledServiceStatus.Enabled;
                            }
                        }
                        #endregion
                        #region MultipleExecutionPerDay - repeat after specific interval in minutes until specified time
                        else if (_scheduledServiceInstance.SchedulerConfiguration.SchedulerFrequencyType == CSchedulerConfiguration.SchedulerFrequencyTypes.MultipleExecutionPerDay)
                        {
                            _scheduledServiceInstance.ServiceStatus = ScheduledServiceStatus.Enabled;
                        }
                        #endregion
                    }
                }

                #endregion

            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
            finally
            {
                // Also runs after the early return and after any caught exception.
                this.Job_MonitorAllServiceInstance.JobStatus = JobStatus.Idle;
            }
        }
        /// <summary>
        /// Plans only services that are Enabled and whose job is Idle. A service found due gets
        /// ScheduledAtNextInternal; otherwise its status is left as it is. Exceptions are passed to
        /// Util.Assert.
        /// </summary>
        private void SetNextScheduleForEachServiceInstance()
        {
            #region Init next schedule values for service instances
            try
            {
                CScheduledService _scheduledServiceInstance = null;
                DateTime dateToday = CScheduledService.DateUndefined, timeToSchedule = CScheduledService.DateUndefined;

                foreach (var key in this.ScheduledServices.Keys)
                {
                    _scheduledServiceInstance = this.ScheduledServices[key];

                    if (_scheduledServiceInstance.ServiceStatus == ScheduledServiceStatus.Enabled
                        && _scheduledServiceInstance.Job.JobStatus == JobStatus.Idle
                        )
                    {

                        #region OneTime schedule
                        if (_scheduledServiceInstance.SchedulerConfiguration.SchedulerFrequencyType == CSchedulerConfiguration.SchedulerFrequencyTypes.OneTimeExeuction && _scheduledServiceInstance.Count_TotalExecution == 0)
                        {
                            timeToSchedule = _scheduledServiceInstance.SchedulerConfiguration.TimeToScheduleEvent;
                            // Takes the event's date with the current clock time, so the test
                            // compares times of day on that date. With the event at 14:00 today
                            // and now at 14:05, this gives today 14:05 and the service is due.
                            // Only one-time services that have never run reach this branch.
                            dateToday = new DateTime(timeToSchedule.Year, timeToSchedule.Month, timeToSchedule.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);

                            if (timeToSchedule <= dateToday && timeToSchedule.Date <= System.DateTime.Now.Date)
                            {
                                _scheduledServiceInstance.NextScheduledAt = dateToday;
                                _scheduledServiceInstance.ServiceStatus = ScheduledServiceStatus.ScheduledAtNextInternal;
                            }
                        }
                        #endregion
                        #region Daily schedule -> repeat until specific time for current day
                        else if (_scheduledServiceInstance.SchedulerConfiguration.SchedulerFrequencyType == CSchedulerConfiguration.SchedulerFrequencyTypes.Daily
                                 && _scheduledServiceInstance.SchedulerConfiguration.PlannedToExecuteToday()
                                 && _scheduledServiceInstance.LastExecutedAt.Date < System.DateTime.Now.Date //strictly not for current day, only decides day-level ... other times are validated with time-part
                                 && _scheduledServiceInstance.SchedulerConfiguration.RepeatUntil > System.DateTime.Now
                                 )
                        {
                            // Entered only when the configuration plans a run today, the last run
                            // was on an earlier day, and RepeatUntil is still ahead.
                            timeToSchedule = _scheduledServiceInstance.SchedulerConfiguration.TimeToScheduleEvent;
                            // An older event date is moved to today, keeping its time of day. An
                            // event at 08:30 on an earlier day, with now at 09:00, gives today
                            // 08:30; that is not later than now, so the service is due.
                            timeToSchedule = (timeToSchedule.Date < System.DateTime.Now.Date) ? System.DateTime.Now.Date + timeToSchedule.TimeOfDay : timeToSchedule;
                            _scheduledServiceInstance.NextScheduledAt = timeToSchedule;

                            if (timeToSchedule <= System.DateTime.Now) //fire job at this time instance?
                            {
                                _scheduledServiceInstance.ServiceStatus = ScheduledServiceStatus.ScheduledAtNextInternal;
                            }
                        }
                        #endregion
                        #region Multiple execution per day

                        else if (_scheduledServiceInstance.SchedulerConfiguration.SchedulerFrequencyType == CSchedulerConfiguration.SchedulerFrequencyTypes.MultipleExecutionPerDay)
                        {
                            if (_scheduledServiceInstance.Count_TotalExecution == 0 || _scheduledServiceInstance.LastExecutedAt == CScheduledService.DateUndefined)
                            {
                                // On a first run, the event's time of day on today's date is used,
                                // and the service is due once now is strictly later.
                                timeToSchedule = _scheduledServiceInstance.SchedulerConfiguration.TimeToScheduleEvent;
                                timeToSchedule = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, timeToSchedule.Hour, timeToSchedule.Minute, timeToSchedule.Second);
                                _scheduledServiceInstance.NextScheduledAt = timeToSchedule;
                                if (System.DateTime.Now > timeToSchedule) //fire job at this time instance?
                                {
                                    _scheduledServiceInstance.ServiceStatus = ScheduledServiceStatus.ScheduledAtNextInternal;
                                }
                            }
                            else
                            {
                                //planning next execution only minutes beyond last execution
                                if (Util.DebuggerAttached())
                                {
                                    // Under a debugger the interval is read as seconds instead of
                                    // minutes.
                                    timeToSchedule = _scheduledServiceInstance.LastExecutedAt.AddSeconds(_scheduledServiceInstance.SchedulerConfiguration.RepeatJobIntervalInMinutes);
                                }
                                else
                                {
                                    // A last start at 10:00 with a 15-minute interval gives 10:15,
                                    // so the service becomes due on the first tick after that.
                                    // LastExecutedAt already includes the start delay in seconds.
                                    timeToSchedule = _scheduledServiceInstance.LastExecutedAt.AddMinutes(_scheduledServiceInstance.SchedulerConfiguration.RepeatJobIntervalInMinutes);
                                }

                                _scheduledServiceInstance.NextScheduledAt = timeToSchedule;
                                if (System.DateTime.Now > timeToSchedule) //fire job at this time instance?
                                {
                                    _scheduledServiceInstance.ServiceStatus = ScheduledServiceStatus.ScheduledAtNextInternal;
                                }
                            }
                        }
                        #endregion

                    }
                }

            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
            #endregion
        }
        

        /// <summary>
        /// Asks the user to confirm pausing or resuming all services and flips the pause flag on
        /// Yes. Returns false when this instance has no services or the user declines, and true
        /// otherwise, including when an exception is swallowed. The count shown and the flag both
        /// belong to the manager held by Program.AppDataStore.
        /// </summary>
        public bool EnableDisable_MonitoringServices()
        {            
            try
            {
                if (this.ScheduledServices.Count == 0) //No service is configured
                {
                    return false;
                }

                string objectCount = Program.AppDataStore.ScheduledServicesManager.ScheduledServices.Count.ToString();
                string message = String.Empty;

                if (Program.AppDataStore.ScheduledServicesManager.ServiceManagerJobPaused)
                {
                    message = "All scheduled tasks (#" + objectCount + ") would be resumed, please confirm to continue?";
                }
                else
                {
                    message = "All scheduled tasks (#" + objectCount + ") would be paused, please confirm to continue?" + Environment.NewLine + "Note: Any scheduled task that is already triggered but not completed may not necessarily be terminated.";
                }

                if (MessageBox.Show( message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Program.AppDataStore.ScheduledServicesManager.ServiceManagerJobPaused = ! Program.AppDataStore.ScheduledServicesManager.ServiceManagerJobPaused;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
            }

            return true;
        }

        #endregion
    }
}
