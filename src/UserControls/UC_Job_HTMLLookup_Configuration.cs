/*
 * Lets a user edit an HTML lookup job's settings, held in a CJob_HTMLLookup_Configuration object:
 * the URL, success checks on status code, response time and expected text, and failure checks on
 * unwanted text and word lists. Assigning the HTMLLookup_Configuration property copies the
 * object's values into the controls. Clicking Continue validates the controls, copies them back
 * into that same object and closes the hosting form with DialogResult.OK. Cancel closes the form
 * with DialogResult.Cancel without copying anything back. The word list links open a
 * Form_WordSelection dialog that replaces the shared DS.list_AbusingWords or DS.list_Spam_Words
 * dictionary when the user confirms.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PrilaTix.UserControls
{
    public partial class UC_Job_HTMLLookup_Configuration : UserControl
    {
        /// <summary>
        /// Default instance, so Continue has an object to fill even when no configuration was
        /// supplied; the property setter replaces it outright.
        /// </summary>
        CJob_HTMLLookup_Configuration _HTMLLookup_Configuration = new CJob_HTMLLookup_Configuration();

        public CJob_HTMLLookup_Configuration HTMLLookup_Configuration
        {
            get
            {
                return _HTMLLookup_Configuration;
            }
            set
            {
                _HTMLLookup_Configuration = value;

                // Pushes the new object's values into the controls at once, so the controls must
                // already exist; both constructors run InitializeComponent first.
                RestoreUIState_With_ConfigData();
            }
        }

        public UC_Job_HTMLLookup_Configuration()
        {
            InitializeComponent();

            // The static variations list is built only while it is still empty, so later instances
            // reuse it until linkAbusingWords_LinkClicked rebuilds it.
            if (CJob_HTMLLookup_Configuration.AbusingWords_Variations.Count == 0)
            {
                CJob_HTMLLookup_Configuration.UpdateList_AbusingWords_Variations();
            }

        }

        public UC_Job_HTMLLookup_Configuration(CJob_HTMLLookup_Configuration _HTMLLookup_Configuration)
        {
            InitializeComponent();

            // Goes through the property rather than the field, which the parameter shadows here,
            // so the controls are filled from the passed configuration.
            this.HTMLLookup_Configuration = _HTMLLookup_Configuration;

            if (CJob_HTMLLookup_Configuration.AbusingWords_Variations.Count == 0)
            {
                CJob_HTMLLookup_Configuration.UpdateList_AbusingWords_Variations();
            }

        }


        private void RestoreUIState_With_ConfigData()
        {
            try
            {
                this.chkScanAbusingWords.Checked = this.HTMLLookup_Configuration.
                    FailureCriteria_ScanForAbusingWords;

                this.chkScanSpamWords.Checked = this.HTMLLookup_Configuration.
                    FailureCriteria_ScanForSpamWords;

                this.chkSuccessCriteria_VerifyStatusCode_Is_200.Checked = this.HTMLLookup_Configuration.
                    SuccessCriteria_Verify_StatusCode_Is_200;

                this.chkSuccessCriteria_VerifyResponseTime.Checked = this.HTMLLookup_Configuration.
                    SuccessCriteria_Verify_MaxResponseTime;

                // A value outside the control's 0 to 100000 range throws here; the catch hands it
                // to Util.Assert, and the URL and text boxes below keep their current text.
                this.nudSuccessCriteria_MaxResponseTime.Value = this.HTMLLookup_Configuration.
                    SuccessCriteria_MaxResponseTime;

                // An empty stored URL leaves the box's existing text, such as the sample URL, in
                // place rather than clearing it.
                if (this.HTMLLookup_Configuration.URL.Length > 0)
                {
                    this.txtURL.Text = this.HTMLLookup_Configuration.URL;
                }

                this.txtFailureCriteria_FilterResponseText.Text = this.HTMLLookup_Configuration.
                    FailureCriteria_Verify_ResponseText;

                this.txtSuccessCriteria_FilterResponseText.Text = this.HTMLLookup_Configuration.
                    SuccessCriteria_Verify_ResponseText;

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
                this.HTMLLookup_Configuration.FailureCriteria_ScanForAbusingWords =
                    this.chkScanAbusingWords.Checked;

                this.HTMLLookup_Configuration.FailureCriteria_ScanForSpamWords =
                    this.chkScanSpamWords.Checked;

                this.HTMLLookup_Configuration.SuccessCriteria_Verify_StatusCode_Is_200 =
                    this.chkSuccessCriteria_VerifyStatusCode_Is_200.Checked;

                this.HTMLLookup_Configuration.SuccessCriteria_Verify_MaxResponseTime =
                    this.chkSuccessCriteria_VerifyResponseTime.Checked;

                // The control's range of 0 to 100000 keeps this conversion within int.
                this.HTMLLookup_Configuration.SuccessCriteria_MaxResponseTime =
                    Convert.ToInt32(this.nudSuccessCriteria_MaxResponseTime.Value);

                this.HTMLLookup_Configuration.URL = this.txtURL.Text;

                this.HTMLLookup_Configuration.FailureCriteria_Verify_ResponseText =
                    this.txtFailureCriteria_FilterResponseText.Text;

                this.HTMLLookup_Configuration.SuccessCriteria_Verify_ResponseText =
                    this.txtSuccessCriteria_FilterResponseText.Text;

            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }


        private bool ConfigData_IsValid_For_Submission()
        {
            try
            {
                string msg;

                if (this.txtURL.Text.Trim().Length == 0)
                {
                    msg = "Please enter the webpage URL to monitor!"; 
                    MessageBox.Show(msg, "Invalid Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                    return false;

                }

                try
                {
                    System.Uri url = new Uri(this.txtURL.Text.Trim());
                }
                catch
                {
                    msg = "Please enter a valid URL to monitor!"; 
                    MessageBox.Show(msg, "Invalid Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                    return false;


                }


                // With every check off and both text boxes blank the job would test nothing, so
                // the status code check is switched on and submission still goes ahead.
                if (this.txtFailureCriteria_FilterResponseText.Text.Trim().Length == 0 &&
                    this.txtSuccessCriteria_FilterResponseText.Text.Trim().Length == 0 &&
                    !this.chkScanAbusingWords.Checked && !this.chkScanSpamWords.Checked &&
                    !this.chkSuccessCriteria_VerifyResponseTime.Checked &&
                    !this.chkSuccessCriteria_VerifyStatusCode_Is_200.Checked)
                {
                    this.chkSuccessCriteria_VerifyStatusCode_Is_200.Checked = true;

                }
                return true;
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
                // Any unexpected error blocks submission, so the configuration object is not
                // overwritten.
                return false;
            }
        }


        private void txtURL_Enter(object sender, EventArgs e)
        {
            if (this.txtURL.Text.StartsWith("http://www."))
            {
                this.txtURL.Select("http://www.".Length, this.txtURL.Text.Length);
            }

        }


        private void chkSuccessCriteria_VerifyStatusCode_Is_200_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cmdContinue_Click(object sender, EventArgs e)
        {
            // Validation runs before the copy, so a rejected entry never reaches the configuration
            // object; the caller reads DialogResult to learn whether to use it.
            if (this.ConfigData_IsValid_For_Submission())
            {
                this.Restore_ConfigData_With_UIState();
                this.FindForm().DialogResult = DialogResult.OK;
                this.FindForm().Close();
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Control edits are dropped, but word lists changed through the links have already
            // been replaced in DS.
            this.FindForm().DialogResult = DialogResult.Cancel;
            this.FindForm().Close();

        }

        private void UC_Job_HTMLLookup_Configuration_Load(object sender, EventArgs e)
        {

        }

        private void txtURL_Leave(object sender, EventArgs e)
        {
            string txt = this.txtURL.Text.Trim();

            // Continue stays disabled while the URL box is left blank and is re-enabled on the
            // next leave with text.
            this.cmdContinue.Enabled = txt.Length > 0;

            if (this.cmdContinue.Enabled)
            {
                if (!txt.ToLowerInvariant().StartsWith("http"))
                {
                    this.txtURL.Text = "http://" + txt;
                }
            }

        }

        private void linkAbusingWords_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passing the DS field by ref lets the dialog's result replace the shared dictionary
            // itself; the variations list is then rebuilt from it.
            updateWordList(ref DS.list_AbusingWords);

            CJob_HTMLLookup_Configuration.UpdateList_AbusingWords_Variations();
        }
        
        
        
        private void updateWordList(ref Dictionary<string, bool> _wordList)
        {
            try
            {
                // The host form's TopMost is cleared while the modal word dialog is open so the
                // dialog is not hidden behind it, then restored to its earlier value.
                bool IsFormTopMost = this.FindForm().TopMost;

                if(IsFormTopMost)
                    this.FindForm().TopMost = false;

                Form_WordSelection frmWordSelection = new Form_WordSelection();
                frmWordSelection.UpdateUIList_With_WordList(_wordList);
                frmWordSelection.ShowDialog();

                // Only OK replaces the dictionary; any other result keeps the caller's list
                // unchanged.
                if (frmWordSelection.DialogResult == DialogResult.OK)
                {
                    _wordList = frmWordSelection.SelectedWordsList;
                }
                frmWordSelection.Dispose();

                this.FindForm().TopMost = IsFormTopMost;

            }
            catch (Exception ex)
            {
                Util.ShowError(ex.Message);
            }

        }

        private void linkSpamWords_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Unlike the abusing words link, no variations list is rebuilt after this list
            // changes.
            updateWordList(ref DS.list_Spam_Words);

        }
    }
}
