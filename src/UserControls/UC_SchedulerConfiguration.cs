using System;
using System.Windows.Forms;

namespace PrilaTix.UserControls
{
    /// <summary>
    /// Shows and edits a job's schedule. OK copies the controls into the configuration object it
    /// was given; Cancel leaves the object as it was.
    /// </summary>
    public partial class UC_SchedulerConfiguration : UserControl
    {
        CSchedulerConfiguration _schedulerConfiguration = new CSchedulerConfiguration();
        DialogResult _userAction = DialogResult.None;

        /// <summary>
        /// Setting it redraws the controls from the object; the object itself is kept, not copied.
        /// </summary>
        public CSchedulerConfiguration SchedulerConfiguration
        {
            get
            {
                return _schedulerConfiguration;
            }
            set
            {
                _schedulerConfiguration = value;

                RestoreUIState_With_ConfigData();
            }
        }

        /// <summary>
        /// The button the user ended with: OK, Cancel, or None while neither was pressed.
        /// </summary>
        public DialogResult UserAction
        {
            get { return _userAction; }
            set { _userAction = value; }
        }

        public UC_SchedulerConfiguration()
        {
            InitializeComponent();
        }

        private void RestoreUIState_With_ConfigData()
        {
            try
            {
                this.rdoOneTimeExecution.Checked = this.SchedulerConfiguration.SchedulerFrequencyType == CSchedulerConfiguration.SchedulerFrequencyTypes.OneTimeExeuction;
                this.rdoDaily.Checked = this.SchedulerConfiguration.SchedulerFrequencyType == CSchedulerConfiguration.SchedulerFrequencyTypes.Daily;
                this.rdoMultipleExecutionPerDay.Checked = this.SchedulerConfiguration.SchedulerFrequencyType == CSchedulerConfiguration.SchedulerFrequencyTypes.MultipleExecutionPerDay;

                this.dtpTimeToScheduleEvent.Value = this.SchedulerConfiguration.TimeToScheduleEvent;
                this.dtpRepeatUntil.Value = this.SchedulerConfiguration.RepeatUntil;

                // A new configuration holds 0 minutes, below the control's minimum of 1.
                this.nudRepeatJobIntervalInMinutes.Value = Math.Max(this.nudRepeatJobIntervalInMinutes.Minimum, Math.Min(this.nudRepeatJobIntervalInMinutes.Maximum, this.SchedulerConfiguration.RepeatJobIntervalInMinutes));

                this.chkRunOnMon.Checked = this.SchedulerConfiguration.RunOnMon;
                this.chkRunOnTue.Checked = this.SchedulerConfiguration.RunOnTue;
                this.chkRunOnWed.Checked = this.SchedulerConfiguration.RunOnWed;
                this.chkRunOnThu.Checked = this.SchedulerConfiguration.RunOnThu;
                this.chkRunOnFri.Checked = this.SchedulerConfiguration.RunOnFri;
                this.chkRunOnSat.Checked = this.SchedulerConfiguration.RunOnSat;
                this.chkRunOnSun.Checked = this.SchedulerConfiguration.RunOnSun;

                RefreshUIState_For_FrequencyType();
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        private void Restore_ConfigData_With_UIState()
        {
            try
            {
                if (this.rdoDaily.Checked)
                {
                    this.SchedulerConfiguration.SchedulerFrequencyType = CSchedulerConfiguration.SchedulerFrequencyTypes.Daily;
                }
                else if (this.rdoMultipleExecutionPerDay.Checked)
                {
                    this.SchedulerConfiguration.SchedulerFrequencyType = CSchedulerConfiguration.SchedulerFrequencyTypes.MultipleExecutionPerDay;
                }
                else
                {
                    this.SchedulerConfiguration.SchedulerFrequencyType = CSchedulerConfiguration.SchedulerFrequencyTypes.OneTimeExeuction;
                }

                this.SchedulerConfiguration.TimeToScheduleEvent = this.dtpTimeToScheduleEvent.Value;
                // Kept in step with TimeToScheduleEvent in the "ticks;Kind" form the dashboard's
                // import reads back.
                this.SchedulerConfiguration.TimeToScheduleEvent_Serialized = this.SchedulerConfiguration.TimeToScheduleEvent.Ticks.ToString() + ";" + this.SchedulerConfiguration.TimeToScheduleEvent.Kind.ToString();
                this.SchedulerConfiguration.RepeatUntil = this.dtpRepeatUntil.Value;
                this.SchedulerConfiguration.RepeatJobIntervalInMinutes = Convert.ToInt32(this.nudRepeatJobIntervalInMinutes.Value);

                this.SchedulerConfiguration.RunOnMon = this.chkRunOnMon.Checked;
                this.SchedulerConfiguration.RunOnTue = this.chkRunOnTue.Checked;
                this.SchedulerConfiguration.RunOnWed = this.chkRunOnWed.Checked;
                this.SchedulerConfiguration.RunOnThu = this.chkRunOnThu.Checked;
                this.SchedulerConfiguration.RunOnFri = this.chkRunOnFri.Checked;
                this.SchedulerConfiguration.RunOnSat = this.chkRunOnSat.Checked;
                this.SchedulerConfiguration.RunOnSun = this.chkRunOnSun.Checked;
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        /// <summary>
        /// The interval applies only to several runs a day; weekdays and the end time only to the
        /// daily schedule.
        /// </summary>
        private void RefreshUIState_For_FrequencyType()
        {
            this.nudRepeatJobIntervalInMinutes.Enabled = this.rdoMultipleExecutionPerDay.Checked;
            this.dtpRepeatUntil.Enabled = this.rdoDaily.Checked;
            this.panelWeekDays.Enabled = this.rdoDaily.Checked;
        }

        private void rdoFrequencyType_CheckedChanged(object sender, EventArgs e)
        {
            RefreshUIState_For_FrequencyType();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.Restore_ConfigData_With_UIState();
            this.CloseHostForm(DialogResult.OK);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.CloseHostForm(DialogResult.Cancel);
        }

        /// <summary>
        /// Only a dialog is closed; on the dashboard the control just shows a schedule.
        /// </summary>
        private void CloseHostForm(DialogResult _userAction)
        {
            this.UserAction = _userAction;

            Form hostForm = this.FindForm();
            if (hostForm != null && hostForm.Modal)
            {
                hostForm.DialogResult = _userAction;
            }
        }
    }
}
