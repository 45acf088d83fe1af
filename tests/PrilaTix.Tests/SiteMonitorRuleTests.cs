/*
 * Tests the Site Monitor's scheduling and job checks by driving the manager's and jobs' private
 * methods directly. CallPrivate runs a private scheduling pass or a job's execution with no
 * arguments. Each test then reads the outcome: the service status the pass leaves behind, or the
 * ActionResult the job hands to its completion or error event. The scheduler cases build every
 * time relative to the current clock, so they hold at any hour. The page and program cases serve a
 * page over loopback HTTP or run a temporary shell script.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;
using Frequency = PrilaTix.CSchedulerConfiguration.SchedulerFrequencyTypes;

namespace PrilaTix.Tests
{
    /// <summary>
    /// The rules the Site Monitor jobs rest on: when a scheduled job is due, and each job's checks.
    /// </summary>
    public class SiteMonitorRuleTests
    {
        /// <summary>
        /// Invokes a private, parameterless instance method through reflection. It rethrows the
        /// inner exception so a failure raised inside the method reaches xUnit as itself rather
        /// than wrapped in TargetInvocationException.
        /// </summary>
        static void CallPrivate(object target, string method)
        {
            try { target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, null); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        // Times of day are halfway between midnight and now, or between now and the next
        // midnight, so the cases hold at any hour. lastRun: minutes ago, 0 never, -1 earlier today.
        [Theory]
        [InlineData(Frequency.OneTimeExeuction, 0, false, 0, true, 60, true)]
        [InlineData(Frequency.OneTimeExeuction, 0, true, 0, true, 60, false)]
        [InlineData(Frequency.OneTimeExeuction, 1, false, 0, true, 60, false)]   // tomorrow, at an earlier time of day
        [InlineData(Frequency.OneTimeExeuction, 0, false, 5, true, 60, false)]   // already ran
        [InlineData(Frequency.MultipleExecutionPerDay, -3, false, 0, true, 60, true)] // first run: only the time of day counts
        [InlineData(Frequency.MultipleExecutionPerDay, 0, true, 0, true, 60, false)]
        [InlineData(Frequency.MultipleExecutionPerDay, 0, true, 61, true, 60, true)]
        [InlineData(Frequency.MultipleExecutionPerDay, 0, true, 30, true, 60, false)]
        [InlineData(Frequency.Daily, -1, false, 1440, true, 60, true)]
        [InlineData(Frequency.Daily, -1, true, 1440, true, 60, false)]          // today's time not reached yet
        [InlineData(Frequency.Daily, 1, false, 0, true, 2880, false)]           // starts tomorrow
        [InlineData(Frequency.Daily, -1, false, 1440, false, 60, false)]        // not a chosen weekday
        [InlineData(Frequency.Daily, 0, false, -1, true, 60, false)]            // already ran today
        [InlineData(Frequency.Daily, -1, false, 1440, true, -1, false)]         // past its end
        public void NextSchedule_MarksServiceDue_OnlyWhenItsScheduleSaysSo(Frequency frequency, int runAtDays, bool laterTimeOfDay, int lastRun, bool todayChosen, int repeatUntilMinutes, bool due)
        {
            DateTime now = DateTime.Now;
            // earlier is half of today's elapsed time and later is halfway from now to midnight.
            // At 18:00, for example, earlier is 09:00 and later is 21:00, so one lies before now
            // and the other after.
            TimeSpan earlier = TimeSpan.FromTicks(now.TimeOfDay.Ticks / 2), later = now.TimeOfDay + TimeSpan.FromTicks((TimeSpan.FromDays(1) - now.TimeOfDay).Ticks / 2);
            // RepeatUntil counts minutes from now, so -1 puts the end a minute in the past. The
            // interval is fixed at 60 so the lastRun values 61 and 30 fall on either side of it.
            var schedule = new CSchedulerConfiguration
            {
                SchedulerFrequencyType = frequency,
                TimeToScheduleEvent = now.Date.AddDays(runAtDays) + (laterTimeOfDay ? later : earlier),
                RepeatUntil = now.AddMinutes(repeatUntilMinutes),
                RepeatJobIntervalInMinutes = 60
            };
            // Builds the property name from the first three letters of today's name, so on a
            // Monday it sets RunOnMon; the other weekday flags keep their defaults.
            typeof(CSchedulerConfiguration).GetProperty("RunOn" + now.DayOfWeek.ToString().Substring(0, 3)).SetValue(schedule, todayChosen);
            var srv = new CScheduledService { SchedulerConfiguration = schedule, ServiceStatus = ScheduledServiceStatus.Enabled, Job = new CJob_Ping("127.0.0.1") };
            if (lastRun != 0)
            {
                // A positive lastRun means that many minutes ago, and -1 means earlier today at
                // the earlier time of day. A run count of one goes with it; with 0 both fields are
                // left unset.
                srv.LastExecutedAt = lastRun > 0 ? now.AddMinutes(-lastRun) : now.Date + earlier;
                srv.Count_TotalExecution = 1;
            }
            var manager = new CScheduledServicesManager();
            manager.ScheduledServices.Add(1, srv);

            // Runs only the scheduling pass, on the single service added under key 1.
            CallPrivate(manager, "SetNextScheduleForEachServiceInstance");

            // A due service moves to ScheduledAtNextInternal; one that isn't due stays Enabled.
            Assert.Equal(due ? ScheduledServiceStatus.ScheduledAtNextInternal : ScheduledServiceStatus.Enabled, srv.ServiceStatus);
        }

        // Midnight today has always passed: the next run lies ahead, a whole number of intervals
        // from it, or tomorrow at midnight without an interval.
        [Theory]
        [InlineData(60)]
        [InlineData(0)]
        public void NextDayWiseSchedule_AfterTodaysTimeHasPassed_LiesAhead(int interval)
        {
            // The event time is today's midnight, which has always passed. A zero interval is
            // treated as one whole day in step.
            var schedule = new CSchedulerConfiguration { SchedulerFrequencyType = Frequency.MultipleExecutionPerDay, TimeToScheduleEvent = DateTime.Today, RepeatJobIntervalInMinutes = interval };
            TimeSpan step = TimeSpan.FromMinutes(interval > 0 ? interval : 24 * 60);
            DateTime now = DateTime.Now;

            DateTime next = schedule.NextScheduleFor_DayWise_MultipleExecutionJob();

            // The next run is after now and within one step of it. With interval 60 at 10:20, only
            // 11:00 satisfies this line and the next.
            Assert.True(next > now && next <= now + step, next + " after " + now);
            // The next run must sit a whole number of steps after midnight.
            Assert.Equal(0, (next - DateTime.Today).Ticks % step.Ticks);
        }

        /// <summary>
        /// Expected and unexpected words are separated by ';', and empty entries are ignored. The
        /// data show expected words matching regardless of case ('SHOP'), and 'idiotic' not
        /// counting as the abusive word. Error texts are compared exactly as the job spells them.
        /// </summary>
        [Theory]
        [InlineData("<p>Welcome to the shop</p>", "welcome;SHOP", "", false, false, null, null)]
        [InlineData("<p>Welcome to the shop</p>", "welcome;cart;basket", "", false, false, "(exepcted response)", "not found into response text: cart;basket;")]
        [InlineData("<p>Welcome to the shop</p>", ";;", "", false, false, null, null)]
        [InlineData("<p>Warning: MySQL_Connect failed</p>", "", "error;mysql_connect", false, false, "(unexepcted response)", "should not exist into response text: mysql_connect;")]
        [InlineData("<p>You IDIOT! Go away</p>", "", "", true, false, "(abusing words scan)", "Abusing words found into response text:  idiot!;")]
        [InlineData("<p>An idiotic idea</p>", "", "", true, false, null, null)]
        [InlineData("<p>Win at the casino</p>", "", "", false, true, "(spam words scan)", "Spam words found into response text: casino;")]
        public void WebpageChecks_FailOnTheRightCriterion(string page, string expected, string unexpected, bool abusing, bool spam, string shortError, string detail)
        {
            // The loopback server is disposed when the case ends, whether it passes or fails.
            using (var http = new LoopbackHttp())
            {
                http.Add("/page", page);
                // Static call made before the job is built; the abusing-word cases depend on what
                // it prepares.
                CJob_HTMLLookup_Configuration.UpdateList_AbusingWords_Variations();
                var job = new CJob_HTMLLookup(new CJob_HTMLLookup_Configuration
                {
                    URL = http.Url("/page"),
                    SuccessCriteria_Verify_ResponseText = expected,
                    FailureCriteria_Verify_ResponseText = unexpected,
                    FailureCriteria_ScanForAbusingWords = abusing,
                    FailureCriteria_ScanForSpamWords = spam
                });
                ActionResult result = null;
                // Either event stores the result, so whichever fires last wins. If neither fires,
                // result stays null and the assertions below throw.
                job.JobCompleted += (s, e) => result = e;
                job.JobExecutionError += (s, e) => result = e;

                // The result is read right after this call, so the events must be raised before
                // ExecuteJob returns.
                CallPrivate(job, "ExecuteJob");

                // A case passes exactly when no short error is expected.
                Assert.Equal(shortError == null, result.success);
                if (shortError != null)
                {
                    Assert.Contains(shortError, result.ShortErrorforNotification);
                    Assert.Contains(detail, result.DetailedErrorforNotification.ToString());
                }
            }
        }

        /// <summary>
        /// The data show expected words matching regardless of case ('OK' against 'ok'). When both
        /// lists match, as with 'done' and 'error', the forbidden word makes the check fail.
        /// </summary>
        [Theory]
        [InlineData("disk ok, backup done", "OK;done", "", null)]
        [InlineData("disk ok", "ok;done", "", "Following words not found into response text: done;")]
        [InlineData("Error: disk full", "", "warning;ERROR", "Following words should not exist into response text: ERROR;")]
        [InlineData("backup done with error", "done", "error", "Following words should not exist into response text: error;")]
        [InlineData("anything", "", "", null)]
        public void CustomProgramChecks_SearchTheProgramOutput(string output, string expected, string unexpected, string detail)
        {
            // The GUID in "N" form is 32 hex digits, so parallel runs never share a script file.
            string script = Path.Combine(Path.GetTempPath(), "d-rule-" + Guid.NewGuid().ToString("N") + ".sh");
            // Single quotes keep sh from expanding the echoed text.
            File.WriteAllText(script, "#!/bin/sh\necho '" + output + "'\n");
            try
            {
                // Waits for chmod so the script is executable before the job starts it.
                System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
                var job = new CJob_ExternalProgram(new CJob_ExternalProgram_Configuration { ShellCommandOrProgramFilePath = script, SuccessCriteria_FilterResponseText = expected, FailureCriteria_FilterResponseText = unexpected, Supress_Output_Window = true });
                ActionResult result = null;
                job.JobCompleted += (s, e) => result = e;
                job.JobExecutionError += (s, e) => result = e;

                CallPrivate(job, "ExecuteJob");

                // A criteria mismatch is reported without an exception; only success and the
                // messages differ.
                Assert.Null(result.exception);
                Assert.Equal(detail == null, result.success);
                if (detail != null)
                {
                    Assert.StartsWith("Execution completed but success criteria did not match", result.ShortErrorforNotification);
                    Assert.Contains(detail, result.DetailedErrorforNotification.ToString());
                }
            }
            finally
            {
                // Deletes the script even when an assertion above fails.
                File.Delete(script);
            }
        }
    }
}
