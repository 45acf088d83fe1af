/*
 * Shows a scheduled service's job configuration in a PropertyGrid that fills this WinForms user
 * control. InitializeComponent creates and wires the grid, the constructor then docks it, and
 * callers pass in a service through RefreshScheduleConfigurationView to display its configuration
 * view. Edits are not blocked; each changed value only raises a warning message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PrilaTix.UserControls
{
    public class UC_MonitoringJob_Configuration_Editor : UserControl
    {
        private IContainer components;
        public PropertyGrid pgJobConfig;

        public UC_MonitoringJob_Configuration_Editor()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because pgJobConfig is created there; before it the
            // field is null and the catch would swallow the exception.
            InitializeControls();
        }

        #region Load control

        private void UC_MonitoringJob_Configuration_Editor_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region Intialize controls

        private void InitializeControls()
        {
            try
            {
                this.pgJobConfig.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        #endregion

        #region Update controls

        /// <summary>
        /// A null service or Job throws before the grid is touched, so the exception goes to
        /// Util.Assert and the previous object stays shown.
        /// </summary>
        public void RefreshScheduleConfigurationView(CScheduledService _scheduledService)
        {
            try
            {
                this.pgJobConfig.SelectedObject = _scheduledService.Job.JobConfiguration_DataView;
                this.pgJobConfig.Refresh();
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        #endregion

        #region Edit mode property grid event handlers

        /// <summary>
        /// This fires after the grid has already written the new value into the selected object;
        /// the message does not undo it.
        /// </summary>
        private void pgJobConfig_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // This a currently a read only property grid.
            MessageBox.Show("The job configuration is read only. Any changes made would be replaced with original value on refresh.");
        }

        private void pgJobConfig_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer components are released only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The location and size set here are overridden at run time by the Fill docking applied in
        /// InitializeControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.pgJobConfig = new PropertyGrid();
            this.SuspendLayout();
            // 
            // pgJobConfig
            // 
            this.pgJobConfig.BackColor = Color.White;
            this.pgJobConfig.CommandsDisabledLinkColor = Color.White;
            this.pgJobConfig.HelpBackColor = Color.White;
            this.pgJobConfig.LineColor = Color.FromArgb(224, 224, 224);
            this.pgJobConfig.Location = new Point(3, 3);
            this.pgJobConfig.Name = "pgJobConfig";
            this.pgJobConfig.Size = new Size(469, 313);
            this.pgJobConfig.TabIndex = 1;
            this.pgJobConfig.PropertyValueChanged += new PropertyValueChangedEventHandler(this.pgJobConfig_PropertyValueChanged);
            this.pgJobConfig.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(this.pgJobConfig_SelectedGridItemChanged);
            // 
            // UC_MonitoringJob_Configuration_Editor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pgJobConfig);
            this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UC_MonitoringJob_Configuration_Editor";
            this.Size = new Size(528, 320);
            this.Load += new EventHandler(this.UC_MonitoringJob_Configuration_Editor_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
