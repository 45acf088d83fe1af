namespace PrilaTix.UserControls
{
    partial class UC_SchedulerConfiguration
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            this.rdoOneTimeExecution = new System.Windows.Forms.RadioButton();
            this.rdoDaily = new System.Windows.Forms.RadioButton();
            this.rdoMultipleExecutionPerDay = new System.Windows.Forms.RadioButton();
            this.dtpTimeToScheduleEvent = new System.Windows.Forms.DateTimePicker();
            this.nudRepeatJobIntervalInMinutes = new System.Windows.Forms.NumericUpDown();
            this.dtpRepeatUntil = new System.Windows.Forms.DateTimePicker();
            this.panelWeekDays = new System.Windows.Forms.Panel();
            this.chkRunOnMon = new System.Windows.Forms.CheckBox();
            this.chkRunOnTue = new System.Windows.Forms.CheckBox();
            this.chkRunOnWed = new System.Windows.Forms.CheckBox();
            this.chkRunOnThu = new System.Windows.Forms.CheckBox();
            this.chkRunOnFri = new System.Windows.Forms.CheckBox();
            this.chkRunOnSat = new System.Windows.Forms.CheckBox();
            this.chkRunOnSun = new System.Windows.Forms.CheckBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatJobIntervalInMinutes)).BeginInit();
            this.panelWeekDays.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(130, 14);
            label1.TabIndex = 21;
            label1.Text = "Run this job:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 62);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(130, 14);
            label2.TabIndex = 22;
            label2.Text = "Date and time to run:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 94);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(130, 14);
            label3.TabIndex = 23;
            label3.Text = "Repeat every (minutes):";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 126);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(130, 14);
            label4.TabIndex = 24;
            label4.Text = "Repeat until:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(6, 158);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(130, 14);
            label5.TabIndex = 25;
            label5.Text = "Run on:";
            // 
            // rdoOneTimeExecution
            // 
            this.rdoOneTimeExecution.AutoSize = true;
            this.rdoOneTimeExecution.Location = new System.Drawing.Point(12, 28);
            this.rdoOneTimeExecution.Name = "rdoOneTimeExecution";
            this.rdoOneTimeExecution.Size = new System.Drawing.Size(78, 18);
            this.rdoOneTimeExecution.TabIndex = 0;
            this.rdoOneTimeExecution.Text = "One time";
            this.rdoOneTimeExecution.UseVisualStyleBackColor = true;
            this.rdoOneTimeExecution.CheckedChanged += new System.EventHandler(this.rdoFrequencyType_CheckedChanged);
            // 
            // rdoDaily
            // 
            this.rdoDaily.AutoSize = true;
            this.rdoDaily.Location = new System.Drawing.Point(100, 28);
            this.rdoDaily.Name = "rdoDaily";
            this.rdoDaily.Size = new System.Drawing.Size(60, 18);
            this.rdoDaily.TabIndex = 1;
            this.rdoDaily.Text = "Daily";
            this.rdoDaily.UseVisualStyleBackColor = true;
            this.rdoDaily.CheckedChanged += new System.EventHandler(this.rdoFrequencyType_CheckedChanged);
            // 
            // rdoMultipleExecutionPerDay
            // 
            this.rdoMultipleExecutionPerDay.AutoSize = true;
            this.rdoMultipleExecutionPerDay.Location = new System.Drawing.Point(170, 28);
            this.rdoMultipleExecutionPerDay.Name = "rdoMultipleExecutionPerDay";
            this.rdoMultipleExecutionPerDay.Size = new System.Drawing.Size(150, 18);
            this.rdoMultipleExecutionPerDay.TabIndex = 2;
            this.rdoMultipleExecutionPerDay.Text = "Several times a day";
            this.rdoMultipleExecutionPerDay.UseVisualStyleBackColor = true;
            this.rdoMultipleExecutionPerDay.CheckedChanged += new System.EventHandler(this.rdoFrequencyType_CheckedChanged);
            // 
            // dtpTimeToScheduleEvent
            // 
            this.dtpTimeToScheduleEvent.CustomFormat = "dd-MMM-yyyy  HH:mm";
            this.dtpTimeToScheduleEvent.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeToScheduleEvent.Location = new System.Drawing.Point(150, 58);
            this.dtpTimeToScheduleEvent.Name = "dtpTimeToScheduleEvent";
            this.dtpTimeToScheduleEvent.Size = new System.Drawing.Size(190, 22);
            this.dtpTimeToScheduleEvent.TabIndex = 3;
            // 
            // nudRepeatJobIntervalInMinutes
            // 
            this.nudRepeatJobIntervalInMinutes.Location = new System.Drawing.Point(150, 90);
            this.nudRepeatJobIntervalInMinutes.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.nudRepeatJobIntervalInMinutes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRepeatJobIntervalInMinutes.Name = "nudRepeatJobIntervalInMinutes";
            this.nudRepeatJobIntervalInMinutes.Size = new System.Drawing.Size(70, 22);
            this.nudRepeatJobIntervalInMinutes.TabIndex = 4;
            this.nudRepeatJobIntervalInMinutes.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // dtpRepeatUntil
            // 
            this.dtpRepeatUntil.CustomFormat = "dd-MMM-yyyy  HH:mm";
            this.dtpRepeatUntil.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRepeatUntil.Location = new System.Drawing.Point(150, 122);
            this.dtpRepeatUntil.Name = "dtpRepeatUntil";
            this.dtpRepeatUntil.Size = new System.Drawing.Size(190, 22);
            this.dtpRepeatUntil.TabIndex = 5;
            // 
            // panelWeekDays
            // 
            this.panelWeekDays.Controls.Add(this.chkRunOnMon);
            this.panelWeekDays.Controls.Add(this.chkRunOnTue);
            this.panelWeekDays.Controls.Add(this.chkRunOnWed);
            this.panelWeekDays.Controls.Add(this.chkRunOnThu);
            this.panelWeekDays.Controls.Add(this.chkRunOnFri);
            this.panelWeekDays.Controls.Add(this.chkRunOnSat);
            this.panelWeekDays.Controls.Add(this.chkRunOnSun);
            this.panelWeekDays.Location = new System.Drawing.Point(6, 176);
            this.panelWeekDays.Name = "panelWeekDays";
            this.panelWeekDays.Size = new System.Drawing.Size(336, 26);
            this.panelWeekDays.TabIndex = 6;
            // 
            // chkRunOnMon
            // 
            this.chkRunOnMon.AutoSize = true;
            this.chkRunOnMon.Location = new System.Drawing.Point(6, 4);
            this.chkRunOnMon.Name = "chkRunOnMon";
            this.chkRunOnMon.Size = new System.Drawing.Size(46, 18);
            this.chkRunOnMon.TabIndex = 0;
            this.chkRunOnMon.Text = "Mon";
            this.chkRunOnMon.UseVisualStyleBackColor = true;
            // 
            // chkRunOnTue
            // 
            this.chkRunOnTue.AutoSize = true;
            this.chkRunOnTue.Location = new System.Drawing.Point(53, 4);
            this.chkRunOnTue.Name = "chkRunOnTue";
            this.chkRunOnTue.Size = new System.Drawing.Size(46, 18);
            this.chkRunOnTue.TabIndex = 1;
            this.chkRunOnTue.Text = "Tue";
            this.chkRunOnTue.UseVisualStyleBackColor = true;
            // 
            // chkRunOnWed
            // 
            this.chkRunOnWed.AutoSize = true;
            this.chkRunOnWed.Location = new System.Drawing.Point(100, 4);
            this.chkRunOnWed.Name = "chkRunOnWed";
            this.chkRunOnWed.Size = new System.Drawing.Size(46, 18);
            this.chkRunOnWed.TabIndex = 2;
            this.chkRunOnWed.Text = "Wed";
            this.chkRunOnWed.UseVisualStyleBackColor = true;
            // 
            // chkRunOnThu
            // 
            this.chkRunOnThu.AutoSize = true;
            this.chkRunOnThu.Location = new System.Drawing.Point(147, 4);
            this.chkRunOnThu.Name = "chkRunOnThu";
            this.chkRunOnThu.Size = new System.Drawing.Size(46, 18);
            this.chkRunOnThu.TabIndex = 3;
            this.chkRunOnThu.Text = "Thu";
            this.chkRunOnThu.UseVisualStyleBackColor = true;
            // 
            // chkRunOnFri
            // 
            this.chkRunOnFri.AutoSize = true;
            this.chkRunOnFri.Location = new System.Drawing.Point(194, 4);
            this.chkRunOnFri.Name = "chkRunOnFri";
            this.chkRunOnFri.Size = new System.Drawing.Size(46, 18);
            this.chkRunOnFri.TabIndex = 4;
            this.chkRunOnFri.Text = "Fri";
            this.chkRunOnFri.UseVisualStyleBackColor = true;
            // 
            // chkRunOnSat
            // 
            this.chkRunOnSat.AutoSize = true;
            this.chkRunOnSat.Location = new System.Drawing.Point(241, 4);
            this.chkRunOnSat.Name = "chkRunOnSat";
            this.chkRunOnSat.Size = new System.Drawing.Size(46, 18);
            this.chkRunOnSat.TabIndex = 5;
            this.chkRunOnSat.Text = "Sat";
            this.chkRunOnSat.UseVisualStyleBackColor = true;
            // 
            // chkRunOnSun
            // 
            this.chkRunOnSun.AutoSize = true;
            this.chkRunOnSun.Location = new System.Drawing.Point(288, 4);
            this.chkRunOnSun.Name = "chkRunOnSun";
            this.chkRunOnSun.Size = new System.Drawing.Size(46, 18);
            this.chkRunOnSun.TabIndex = 6;
            this.chkRunOnSun.Text = "Sun";
            this.chkRunOnSun.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(184, 222);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 25);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(265, 222);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // UC_SchedulerConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(label1);
            this.Controls.Add(this.rdoOneTimeExecution);
            this.Controls.Add(this.rdoDaily);
            this.Controls.Add(this.rdoMultipleExecutionPerDay);
            this.Controls.Add(label2);
            this.Controls.Add(this.dtpTimeToScheduleEvent);
            this.Controls.Add(label3);
            this.Controls.Add(this.nudRepeatJobIntervalInMinutes);
            this.Controls.Add(label4);
            this.Controls.Add(this.dtpRepeatUntil);
            this.Controls.Add(label5);
            this.Controls.Add(this.panelWeekDays);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UC_SchedulerConfiguration";
            this.Size = new System.Drawing.Size(348, 297);
            ((System.ComponentModel.ISupportInitialize)(this.nudRepeatJobIntervalInMinutes)).EndInit();
            this.panelWeekDays.ResumeLayout(false);
            this.panelWeekDays.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rdoOneTimeExecution;
        private System.Windows.Forms.RadioButton rdoDaily;
        private System.Windows.Forms.RadioButton rdoMultipleExecutionPerDay;
        private System.Windows.Forms.DateTimePicker dtpTimeToScheduleEvent;
        private System.Windows.Forms.NumericUpDown nudRepeatJobIntervalInMinutes;
        private System.Windows.Forms.DateTimePicker dtpRepeatUntil;
        private System.Windows.Forms.Panel panelWeekDays;
        private System.Windows.Forms.CheckBox chkRunOnMon;
        private System.Windows.Forms.CheckBox chkRunOnTue;
        private System.Windows.Forms.CheckBox chkRunOnWed;
        private System.Windows.Forms.CheckBox chkRunOnThu;
        private System.Windows.Forms.CheckBox chkRunOnFri;
        private System.Windows.Forms.CheckBox chkRunOnSat;
        private System.Windows.Forms.CheckBox chkRunOnSun;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
