/*
 * Runs each kind of monitoring job through a CScheduledServicesManager held by a monitor tile,
 * then checks what the job's report manager recorded. Monitor creates the tile and hooks its
 * JobExecutionError event so that failures become alert lines, and Schedule adds an enabled
 * service that is due at once. The tests then poll Reported until each service shows either a
 * completed run or an alert, and after that they check the counts and texts. The same helpers
 * cover one-time and repeating schedules, a paused manager, services restored from saved data,
 * jobs restarted and stopped directly, and the summary and alert reports rendered into ListViews.
 * Dispose stops every tile's scheduler and deletes the temporary scripts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrilaTix.UserControls;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// Site Monitor jobs run by a CScheduledServicesManager hosted in a monitor tile, as the
    /// dashboard schedules them; alerts are logged the way the dashboard logs them.
    /// </summary>
    public class SiteMonitorJobTests : IDisposable
    {
        /// <summary>
        /// Every tile made by Monitor is kept here, so that Dispose can stop its scheduler after
        /// the test.
        /// </summary>
        readonly List<UC_MonitoringJobSummary> _monitors = new List<UC_MonitoringJobSummary>();
        /// <summary>
        /// Script files written by Script, which Dispose deletes.
        /// </summary>
        readonly List<string> _files = new List<string>();

        public void Dispose()
        {
            // The schedulers are stopped before the scripts are deleted, so that no scheduled run
            // starts against a file that has already been removed.
            foreach (var monitor in _monitors) monitor.ScheduledServicesManager.StopServiceMonitoring();
            foreach (var file in _files) File.Delete(file);
        }

        /// <summary>
        /// Each call gives a fresh manager, so the services of different tests or tiles never share
        /// a scheduler.
        /// </summary>
        UC_MonitoringJobSummary Monitor(string title)
        {
            var monitor = new UC_MonitoringJobSummary { Title = title, ScheduledServicesManager = new CScheduledServicesManager() };
            monitor.JobExecutionError += (job, e) =>
            {
                CScheduledService srv;
                // The service is found by the job's ServiceInstanceId, which supplies the short
                // description for the alert line. An error from a job whose id is not a key in
                // this tile's manager adds no alert, and Reported then never sees it.
                if (!monitor.ScheduledServicesManager.ScheduledServices.TryGetValue(job.ServiceInstanceId, out srv)) return;
                // The alert list is locked while the line is added, so that error events raised at
                // the same time by several jobs do not add to the list together.
                lock (job.ReportManager.ReportData_AlertLog)
                {
                    job.ReportManager.ReportData_AlertLog.LineItems.Add(new CMonitoring_Job_ReportManager_ReportData_AlertHistoryLineItem
                    {
                        JobCategory = monitor.Title,
                        ServiceDescriptionShort = srv.ServiceDescriptionShort,
                        AlertDescriptionShort = e.ShortErrorforNotification,
                        AlertDescriptionFull = e.DetailedErrorforNotification.ToString(),
                        EventExecutionTime = e.requestExecutionTimeMS,
                        EventLogTime = DateTime.Now
                    });
                }
            };
            // The tile is registered before it is returned, so Dispose stops it even when the test
            // fails later.
            _monitors.Add(monitor);
            return monitor;
        }

        /// <summary>
        /// Only the start time is set and the frequency keeps its default. The scheduling test
        /// relies on that default being a single run: the service is Disabled after it has run.
        /// </summary>
        static CSchedulerConfiguration RunOnceNow()
        {
            // Midnight today: due at the first tick whatever the hour.
            return new CSchedulerConfiguration { TimeToScheduleEvent = DateTime.Today };
        }

        /// <summary>
        /// The full description is "title: name", for example "Custom Program Monitor: once all
        /// good". The short description is just the name, and it is what the alert handler and the
        /// reports show.
        /// </summary>
        static CScheduledService Schedule(UC_MonitoringJobSummary monitor, IJobImplementer job, string name, CSchedulerConfiguration schedule = null)
        {
            var srv = new CScheduledService
            {
                ServiceDescription = monitor.Title + ": " + name,
                ServiceDescriptionShort = name,
                SchedulerConfiguration = schedule ?? RunOnceNow(),
                ServiceStatus = ScheduledServiceStatus.Enabled,
                Job = job
            };
            // Add must accept the service here. A refusal then fails at this point, instead of
            // showing up later as a timeout in WaitFor.
            Assert.True(monitor.ScheduledServicesManager.Add(srv, false));
            return srv;
        }

        static CMonitoring_Job_ReportManager_ReportData_BasicSummary Summary(CScheduledService srv)
        {
            return srv.Job.ReportManager.ReportData_BasicSummary;
        }

        static List<CMonitoring_Job_ReportManager_ReportData_AlertHistoryLineItem> Alerts(CScheduledService srv)
        {
            return srv.Job.ReportManager.ReportData_AlertLog.LineItems;
        }

        /// <summary>
        /// A service counts as reported once it has a completed run or any alert line. A failed
        /// check has 0 completed runs and 1 alert, so 0 + 1 &gt; 0 gives true, while a service that
        /// has not run yet gives 0 + 0 and false.
        /// </summary>
        static bool Reported(CScheduledService srv)
        {
            return Summary(srv).TotalCount_JobCompleted + Alerts(srv).Count > 0;
        }

        /// <summary>
        /// Writes a /bin/sh script that echoes the text and makes it executable with chmod.
        /// WaitForExit ensures the file is executable before any job can start it. Because the text
        /// sits inside single quotes, it must not contain a quote itself.
        /// </summary>
        string Script(string output)
        {
            string path = Path.Combine(Path.GetTempPath(), "d-monitor-" + Guid.NewGuid().ToString("N") + ".sh");
            File.WriteAllText(path, "#!/bin/sh\necho '" + output + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + path).WaitForExit();
            _files.Add(path);
            return path;
        }

        CScheduledService ScheduleScript(UC_MonitoringJobSummary monitor, string output, CSchedulerConfiguration schedule = null)
        {
            // Output counts as success if it contains "all good" and as failure if it contains
            // "broken". The output "all good but disk broken" holds both, and the custom program
            // test shows that the failure text decides the result.
            var config = new CJob_ExternalProgram_Configuration { ShellCommandOrProgramFilePath = Script(output), SuccessCriteria_FilterResponseText = "all good", FailureCriteria_FilterResponseText = "broken" };
            return Schedule(monitor, new CJob_ExternalProgram(config), output, schedule);
        }

        /// <summary>
        /// Calls a non-public instance handler, such as OnClick, by reflection. This raises the
        /// control's event as a click would, without the control needing to be shown. A handler
        /// name that does not exist leaves GetMethod returning null, and the call then throws.
        /// </summary>
        static void Invoke(Control control, string handler, EventArgs e)
        {
            control.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Used for the missing page and the slow page, so those checks also have the abusing-word
        /// scan switched on.
        /// </summary>
        static CJob_HTMLLookup_Configuration PageCheck(string url)
        {
            // The values the settings form starts with.
            return new CJob_HTMLLookup_Configuration { URL = url, FailureCriteria_ScanForAbusingWords = true };
        }

        [Fact]
        public void WebpageMonitor_CompletesOnExpectedText_AndAlertsOnMissingPage_FailureWord_SlowAnswer_ChosenAbusingWord()
        {
            // The word list and the default proxy are saved here, so that the finally block can
            // put both back for later tests.
            var originalWords = DS.list_AbusingWords;
            var proxy = System.Net.WebRequest.DefaultWebProxy;
            using (var http = new LoopbackHttp())
            {
                try
                {
                    // Also the proxy, for a scheme-less address of seven characters ("ab.c/xy").
                    System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy(http.Url());
                    http.Add("/xy", "<html><body>Welcome</body></html>");
                    http.Add("/shop", "<html><body>Welcome to the shop</body></html>");
                    http.Add("/broken", "<html><body>Welcome. Fatal error in line 3</body></html>");
                    // The delay of 2300 ms goes beyond the SuccessCriteria_MaxResponseTime of 2
                    // set below, so this check fails on time alone even though its text is fine.
                    http.Add("/slow", "<html><body>Welcome, slowly</body></html>").DelayMs = 2300;
                    // The page holds both "moron" and "stupid". Only "moron" is left checked in
                    // the word list, so the alert names only that word.
                    http.Add("/rude", "<html><body>Welcome, you <b>moron</b>, you stupid thing</body></html>");

                    // The abusing-word scan is set up through the settings form and its word list.
                    var form = new Form_MonitoringJob_HTMLLooup_Settings();
                    // Records each word the list dialog offers together with the checked state it
                    // showed, before the test changes any of them.
                    var offered = new Dictionary<string, bool>();
                    // The first action opens the settings form. The two handlers then answer, in
                    // turn, the settings form and the word list dialog that the link opens.
                    Ui.WithDialogs(() => form.ShowDialog(), settings =>
                    {
                        Ui.Find<TextBox>(settings, "txtURL").Text = http.Url("/rude");
                        Ui.Find<TextBox>(settings, "txtSuccessCriteria_FilterResponseText").Text = "welcome";
                        // Clicked after this handler returns, so the word list opens as a dialog of its own.
                        settings.BeginInvoke((Action)(() =>
                        {
                            var link = Ui.Find<LinkLabel>(settings, "linkAbusingWords");
                            Invoke(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                            // Sent in the same posted call as the link click, so Continue is
                            // pressed only after the word list dialog has been answered.
                            Invoke(Ui.Find<UC_CommandButton>(settings, "cmdContinue"), "OnClick", EventArgs.Empty);
                        }));
                    }, words =>
                    {
                        var list = Ui.Find<CheckedListBox>(words, "clbWords");
                        for (int i = 0; i < list.Items.Count; i++)
                        {
                            offered[list.Items[i].ToString()] = list.GetItemChecked(i);
                            // Leaves only "moron" checked, so the scan looks for that word alone.
                            list.SetItemChecked(i, list.Items[i].ToString() == "moron");
                        }
                        Ui.Find<Button>(words, "cmdOK").PerformClick();
                    });
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    // The words offered, with their checked states, must equal the stored list as
                    // it stood before the form opened.
                    Assert.Equal(originalWords, offered);
                    CJob_HTMLLookup_Configuration rude = null;
                    // The variable rude starts as null and is filled by CopyTo from the form's
                    // configuration. The "rude" job is built from it.
                    form.HTMLLookup_Configuration.CopyTo(ref rude);

                    var slowConfig = PageCheck(http.Url("/slow"));
                    slowConfig.SuccessCriteria_MaxResponseTime = 2;
                    var monitor = Monitor("Webpage Monitor");
                    // Both terms of "welcome;shop" appear in the page, "Welcome" only with
                    // different case, so this check completes.
                    var shop = Schedule(monitor, new CJob_HTMLLookup(new CJob_HTMLLookup_Configuration { URL = http.Url("/shop"), SuccessCriteria_Verify_ResponseText = "welcome;shop" }), "shop");
                    // No page was added for "/gone", so the request fails and the alert starts
                    // with "Web page request failed".
                    var missing = Schedule(monitor, new CJob_HTMLLookup(PageCheck(http.Url("/gone"))), "gone");
                    // Of the failure terms, only "fatal error" is in the page. The assertions
                    // below show that the full alert lists the term that matched and leaves out
                    // "exception".
                    var broken = Schedule(monitor, new CJob_HTMLLookup(new CJob_HTMLLookup_Configuration { URL = http.Url("/broken"), FailureCriteria_Verify_ResponseText = "fatal error;exception" }), "broken");
                    var slow = Schedule(monitor, new CJob_HTMLLookup(slowConfig), "slow");
                    var abusive = Schedule(monitor, new CJob_HTMLLookup(rude), "rude");
                    var bare = Schedule(monitor, new CJob_HTMLLookup(new CJob_HTMLLookup_Configuration { URL = "ab.c/xy", SuccessCriteria_Verify_ResponseText = "welcome" }), "bare");
                    var all = new[] { shop, missing, broken, slow, abusive, bare };

                    // Waits up to 25 seconds, which leaves room for the slow page and for all six
                    // checks running in parallel.
                    Assert.True(Ui.WaitFor(() => all.All(Reported), 25000), "every page check reports");

                    foreach (var srv in new[] { shop, bare })
                    {
                        Assert.Equal(1, Summary(srv).TotalCount_JobCompleted);
                        Assert.Empty(Alerts(srv));
                    }
                    Assert.Contains("GET http://ab.c/xy", http.Requests);
                    Assert.StartsWith("Web page request failed", Alerts(missing).Single().AlertDescriptionShort);
                    Assert.Contains("(unexepcted response)", Alerts(broken).Single().AlertDescriptionShort);
                    Assert.Contains("fatal error;", Alerts(broken).Single().AlertDescriptionFull);
                    Assert.DoesNotContain("exception", Alerts(broken).Single().AlertDescriptionFull);
                    Assert.Contains("(max. request execution time)", Alerts(slow).Single().AlertDescriptionShort);
                    Assert.Contains("(abusing words scan)", Alerts(abusive).Single().AlertDescriptionShort);
                    Assert.Contains("moron", Alerts(abusive).Single().AlertDescriptionFull);
                    Assert.DoesNotContain("stupid", Alerts(abusive).Single().AlertDescriptionFull);
                    // Each failing check counts exactly one failure and no completed run, whatever
                    // its cause.
                    foreach (var srv in new[] { missing, broken, slow, abusive })
                    {
                        Assert.Equal(0, Summary(srv).TotalCount_JobCompleted);
                        Assert.Equal(1, Summary(srv).TotalCount_JobFailed);
                    }
                }
                finally
                {
                    // The proxy and the abusing-word list are restored even when an assertion
                    // fails. UpdateList_AbusingWords_Variations then rebuilds what it derives from
                    // the restored list.
                    System.Net.WebRequest.DefaultWebProxy = proxy;
                    DS.list_AbusingWords = originalWords;
                    CJob_HTMLLookup_Configuration.UpdateList_AbusingWords_Variations();
                }
            }
        }

        [Fact]
        public void PingMonitor_CompletesForLoopback_AndAlertsForUnknownHost()
        {
            var monitor = Monitor("Ping Monitor");
            var loopback = Schedule(monitor, new CJob_Ping("127.0.0.1", 30, 128, true), "127.0.0.1");
            var unknown = Schedule(monitor, new CJob_Ping("no-such-host.invalid", 30, 128, true), "no-such-host.invalid");

            Assert.True(Ui.WaitFor(() => Reported(loopback) && Reported(unknown), 20000), "both pings report");

            Assert.Equal(1, Summary(loopback).TotalCount_JobCompleted);
            Assert.Empty(Alerts(loopback));
            Assert.Equal(0, Summary(unknown).TotalCount_JobCompleted);
            // The short alert text names the host, for example "Ping failed to
            // no-such-host.invalid".
            Assert.Equal("Ping failed to no-such-host.invalid", Alerts(unknown).Single().AlertDescriptionShort);
        }

        [Fact]
        public void CustomProgramMonitor_CompletesOnSuccessText_AndAlertsOnFailureText()
        {
            var monitor = Monitor("Custom Program Monitor");
            var good = ScheduleScript(monitor, "backup all good");
            // This output holds the success text and the failure text at the same time, and it is
            // expected to fail.
            var bad = ScheduleScript(monitor, "all good but disk broken");

            Assert.True(Ui.WaitFor(() => Reported(good) && Reported(bad), 20000), "both programs report");

            Assert.Equal(1, Summary(good).TotalCount_JobCompleted);
            Assert.Empty(Alerts(good));
            // The job's execution log keeps the program's output, so the echoed text can be found
            // there.
            Assert.Contains("backup all good", good.Job.ExecutionLog.ToString());
            Assert.Equal(0, Summary(bad).TotalCount_JobCompleted);
            Assert.StartsWith("Execution completed but success criteria did not match", Alerts(bad).Single().AlertDescriptionShort);
            Assert.Contains("should not exist into response text: broken;", Alerts(bad).Single().AlertDescriptionFull);
        }

        [Fact]
        public void Scheduling_OneTimeRunsOnce_RepeatingRunsAgainAfterInterval_PausedManagerStartsNothing()
        {
            var monitor = Monitor("Custom Program Monitor");
            var once = ScheduleScript(monitor, "once all good");
            // Repeats every minute from midnight, so the first run is due at the first tick. The
            // next run is due one minute after LastExecutedAt.
            var repeating = ScheduleScript(monitor, "repeat all good", new CSchedulerConfiguration
            {
                SchedulerFrequencyType = CSchedulerConfiguration.SchedulerFrequencyTypes.MultipleExecutionPerDay,
                TimeToScheduleEvent = DateTime.Today,
                RepeatJobIntervalInMinutes = 1
            });
            var paused = Monitor("Paused Monitor");
            // The manager is paused before its service is added, so that service is never started.
            paused.ScheduledServicesManager.ServiceManagerJobPaused = true;
            var held = ScheduleScript(paused, "held all good");

            Assert.True(Ui.WaitFor(() => Reported(once) && Reported(repeating), 20000), "first runs report");
            // Two more scheduler ticks, within the repeating job's interval.
            Ui.WaitFor(() => false, 11000);
            // The one-time service started once only, although the scheduler ticked again, because
            // its status became Disabled after the run.
            Assert.Equal(1, Summary(once).TotalCount_JobStarted);
            Assert.Equal(1, Summary(once).TotalCount_JobCompleted);
            Assert.Equal(ScheduledServiceStatus.Disabled, once.ServiceStatus);
            // Still a single run, because less than the one-minute interval has passed since the
            // first one.
            Assert.Equal(1, Summary(repeating).TotalCount_JobCompleted);
            Assert.Equal(0, Summary(held).TotalCount_JobStarted + Summary(held).TotalCount_JobCompleted);

            // As if the interval had passed since the first run.
            repeating.LastExecutedAt = repeating.LastExecutedAt.AddMinutes(-1);
            // With LastExecutedAt moved back one minute, a run made at 10:00:05 reads as 09:59:05.
            // The next tick finds the interval over and starts a second run.
            Assert.True(Ui.WaitFor(() => Summary(repeating).TotalCount_JobCompleted == 2, 12000), "repeating job runs again");
            Assert.Equal(1, Summary(once).TotalCount_JobCompleted);
            // The held service never ran, checked this time through the service's own execution
            // count.
            Assert.Equal(0, held.Count_TotalExecution);
        }


        [Fact]
        public void RestoredJobs_ReportTheirRuns_AndAJobAddedAfterARemovalGetsAFreeId()
        {
            // Saved jobs carry their IDs, as the manager's saved configuration holds them.
            var monitor = Monitor("Custom Program Monitor");
            var saved = new[] { "restored all good", "restored broken" }.Select((output, i) =>
            {
                // ServiceInstanceId is set equal to ServiceID, because the alert handler in
                // Monitor looks the service up by the job's ServiceInstanceId. Any other value
                // would drop the broken job's alert.
                var job = new CJob_ExternalProgram(new CJob_ExternalProgram_Configuration { ShellCommandOrProgramFilePath = Script(output), SuccessCriteria_FilterResponseText = "all good", FailureCriteria_FilterResponseText = "broken" }) { ServiceInstanceId = i + 1 };
                // Only the job's JobData is given. The assertions below read srv.Job, which
                // therefore has to be rebuilt from that data when the saved list is applied.
                return new CScheduledService { ServiceID = i + 1, ServiceDescriptionShort = output, SchedulerConfiguration = RunOnceNow(), ServiceStatus = ScheduledServiceStatus.Enabled, JobData = job.JobData };
            }).ToList();
            monitor.ScheduledServicesManager.ScheduledServices_SerializationData = saved;
            // Applies the saved list. The services in it are then the manager's own, so the test
            // can poll these same objects.
            monitor.ScheduledServicesManager.ScheduledServices_SerializationData_Set();

            Assert.True(Ui.WaitFor(() => saved.All(Reported), 20000), "restored jobs report");
            Assert.Equal(1, Summary(saved[0]).TotalCount_JobCompleted);
            Assert.Equal(1, Summary(saved[1]).TotalCount_JobFailed);
            Assert.Single(Alerts(saved[1]));

            // Removes the service with ID 1, which leaves only ID 2.
            Assert.True(monitor.ScheduledServicesManager.Remove(1));
            var added = ScheduleScript(monitor, "added all good");
            Assert.True(Ui.WaitFor(() => Reported(added), 20000), "added job reports");
            // Ordered by ServiceID, the new service comes after the remaining ID 2, so its ID
            // differs from every ID still held. The restored service stays in the manager
            // unchanged.
            Assert.Equal(new[] { saved[1], added }, monitor.ScheduledServicesManager.ScheduledServices.Values.OrderBy(s => s.ServiceID));
        }

        [Fact]
        public void JobsAndTimersStartedAgain_StopWhenAsked()
        {
            using (var http = new LoopbackHttp())
            {
                http.Add("/shop", "<html><body>Welcome to the shop</body></html>");
                // Five job kinds. The FTP download points at port 1 on loopback, so it is expected
                // to end in an error, and an error counts as a run here.
                var jobs = new IJobImplementer[] { new CJob_Ping("127.0.0.1", 30, 128, true), new CJob_HTMLLookup(PageCheck(http.Url("/shop"))), new CJob_ExternalProgram(new CJob_ExternalProgram_Configuration { ShellCommandOrProgramFilePath = Script("all good") }),
                    new CJob_FTPDownload { ConnectionSettings = new FTP.FTPConnectionSettings { FTPServerPath = "ftp://127.0.0.1:1/" } }, new CJob_ServerFiles_Monitoring(new CJob_ServerFiles_Monitoring_Settings()) };
                // One slot per job, plus a last slot for the timer.
                var runs = new int[jobs.Length + 1];
                for (int i = 0; i < jobs.Length; i++)
                {
                    // The loop variable is copied, so each handler counts into its own slot rather
                    // than the final value of i.
                    int n = i;
                    jobs[i].JobCompleted += (job, e) => System.Threading.Interlocked.Increment(ref runs[n]);
                    jobs[i].JobExecutionError += (job, e) => System.Threading.Interlocked.Increment(ref runs[n]);
                }
                var timer = new CTimerJob();
                timer.ExecutionTime += (sender, e) => System.Threading.Interlocked.Increment(ref runs[jobs.Length]);

                // Started, then started again with a longer interval: only that one applies.
                foreach (var job in jobs)
                {
                    job.StartJob(1, true);
                    job.StartJob(60, true);
                }
                timer.Start(1000);
                timer.Start(60000);
                // Waits 3.5 seconds, which is several times the timer's first 1000 ms interval,
                // with no condition to end early. Any count above zero would mean that a first
                // start still applied after the second one.
                Ui.WaitFor(() => false, 3500);
                // A new int array is all zeros, so this checks that nothing ran at all.
                Assert.Equal(new int[runs.Length], runs);

                // Started again with a short interval, then stopped.
                foreach (var job in jobs) job.StartJob(1, true);
                timer.Start(1000);
                // Every job and the timer ran at least once after the short restart.
                Assert.True(Ui.WaitFor(() => runs.All(r => r > 0), 15000), "each job and the timer run");

                foreach (var job in jobs) job.StopJob();
                timer.Stop();
                // A run already under way may still end.
                Ui.WaitFor(() => false, 1500);
                // The counts are taken after the grace period and must not change during the next
                // three seconds.
                int[] stopped = runs.ToArray();
                Ui.WaitFor(() => false, 3000);
                Assert.Equal(stopped, runs);
            }
        }

        [Fact]
        public void Reports_ListOneSummaryRowPerJob_AndOneAlertRowPerAlertOfTheChosenJob()
        {
            var monitor = Monitor("Custom Program Monitor");
            var good = ScheduleScript(monitor, "nightly all good");
            var bad = ScheduleScript(monitor, "nightly broken");
            Assert.True(Ui.WaitFor(() => Reported(good) && Reported(bad), 20000), "both programs report");

            var summary = new ListView();
            // Both sections are rendered twice. The assertions check that the second pass replaces
            // what the first one added rather than appending to it.
            CMonitoring_Job_ReportManager_ReportData_BasicSummary.RenderReport_HeaderSection(summary);
            CMonitoring_Job_ReportManager_ReportData_BasicSummary.RenderReport_DetailsSection(summary, monitor.ScheduledServicesManager);
            // A refresh renders both sections again.
            CMonitoring_Job_ReportManager_ReportData_BasicSummary.RenderReport_HeaderSection(summary);
            CMonitoring_Job_ReportManager_ReportData_BasicSummary.RenderReport_DetailsSection(summary, monitor.ScheduledServicesManager);

            // There are eight columns, not sixteen, so the header was not added twice.
            Assert.Equal(8, summary.Columns.Count);
            // Rows are keyed by their first text, the short description, and Skip(1) drops that
            // text from the values. A duplicated row would make ToDictionary throw.
            var rows = summary.Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(c => c.Text).ToArray());
            Assert.Equal(new[] { "nightly all good", "nightly broken" }, rows.Keys.OrderBy(k => k));
            // With one completed run, the total time equals the average. A total of 12 ms would,
            // for example, show as "12 ms".
            long average = Summary(good).TotalExecutionTimeMS;
            Assert.True(average > 0);
            Assert.Equal(new[] { "Disabled", "1", "1", "0", average + " ms", good.LastExecutedAt.ToString(), good.NextScheduledAt.ToString() }, rows["nightly all good"]);
            // The failed service has no completed run, so its time column shows "NA" instead of a
            // number of ms.
            Assert.Equal(new[] { "Disabled", "1", "0", "1", "NA" }, rows["nightly broken"].Take(5));

            var alerts = new ListView();
            CMonitoring_Job_ReportManager_ReportData_AlertHistory.RenderReport_HeaderSection(alerts);
            CMonitoring_Job_ReportManager_ReportData_AlertHistory.RenderReport_DetailsSection(alerts, bad);
            // Rendered twice for the same service, but still one row, because each render replaces
            // the rows.
            CMonitoring_Job_ReportManager_ReportData_AlertHistory.RenderReport_DetailsSection(alerts, bad);
            Assert.Single(alerts.Items);
            Assert.Equal(new[] { "Custom Program Monitor", "nightly broken", Alerts(bad)[0].AlertDescriptionShort },
                         alerts.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(3).Select(c => c.Text));
            // Sub-item 5 holds the full alert text, which names the failure term that matched.
            Assert.Contains("broken;", alerts.Items[0].SubItems[5].Text);
            // The good service has no alerts, so rendering it clears the rows left from the broken
            // one.
            CMonitoring_Job_ReportManager_ReportData_AlertHistory.RenderReport_DetailsSection(alerts, good);
            Assert.Empty(alerts.Items);
        }
    }
}
