/*
 * Runs a timed website check: a timer job calls ExecuteJob on each tick, which requests the
 * configured URL through Util.MakeAdhocWebRequest and then tests the response against the
 * configured success and failure criteria in a fixed order. Each check that fails sets success to
 * false and usually adds a summary line. The outcome is raised as JobCompleted or
 * JobExecutionError, with the service instance id stamped on the result. Settings live in a
 * CJob_HTMLLookup_Configuration that is either passed to the constructor or rebuilt from the
 * positional list assigned to JobData, and the JobData getter produces the same list. Job status
 * is delegated to the timer job, so it reads Idle until StartJob has created one.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Text;

namespace PrilaTix
{
    /// <summary>
    /// This class is used to instantiate the Website Monitoring Service Job
    /// A Job could be an executable by itself. But in our infrastructure a Job is a worker who is 
    /// assigned with a purpose and instructions to manage the purpose. 
    /// </summary>
    class CJob_HTMLLookup : IJobImplementer
    {
        //---EVENTS
        #region -Events

        //Triggered when the job execution failed or the success criteria did not match
        public event EventHandler_JobActionNotification JobExecutionError;

        //Triggered when the job execution completed and all criteria matched
        public event EventHandler_JobActionNotification JobCompleted;

        //Triggered when the job engine could not run for some reason
        public event EventHandler_JobActionNotification JobFailedToStart;
        #endregion


        //---VARIABLE
        #region -Variables

        CMonitoring_Job_ReportManager _reportManager;
        CJob_HTMLLookup_Configuration _HTMLLookup_Configuration;
        /// <summary>
        /// Number of error notifications raised since the last StartJob; OnJobExecutionError adds
        /// one for each failed run.
        /// </summary>
        int _totalErrorOccuredDuringExecution;
        /// <summary>
        /// Created by StartJob; JobStatus and TimerIntervalInSeconds read through it and fall back
        /// to Idle and 0 while it is null.
        /// </summary>
        CTimerJob objTimerJob;
        /// <summary>
        /// Backs ServiceInstanceId and is copied onto every ActionResult before an event is raised.
        /// </summary>
        int _serviceInstanceId; 
        #endregion


        //---PROPERTIES
        #region -Properties

        public CMonitoring_Job_ReportManager ReportManager
        {
            get { return _reportManager; }
            set { _reportManager = value; }
        }

        /// <summary>
        /// Builds a fresh view object from the current configuration on every read; the setter
        /// ignores its value, so edits made to the view never reach the configuration.
        /// </summary>
        public object JobConfiguration_DataView
        {
            get
            {
                return new CJob_CofigDataView_HTMLLookup()
                {
                    JobInstanceID = ServiceInstanceId,
                    Expected_ResponseText = HTMLLookup_Configuration.SuccessCriteria_Verify_ResponseText,
                    MaxResponseTime = HTMLLookup_Configuration.SuccessCriteria_MaxResponseTime,
                    ScanForAbusingWords = HTMLLookup_Configuration.FailureCriteria_ScanForAbusingWords,
                    ScanForSpamWords = HTMLLookup_Configuration.FailureCriteria_ScanForSpamWords,
                    Unexpected_ResponseText = HTMLLookup_Configuration.FailureCriteria_Verify_ResponseText,
                    URL = HTMLLookup_Configuration.URL,
                    Verify_ResponseTime = HTMLLookup_Configuration.SuccessCriteria_Verify_MaxResponseTime,
                    Verify_StatusCode = HTMLLookup_Configuration.SuccessCriteria_Verify_StatusCode_Is_200
                };
            }
            set { }
        }

        public List<object> JobData
        {
            get
            {
                // Slot order is the contract with the setter below: 0 is the type name from
                // ToString, 1 the status, 2 the instance id, 3 to 8 the response-text, time,
                // status-code and URL settings, and 9 and 10 the word-scan flags, all as strings.
                return new List<object>
                {
                    ToString(),//0

                    JobStatus.ToString(),//1

                    _serviceInstanceId.ToString(),//2
                    //Website monitor success criteria==============
                    HTMLLookup_Configuration.FailureCriteria_Verify_ResponseText,//3 

                    HTMLLookup_Configuration.SuccessCriteria_MaxResponseTime.ToString(),//4 

                    HTMLLookup_Configuration.SuccessCriteria_Verify_MaxResponseTime.ToString(),//5 

                    HTMLLookup_Configuration.SuccessCriteria_Verify_ResponseText,//6 

                    HTMLLookup_Configuration.SuccessCriteria_Verify_StatusCode_Is_200.ToString(),//7

                    //Webname to monitor
                    HTMLLookup_Configuration.URL,//8

                    //Website monitor failure criteria: word scans
                    HTMLLookup_Configuration.FailureCriteria_ScanForAbusingWords.ToString(),//9

                    HTMLLookup_Configuration.FailureCriteria_ScanForSpamWords.ToString()//10
                };
            }
            set
            {
                // JobData's setter expects the same layout the getter produces (data saved without
                // the word scans ends at slot 8); slot 0
                // must equal this job's ToString() or the data is rejected, so lists built for
                // another job type cannot be loaded here.
                if (value[0].ToString() != this.ToString())
                {
                    throw new Exception(this.ToString() + "::Invalid Job data");
                }

                // A new configuration replaces the old one, so values absent from the list, such
                // as the word-scan flags in the short layout, take whatever a new configuration
                // starts with rather than keeping earlier settings; the execution log is cleared
                // as well.
                HTMLLookup_Configuration = new CJob_HTMLLookup_Configuration();
                _executionLog = new StringBuilder();

                // Only the text idle, in any letter case, maps to Idle and anything else maps to
                // Working; the assignment has no effect until a timer job exists, because the
                // JobStatus setter writes only to it.
                JobStatus = (value[1].ToString().ToLowerInvariant() == "idle" ? JobStatus.Idle : JobStatus.Working);
                // An empty id slot leaves the previous instance id in place, while non-numeric
                // text makes Convert.ToInt32 throw.
                if (!string.IsNullOrEmpty(value[2].ToString()))
                {
                    _serviceInstanceId = Convert.ToInt32(value[2]);
                }

                //Webpage monitor success criteria
                HTMLLookup_Configuration.FailureCriteria_Verify_ResponseText = (value[3].ToString());

                // Convert.ToInt32 and Convert.ToBoolean throw on text that is not a number or
                // true/false, so a malformed list stops partway and leaves the new configuration
                // partly filled.
                HTMLLookup_Configuration.SuccessCriteria_MaxResponseTime = Convert.ToInt32(value[4]);

                HTMLLookup_Configuration.SuccessCriteria_Verify_MaxResponseTime = Convert.ToBoolean(value[5]);

                HTMLLookup_Configuration.SuccessCriteria_Verify_ResponseText = (value[6].ToString());

                HTMLLookup_Configuration.SuccessCriteria_Verify_StatusCode_Is_200 = Convert.ToBoolean(value[7]);

                //Webname to monitor
                HTMLLookup_Configuration.URL = (value[8].ToString());

                // Both flags need slot 10, so a list of exactly ten entries is read as the short
                // layout and its slot 9 is ignored.
                if (value.Count > 10)
                {
                    HTMLLookup_Configuration.FailureCriteria_ScanForAbusingWords = Convert.ToBoolean(value[9]);
                    HTMLLookup_Configuration.FailureCriteria_ScanForSpamWords = Convert.ToBoolean(value[10]);
                }
            }
        }

        /// <summary>
        /// Collects a start line and a separator for every run, growing across runs; it is replaced
        /// only when JobData is assigned or a new builder is set through ExecutionLog.
        /// </summary>
        System.Text.StringBuilder _executionLog = new StringBuilder();
        public StringBuilder ExecutionLog
        {
            get { return _executionLog; }
            set { _executionLog = value; }
        }

        #endregion


        //---CONSTRUCTORS
        #region -Constructors
        public CJob_HTMLLookup()
        {
            //intiialize the report manager
            //----------------------------
            _reportManager = new CMonitoring_Job_ReportManager(this);
            //----------------------------
        }

        /// <summary>
        /// Rejects a null configuration up front, whereas the parameterless constructor leaves the
        /// configuration null until JobData or HTMLLookup_Configuration is assigned; ExecuteJob and
        /// the JobData getter both read it without a null check.
        /// </summary>
        public CJob_HTMLLookup(CJob_HTMLLookup_Configuration _Configuration)
        {
            if (_Configuration == null)
            {
                throw new Exception("HTML Lookup Configuration data not available. Cann't create the job instance");
            }

            HTMLLookup_Configuration = _Configuration;

            //intiialize the report manager
            //----------------------------
            _reportManager = new CMonitoring_Job_ReportManager(this);
            //----------------------------
        }
        #endregion

        public CJob_HTMLLookup_Configuration HTMLLookup_Configuration
        {
            get { return _HTMLLookup_Configuration; }
            set { _HTMLLookup_Configuration = value; }
        }

        public int TotalErrorOccuredDuringExecution
        {
            get { return _totalErrorOccuredDuringExecution; }
            set { _totalErrorOccuredDuringExecution = value; }
        }

        /// <summary>
        /// Holds no state of its own: reads and writes go to the timer job, so with no timer job
        /// reads return Idle and writes are dropped.
        /// </summary>
        public JobStatus JobStatus
        {
            get 
            {
                if (objTimerJob != null)
                {
                    return objTimerJob.JobStatus;
                }

                return JobStatus.Idle;
            }
            set
            {
                if (objTimerJob != null)
                {
                    objTimerJob.JobStatus = value;
                }
            }
        }

        /// <summary>
        /// Returns 0 before the first StartJob.
        /// </summary>
        public int TimerIntervalInSeconds
        { 
            get 
            {
                if (objTimerJob == null)
                {
                    return 0;
                }

                return objTimerJob.TimerIntervalInSeconds;
            } 
        }

        public int ServiceInstanceId
        {
            get { return _serviceInstanceId; }
            set { _serviceInstanceId = value; }
        }

        /// <summary>
        /// Runs one check and reports it. Any exception in the try, including one from a
        /// JobCompleted handler or the usage post, ends in the catch and raises JobExecutionError.
        /// The finally always sets the status back to Idle and closes the log entry.
        /// </summary>
        void ExecuteJob()
        {
            ActionResult actionResult = new ActionResult();

            try
            {
                //initiate job execution log
                //--------------
                JobStatus = JobStatus.Working;
                string time = System.DateTime.Now.ToString();
                ExecutionLog.AppendLine("Starting: " + time);
                //--------------

                actionResult.success = true;

                //Open the web page----------------------------------------------------
                string sPage = string.Empty;
                NameValueCollection pageResponseHeaders;
                String serverResponseMessage = string.Empty;
                long requestExecutionTimeMS = 0;
                // Fills the page body, headers, an error message and the elapsed milliseconds; a
                // non-empty message counts as a failed request and disables every later content
                // check, since each one tests for an empty message.
                HttpStatusCode serverResponseStatusCode = Util.MakeAdhocWebRequest(HTMLLookup_Configuration.URL,
                                                 out sPage,
                                                 out pageResponseHeaders,
                                                 out serverResponseMessage,
                                                 out requestExecutionTimeMS);


                //-----expected result
                List<string> lstResultSummaries = new List<string>();
                //----------------------------------------------------------------------


                //success - 1: Should have no error occure during web-page request----
                if (serverResponseMessage.Length > 0)
                {
                    // A request error fails the run without a summary line; its text travels in
                    // the exception instead.
                    actionResult.success = false;
                    actionResult.exception = new Exception(serverResponseMessage);
                    actionResult.ShortErrorforNotification =
                        @"Web page request failed: " + Environment.NewLine +
                        "[" + HTMLLookup_Configuration.URL + "]";
                }
                //--------------------------------------------------------------------



                //success - 2: Should return http status code 200--------------------
                else if (HTMLLookup_Configuration.SuccessCriteria_Verify_StatusCode_Is_200
                    && serverResponseStatusCode != HttpStatusCode.OK)
                {
                    // Reached only when the request reported no error, because this branch is the
                    // else of the request-error test.
                    actionResult.success = false;
                    lstResultSummaries.Add("Condition failed: Status code should be 200 OK");
                    // Each later failing check overwrites ShortErrorforNotification, so the short
                    // error names the last failed check while lstResultSummaries keeps one line
                    // per failure; for example, a 500 status plus found spam words gives two
                    // summaries and a spam-scan short error.
                    actionResult.ShortErrorforNotification =
                        @"Web page monitor failed - Success criteria (Status code 200) did not match with the results: " + Environment.NewLine +
                        "[" + HTMLLookup_Configuration.URL + "]";
                }
                //----------------------------------------------------------------



                
                //success - 3: matching the expected reponse text----------------
                if (serverResponseMessage.Length == 0 &&
                    HTMLLookup_Configuration.SuccessCriteria_Verify_ResponseText.Length > 0)
                {
                    // Expected words are separated by semicolons and empty pieces are dropped:
                    // "Welcome;;Login" yields Welcome and Login, while spaces next to a word stay
                    // part of that word.
                    string[] expectedComponents = HTMLLookup_Configuration.SuccessCriteria_Verify_ResponseText.Split(new char[] { ';' },
                                                                                                                     StringSplitOptions.RemoveEmptyEntries);
                    
                    string notFoundWords = string.Empty;
                    // notFoundWords comes back empty when every expected piece occurs in the page,
                    // and any non-empty result fails the check.
                    Util.FindMissingExpressioninText(sPage, expectedComponents, out notFoundWords);
                    if (notFoundWords.Length > 0)
                    {
                        actionResult.success = false;
                        lstResultSummaries.Add("Condition failed: Following words not found into response text: " + notFoundWords);
                        actionResult.DetailedErrorforNotification.AppendLine("Condition failed: Following words not found into response text: " + notFoundWords);
                        actionResult.ShortErrorforNotification =
                            @"Web page monitor failed - Success criteria (exepcted response) did not match with the results: " + Environment.NewLine +
                            "[" + HTMLLookup_Configuration.URL + "]";
                    }
                }
                //----------------------------------------------------------------



                //failure - 4: match the failure criteria------------------------
                if (serverResponseMessage.Length == 0 &&
                    HTMLLookup_Configuration.FailureCriteria_Verify_ResponseText.Length > 0)
                {
                    // Uses the same semicolon split as the expected words, but here any piece
                    // found in the page fails the run.
                    string[] unexpectedComponents = HTMLLookup_Configuration.FailureCriteria_Verify_ResponseText.Split(new char[] { ';' },
                                                                                                                       StringSplitOptions.RemoveEmptyEntries);
                    
                    string foundWords = string.Empty;
                    Util.FindMatchingExpressioninText(sPage, unexpectedComponents, out foundWords);
                    if (foundWords.Length > 0)
                    {
                        actionResult.success = false;
                        lstResultSummaries.Add("Condition failed: Following words should not exist into response text: " + foundWords);
                        actionResult.DetailedErrorforNotification.AppendLine("Condition failed: Following words should not exist into response text: " + foundWords);
                        actionResult.ShortErrorforNotification =
                            @"Web page monitor failed - Success criteria (unexepcted response) did not match with the results: " + Environment.NewLine +
                            "[" + HTMLLookup_Configuration.URL + "]";
                    }
                }
                //----------------------------------------------------------------


                //success - 5: max. allowed response time------------------------
                if (serverResponseMessage.Length == 0 &&
                    HTMLLookup_Configuration.SuccessCriteria_Verify_MaxResponseTime &&
                    HTMLLookup_Configuration.SuccessCriteria_MaxResponseTime > 0 &&
                    requestExecutionTimeMS > 0 &&
                    requestExecutionTimeMS > HTMLLookup_Configuration.SuccessCriteria_MaxResponseTime * 1000)
                {
                    // The limit is in seconds and the elapsed time in milliseconds: with
                    // MaxResponseTime 5 the limit is 5000, so 5200 ms fails and exactly 5000 ms
                    // passes; a limit of 0 or less, or an elapsed time of 0, skips the check.
                    actionResult.success = false;

                    lstResultSummaries.Add(@"Condition failed: Request execution time is higher than defined limit of " + HTMLLookup_Configuration.SuccessCriteria_MaxResponseTime + " seconds");
                    actionResult.DetailedErrorforNotification.AppendLine(@"Condition failed: Request execution time is higher than defined limit of " + HTMLLookup_Configuration.SuccessCriteria_MaxResponseTime + " seconds");
                    actionResult.ShortErrorforNotification =
                        @"Web page monitor failed - Success criteria (max. request execution time) did not match with the results: " + Environment.NewLine +
                        "[" + HTMLLookup_Configuration.URL + "]";
                }
                //----------------------------------------------------------------


                //failure - 6: Check for abusing words
                if (serverResponseMessage.Length == 0 &&
                    HTMLLookup_Configuration.FailureCriteria_ScanForAbusingWords)
                {
                    string foundWords = string.Empty;
                    // Scans with the word list held on the configuration type itself rather than
                    // with per-job settings.
                    Util.FindMatchingExpressioninText(sPage, CJob_HTMLLookup_Configuration.AbusingWords_Variations, out foundWords);
                    if (foundWords.Length > 0)
                    {
                        actionResult.success = false;
                        // Angle brackets are stripped from the found words before they go into
                        // both messages.
                        lstResultSummaries.Add("Condition failed: Abusing words found into response text: " + foundWords.Replace("<", "").Replace(">", ""));
                        actionResult.DetailedErrorforNotification.AppendLine("Condition failed: Abusing words found into response text: " + foundWords.Replace("<", "").Replace(">", ""));
                        actionResult.ShortErrorforNotification =
                            @"Web page monitor failed - Success criteria (abusing words scan) did not match with the results: " + Environment.NewLine +
                            "[" + HTMLLookup_Configuration.URL + "]";
                        
                    }
                }

                //failure - 7: Check for spam words
                if (serverResponseMessage.Length == 0 &&
                    HTMLLookup_Configuration.FailureCriteria_ScanForSpamWords)
                {
                    // Only entries whose Value is true take part in the scan, and their keys are
                    // the words searched for.
                    var filteredSpamWords = from p in DS.list_Spam_Words
                                           where p.Value
                                           select p;    


                    // ToDictionary throws on a repeated key, which would end in the catch and
                    // report the run as an execution failure.
                    string[] words = filteredSpamWords.ToDictionary(p => p.Key, p => p.Value).Keys.ToArray();
                    string foundWords = string.Empty;
                    Util.FindMatchingExpressioninText(sPage, words, out foundWords);
                    if (foundWords.Length > 0)
                    {
                        actionResult.success = false;
                        lstResultSummaries.Add("Condition failed: Spam words found into response text: " + foundWords);
                        actionResult.DetailedErrorforNotification.AppendLine("Condition failed: Spam words found into response text: " + foundWords);
                        actionResult.ShortErrorforNotification =
                            @"Web page monitor failed - Success criteria (spam words scan) did not match with the results: " + Environment.NewLine +
                            "[" + HTMLLookup_Configuration.URL + "]";
                        
                    }
                }

                // The summaries are attached even on success, when the list is empty.
                actionResult.resultData = lstResultSummaries;
                
                if (serverResponseMessage.Length == 0)
                {
                    // The elapsed time is reported only for requests that completed without an
                    // error message.
                    actionResult.requestExecutionTimeMS = requestExecutionTimeMS;
                }

                //notification
                if (actionResult.success)
                {
                    // Raised on this thread inside the try, so a handler that throws also turns
                    // this run into a JobExecutionError.
                    OnJobCompleted(this, actionResult);
                }
                else
                {
                    OnJobExecutionError(this, actionResult);
                }

                //post one time usage data
                if (!ReportManager.UsageDataPosted)
                {
                    // The flag is set before posting, so the usage event is attempted at most once
                    // per report manager even if the post throws; such a throw still reaches the
                    // catch below after the completion or error event has already been raised.
                    ReportManager.UsageDataPosted = true;
                    CLicense objLic = new CLicense();
                    objLic.PostUsageEventEx("Job_HTML_Lookup");
                }
            }
            catch (Exception ex)
            {
                // Handles an exception from anything above, replacing ShortErrorforNotification
                // with a generic execution message.
                actionResult.success = false;
                actionResult.exception = ex;
                actionResult.ShortErrorforNotification =
                    @"Execution failed: " + Environment.NewLine +
                    "[" + HTMLLookup_Configuration.URL + "]";
                OnJobExecutionError(this, actionResult);
            }
            finally
            {
                //Close the job with all data
                //-----------------------
                JobStatus = JobStatus.Idle;
                // The separator ends the log entry that began with the Starting line.
                ExecutionLog.AppendLine("\t**********************" + Environment.NewLine);
                //-----------------------
            }
        }

        /// <summary>
        /// Every call stops the previous timer job, creates a new one and resets the error count;
        /// the interval is given in seconds and converted to milliseconds for the timer.
        /// </summary>
        public void StartJob(int _timerIntervalInSeconds, bool _autoRestartTimerForNextJob = true)
        {
            try
            {
                TotalErrorOccuredDuringExecution = 0;
                if (objTimerJob != null)
                {
                    objTimerJob.Stop();
                }
                objTimerJob = new CTimerJob();
                objTimerJob.ExecutionTime += new EventHandler<System.Timers.ElapsedEventArgs>(OnTimerJob_ExecutionTime);
                // An interval of 60 reaches the timer as 60000, and the restart flag is passed on
                // unchanged.
                objTimerJob.Start(_timerIntervalInSeconds * 1000, _autoRestartTimerForNextJob);
            }
            catch (Exception ex)
            {
                // A start failure goes to Util.Assert and is then raised as JobFailedToStart
                // instead of being rethrown.
                Util.Assert(ex);

                ActionResult actionResult = new ActionResult();
                actionResult.exception = ex;
                actionResult.success = false;

                OnJobFailedToStart(this, actionResult);
            }
        }

        public void StopJob()
        {
            try
            {
                // Before any StartJob the timer job is null; the resulting exception is swallowed,
                // as is any exception thrown by Stop.
                objTimerJob.Stop();
            }
            catch
            {
                
            }
        }

        void OnTimerJob_ExecutionTime(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // ExecuteJob handles its own errors, but an exception from a JobExecutionError
                // handler raised inside its catch escapes it and is swallowed here instead of
                // propagating from the timer callback.
                ExecuteJob();
            }
            catch
            {
            }
        }


        #region -protected Events

        protected void OnJobCompleted(object sender, ActionResult e)
        {
            // Stamps the instance id on the result, so each receiver gets it together with the
            // outcome.
            e.ServiceInstanceID = ServiceInstanceId;
            
            if (JobCompleted != null)
            {
                JobCompleted(this, e);
            }
        }





        protected void OnJobExecutionError(object sender, ActionResult e)
        {
            // Rises once per failed run, including runs ended by an exception, and
            // TotalErrorOccuredDuringExecution reports this total until the next StartJob resets
            // it.
            TotalErrorOccuredDuringExecution += 1; //evaluate job Fail
            
            e.ServiceInstanceID = ServiceInstanceId;
            if (JobExecutionError != null)
            {
                JobExecutionError(this, e);
            }
        }





        protected void OnJobFailedToStart(object sender, ActionResult e)
        {
            // Start failures carry the instance id too, although the count of errors is left
            // unchanged here.
            e.ServiceInstanceID = ServiceInstanceId;
            
            if (JobFailedToStart != null)
            {
                JobFailedToStart(this, e);
            }
        }
        #endregion

        #region Nested type: CJob_CofigDataView_HTMLLookup

        /// <summary>
        /// Flat view of the configuration, where the Category and Description attributes group and
        /// label the properties in a property grid and ReadOnly marks which of them may be edited
        /// there.
        /// </summary>
        private class CJob_CofigDataView_HTMLLookup
        {
            [Description("Job Instance ID")]
            [Category("Settings")]
            [ReadOnly(false)]
            public int JobInstanceID { get; set; }


            [Category("Settings")]
            [Description("Webpage URL to monitor")]
            public string URL { get; set; }


            [Description("Verify response time?")]
            [Category("Success Criteria")]
            public bool Verify_ResponseTime { get; set; }


            /// <summary>
            /// Holds the limit in seconds, the same value that ExecuteJob multiplies by 1000 before
            /// comparing.
            /// </summary>
            [Category("Success Criteria")]
            [Description("Max. acceptable response time")]
            public int MaxResponseTime { get; set; }


            [Description("Verify Status Code?")]
            [Category("Success Criteria")]
            public bool Verify_StatusCode { get; set; }

            [Description("List of words expected in response text")]
            [Category("Success Criteria")]
            public string Expected_ResponseText { get; set; }


            [Category("Failure Criteria")]
            [Description("Check for abusing words?")]
            public bool ScanForAbusingWords { get; set; }


            /// <summary>
            /// ReadOnly(true) keeps the spam scan flag from being edited in the grid, unlike the
            /// abusing words flag.
            /// </summary>
            [Description("Check for spam words?")]
            [Category("Failure Criteria")]
            [ReadOnly(true)]
            public bool ScanForSpamWords { get; set; }


            /// <summary>
            /// Holds semicolon-separated words, the failure response text that ExecuteJob splits
            /// and searches for.
            /// </summary>
            [Description("List of words not expected in response text")]
            [Category("Failure Criteria")]
            public string Unexpected_ResponseText { get; set; }
        }

        #endregion
    }
}
