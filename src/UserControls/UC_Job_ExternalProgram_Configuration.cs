/*
 * Edits an external-program job configuration inside a host form. Assigning the configuration
 * copies its fields into the controls. Continue checks that a command or path was entered, writes
 * the controls back into that same object and closes the host form with OK. Cancel closes it with
 * Cancel without writing anything back. Callers read the result through
 * ExternalProgram_Configuration after the form closes.
 */
using System;
using System.Windows.Forms;

namespace PrilaTix.UserControls
{
    public partial class UC_Job_ExternalProgram_Configuration : UserControl
    {
        /// <summary>
        /// Starts as a fresh instance, so the getter returns an object even if the setter is never
        /// used; the controls then keep their designer defaults.
        /// </summary>
        CJob_ExternalProgram_Configuration _ExternalProgram_Configuration = new CJob_ExternalProgram_Configuration();

        public CJob_ExternalProgram_Configuration ExternalProgram_Configuration
        {
            get
            {
                return _ExternalProgram_Configuration;
            }
            set
            {
                _ExternalProgram_Configuration = value;

                // The setter is the only place the controls are loaded from data, so a
                // configuration must be assigned for its values to appear.
                RestoreUIState_With_ConfigData();
            }
        }

        public UC_Job_ExternalProgram_Configuration()
        {
            InitializeComponent();
        }

        private void RestoreUIState_With_ConfigData()
        {
            try
            {
                this.txtShellCommandOrProgramFilePath.Text = this.ExternalProgram_Configuration.ShellCommandOrProgramFilePath;

                this.chkSupress_Output_Window.Checked = this.ExternalProgram_Configuration.Supress_Output_Window;

                this.txtSuccessCriteria_FilterResponseText.Text = this.ExternalProgram_Configuration.SuccessCriteria_FilterResponseText;

                this.txtFailureCriteria_FilterResponseText.Text = this.ExternalProgram_Configuration.FailureCriteria_FilterResponseText;
            }
            catch (Exception ex)
            {
                // A null configuration makes the reads above throw; the exception goes to
                // Util.Assert instead of out of the setter.
                Util.Assert(ex);
            }
        }

        private void Restore_ConfigData_With_UIState()
        {
            try
            {
                // Only the path is trimmed; the criteria texts are stored exactly as typed.
                this.ExternalProgram_Configuration.ShellCommandOrProgramFilePath = this.txtShellCommandOrProgramFilePath.Text.Trim();

                this.ExternalProgram_Configuration.Supress_Output_Window = this.chkSupress_Output_Window.Checked;

                this.ExternalProgram_Configuration.SuccessCriteria_FilterResponseText = this.txtSuccessCriteria_FilterResponseText.Text;

                this.ExternalProgram_Configuration.FailureCriteria_FilterResponseText = this.txtFailureCriteria_FilterResponseText.Text;
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        private bool ConfigData_IsValid_For_Submission()
        {
            // Whitespace-only input counts as empty: "   " trims to length 0.
            if (this.txtShellCommandOrProgramFilePath.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the shell command or program file path to run!", "Invalid Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void cmdContinue_Click(object sender, EventArgs e)
        {
            if (this.ConfigData_IsValid_For_Submission())
            {
                // Write-back happens only after validation passes, so a rejected submission leaves
                // the configuration object unchanged and the form open.
                this.Restore_ConfigData_With_UIState();
                this.FindForm().DialogResult = DialogResult.OK;
                this.FindForm().Close();
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.FindForm().DialogResult = DialogResult.Cancel;
            this.FindForm().Close();
        }
    }
}
