/*
 * Opens the Site Monitor's dialogs modally and answers them from inside through Ui.WithDialogs,
 * whose handler receives each opened form. The schedule test fills the dialog and confirms it,
 * then checks that the CSchedulerConfiguration passed in was edited in place. It then opens a
 * second dialog on the same object to check that it shows the saved values and that Cancel leaves
 * them unchanged. The shell command test first clicks Continue with no path to get a warning, then
 * fills the four fields and checks the configuration the form exposes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// The Site Monitor's dialogs, answered as a user would: schedule, custom program and word list.
    /// </summary>
    public class SiteMonitorFormTests
    {
        [Fact]
        public void ScheduleForm_EditsGivenScheduleOnOk_ShowsItAgain_AndCancelKeepsIt()
        {
            var schedule = new CSchedulerConfiguration();
            var runAt = new DateTime(2030, 5, 6, 7, 8, 0, DateTimeKind.Local);
            var until = new DateTime(2030, 6, 1, 18, 0, 0, DateTimeKind.Local);
            // Assigned inside the lambda, since ShowDialog blocks until the handler closes the
            // form.
            DialogResult result = DialogResult.None;

            Ui.WithDialogs(() => result = new Form_SchedulerSettings(schedule).ShowDialog(), form =>
            {
                // Picks multiple executions per day, which is the mode the interval and
                // repeat-until values go with.
                Ui.Find<RadioButton>(form, "rdoMultipleExecutionPerDay").Checked = true;
                Ui.Find<DateTimePicker>(form, "dtpTimeToScheduleEvent").Value = runAt;
                Ui.Find<NumericUpDown>(form, "nudRepeatJobIntervalInMinutes").Value = 15;
                Ui.Find<DateTimePicker>(form, "dtpRepeatUntil").Value = until;
                // Only Wednesday is ticked, and the later assert shows the other six days stay
                // false.
                Ui.Find<CheckBox>(form, "chkRunOnWed").Checked = true;
                Ui.Find<Button>(form, "cmdOK").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(CSchedulerConfiguration.SchedulerFrequencyTypes.MultipleExecutionPerDay, schedule.SchedulerFrequencyType);
            Assert.Equal(runAt, schedule.TimeToScheduleEvent);
            Assert.Equal(until, schedule.RepeatUntil);
            Assert.Equal(15, schedule.RepeatJobIntervalInMinutes);
            Assert.True(schedule.RunOnWed);
            Assert.False(schedule.RunOnMon || schedule.RunOnTue || schedule.RunOnThu || schedule.RunOnFri || schedule.RunOnSat || schedule.RunOnSun);
            // Read back the way the dashboard's import does.
            string[] saved = schedule.TimeToScheduleEvent_Serialized.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // The serialized value is "ticks;kind". Ticks rebuild runAt, and the kind is compared
            // case-insensitively against "local".
            Assert.Equal(runAt, new DateTime(Convert.ToInt64(saved[0]), DateTimeKind.Local));
            Assert.Equal("local", saved[1].ToLowerInvariant());

            // The second dialog reuses the same schedule, so it should start from the values saved
            // above.
            var shown = new List<object>();
            Ui.WithDialogs(() => result = new Form_SchedulerSettings(schedule).ShowDialog(), form =>
            {
                shown.Add(Ui.Find<RadioButton>(form, "rdoMultipleExecutionPerDay").Checked);
                shown.Add(Ui.Find<DateTimePicker>(form, "dtpTimeToScheduleEvent").Value);
                shown.Add(Ui.Find<NumericUpDown>(form, "nudRepeatJobIntervalInMinutes").Value);
                shown.Add(Ui.Find<CheckBox>(form, "chkRunOnWed").Checked);
                // Switching the mode and then cancelling must not reach the schedule, as the
                // frequency check below confirms.
                Ui.Find<RadioButton>(form, "rdoOneTimeExecution").Checked = true;
                Ui.Find<Button>(form, "cmdCancel").PerformClick();
            });

            // 15m because NumericUpDown.Value is a decimal. A boxed int 15 would not equal it.
            Assert.Equal(new object[] { true, runAt, 15m, true }, shown);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(CSchedulerConfiguration.SchedulerFrequencyTypes.MultipleExecutionPerDay, schedule.SchedulerFrequencyType);
        }

        [Fact]
        public void ShellCommandForm_AsksForAProgram_ThenGivesTheFourValuesOnContinue()
        {
            // Created outside the dialog helper so its DialogResult and configuration can still be
            // read after it closes.
            var form = new Form_ShellCommand_Configuration();
            var warnings = new List<string>();
            Ui.WithDialogs(() => form.ShowDialog(), dialog =>
            {
                // Clicked after this handler returns, so the warning opens as a dialog of its own.
                dialog.BeginInvoke((Action)(() =>
                {
                    // Continue with an empty path raises the warning recorded in warnings. The
                    // rest runs once that warning is answered OK.
                    Ui.Find<Button>(dialog, "cmdContinue").PerformClick();
                    Ui.Find<TextBox>(dialog, "txtShellCommandOrProgramFilePath").Text = "/opt/checks/backup.sh";
                    Ui.Find<TextBox>(dialog, "txtSuccessCriteria_FilterResponseText").Text = "done;ok";
                    Ui.Find<TextBox>(dialog, "txtFailureCriteria_FilterResponseText").Text = "error";
                    Ui.Find<CheckBox>(dialog, "chkSupress_Output_Window").Checked = true;
                    Ui.Find<Button>(dialog, "cmdContinue").PerformClick();
                }));
            }, Ui.Answer(DialogResult.OK, warnings));

            // The second Continue, with a path filled in, closes the form with OK.
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // Exactly one warning: the second Continue raises none.
            Assert.Equal(new[] { "Please enter the shell command or program file path to run!" }, warnings);
            CJob_ExternalProgram_Configuration config = form.ExternalProgram_Configuration;
            // The form's configuration carries the path, both filter texts and the suppress flag
            // exactly as typed.
            Assert.Equal(new object[] { "/opt/checks/backup.sh", "done;ok", "error", true },
                         new object[] { config.ShellCommandOrProgramFilePath, config.SuccessCriteria_FilterResponseText, config.FailureCriteria_FilterResponseText, config.Supress_Output_Window });
        }
    }
}
