/*
 * A Windows form that compares two texts, an original in the top box and a new one in the second,
 * and writes what they share into the results box. Start Match runs a TextFinder forward scan and
 * trims its result with the density value. It then runs a second TextFinder over the new text and
 * those first matches, passing in the first finder's source array. Its results can be filtered
 * against a letters-only copy of the original. Start Pattern Match hands both texts and the
 * density to WordMatch and prints its word lists and duplicate phrases, and both handlers clear
 * the results box before appending to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Web;
using System.Xml.XPath;

namespace PrilaTix
{
    public class Form1 : Form
    {
        private IContainer components;
        private Button cmdStartMatch;
        private RichTextBox txtOriginalWork;
        private RichTextBox txtNewPublishing;
        private RichTextBox txtResults;
        /// <summary>
        /// Its value, kept between 2 and 500 by the designer settings, is passed as the density
        /// argument to both TextFinder trims and to WordMatch.
        /// </summary>
        private NumericUpDown txtDuplicationSearchDensity;
        /// <summary>
        /// When checked, reverse-scan phrases are kept only if their letters-only form occurs in
        /// the letters-only original; when unchecked every phrase is printed.
        /// </summary>
        private CheckBox chkExactMatch;
        /// <summary>
        /// When checked, both handlers also dump their intermediate arrays or word lists before the
        /// match results.
        /// </summary>
        private CheckBox chkDebugInfo;
        private Button cmdPatternMatch;
        private Button cmdBuildSiteStructure;
        private Controls.ToolbarControls toolbarControls1;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cmdStartMatch = new System.Windows.Forms.Button();
            this.txtOriginalWork = new System.Windows.Forms.RichTextBox();
            this.txtNewPublishing = new System.Windows.Forms.RichTextBox();
            this.txtResults = new System.Windows.Forms.RichTextBox();
            this.txtDuplicationSearchDensity = new System.Windows.Forms.NumericUpDown();
            this.chkExactMatch = new System.Windows.Forms.CheckBox();
            this.chkDebugInfo = new System.Windows.Forms.CheckBox();
            this.cmdPatternMatch = new System.Windows.Forms.Button();
            this.cmdBuildSiteStructure = new System.Windows.Forms.Button();
            this.toolbarControls1 = new PrilaTix.Controls.ToolbarControls();
            ((System.ComponentModel.ISupportInitialize)(this.txtDuplicationSearchDensity)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdStartMatch
            // 
            this.cmdStartMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdStartMatch.Location = new System.Drawing.Point(986, 493);
            this.cmdStartMatch.Name = "cmdStartMatch";
            this.cmdStartMatch.Size = new System.Drawing.Size(105, 30);
            this.cmdStartMatch.TabIndex = 0;
            this.cmdStartMatch.Text = "Start Match";
            this.cmdStartMatch.UseVisualStyleBackColor = true;
            this.cmdStartMatch.Click += new System.EventHandler(this.cmdStartMatch_Click);
            // 
            // txtOriginalWork
            // 
            this.txtOriginalWork.Location = new System.Drawing.Point(13, 13);
            this.txtOriginalWork.Name = "txtOriginalWork";
            this.txtOriginalWork.Size = new System.Drawing.Size(966, 109);
            this.txtOriginalWork.TabIndex = 1;
            this.txtOriginalWork.Text = "";
            // 
            // txtNewPublishing
            // 
            this.txtNewPublishing.Location = new System.Drawing.Point(13, 128);
            this.txtNewPublishing.Name = "txtNewPublishing";
            this.txtNewPublishing.Size = new System.Drawing.Size(966, 111);
            this.txtNewPublishing.TabIndex = 2;
            this.txtNewPublishing.Text = "";
            // 
            // txtResults
            // 
            this.txtResults.Location = new System.Drawing.Point(13, 245);
            this.txtResults.Name = "txtResults";
            this.txtResults.Size = new System.Drawing.Size(966, 278);
            this.txtResults.TabIndex = 3;
            this.txtResults.Text = "";
            // 
            // txtDuplicationSearchDensity
            // 
            this.txtDuplicationSearchDensity.Location = new System.Drawing.Point(986, 44);
            this.txtDuplicationSearchDensity.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.txtDuplicationSearchDensity.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.txtDuplicationSearchDensity.Name = "txtDuplicationSearchDensity";
            this.txtDuplicationSearchDensity.Size = new System.Drawing.Size(90, 20);
            this.txtDuplicationSearchDensity.TabIndex = 4;
            this.txtDuplicationSearchDensity.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // chkExactMatch
            // 
            this.chkExactMatch.AutoSize = true;
            this.chkExactMatch.Checked = true;
            this.chkExactMatch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExactMatch.Location = new System.Drawing.Point(990, 419);
            this.chkExactMatch.Name = "chkExactMatch";
            this.chkExactMatch.Size = new System.Drawing.Size(86, 17);
            this.chkExactMatch.TabIndex = 5;
            this.chkExactMatch.Text = "Exact Match";
            this.chkExactMatch.UseVisualStyleBackColor = true;
            // 
            // chkDebugInfo
            // 
            this.chkDebugInfo.AutoSize = true;
            this.chkDebugInfo.Checked = true;
            this.chkDebugInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDebugInfo.Location = new System.Drawing.Point(986, 70);
            this.chkDebugInfo.Name = "chkDebugInfo";
            this.chkDebugInfo.Size = new System.Drawing.Size(79, 17);
            this.chkDebugInfo.TabIndex = 6;
            this.chkDebugInfo.Text = "Debug Info";
            this.chkDebugInfo.UseVisualStyleBackColor = true;
            // 
            // cmdPatternMatch
            // 
            this.cmdPatternMatch.Location = new System.Drawing.Point(985, 442);
            this.cmdPatternMatch.Name = "cmdPatternMatch";
            this.cmdPatternMatch.Size = new System.Drawing.Size(105, 45);
            this.cmdPatternMatch.TabIndex = 7;
            this.cmdPatternMatch.Text = "Start Pattern Match";
            this.cmdPatternMatch.UseVisualStyleBackColor = true;
            this.cmdPatternMatch.Click += new System.EventHandler(this.cmdPatternMatch_Click);
            // 
            // cmdBuildSiteStructure
            // 
            this.cmdBuildSiteStructure.Location = new System.Drawing.Point(986, 99);
            this.cmdBuildSiteStructure.Name = "cmdBuildSiteStructure";
            this.cmdBuildSiteStructure.Size = new System.Drawing.Size(90, 49);
            this.cmdBuildSiteStructure.TabIndex = 8;
            this.cmdBuildSiteStructure.Text = "SS";
            this.cmdBuildSiteStructure.UseVisualStyleBackColor = true;
            this.cmdBuildSiteStructure.Click += new System.EventHandler(this.cmdBuildSiteStructure_Click);
            // 
            // toolbarControls1
            // 
            this.toolbarControls1.AllowClose = true;
            this.toolbarControls1.AllowMinimize = true;
            this.toolbarControls1.AutoHandleEvents = true;
            this.toolbarControls1.AutoRemoveParentToolbar = true;
            this.toolbarControls1.BackColor = System.Drawing.Color.Transparent;
            this.toolbarControls1.Location = new System.Drawing.Point(1006, 1);
            this.toolbarControls1.Name = "toolbarControls1";
            this.toolbarControls1.Size = new System.Drawing.Size(58, 26);
            this.toolbarControls1.TabIndex = 9;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1102, 541);
            this.ControlBox = false;
            this.Controls.Add(this.toolbarControls1);
            this.Controls.Add(this.cmdBuildSiteStructure);
            this.Controls.Add(this.cmdPatternMatch);
            this.Controls.Add(this.chkDebugInfo);
            this.Controls.Add(this.chkExactMatch);
            this.Controls.Add(this.txtDuplicationSearchDensity);
            this.Controls.Add(this.txtResults);
            this.Controls.Add(this.txtNewPublishing);
            this.Controls.Add(this.txtOriginalWork);
            this.Controls.Add(this.cmdStartMatch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.txtDuplicationSearchDensity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Code
        public Form1()
        {
            InitializeComponent();
            txtOriginalWork.Text = "and the Information the operations and the their information and information systems and";
            txtNewPublishing.Text = "the operations and assets and the their information and information systems and";
            // Sample texts and a density of 3 are loaded after InitializeComponent, replacing the
            // designer's empty text and value of 2.
            txtDuplicationSearchDensity.Value = 3;

            // Overrides the designer's checked state, so the form opens with debug output off.
            chkDebugInfo.Checked = false;
        }

        private void cmdStartMatch_Click(object sender, EventArgs e)
        {
            Boolean     _debugMode = chkDebugInfo.Checked;
            txtResults.Text = String.Empty;
            string      _prevResult, _result = "";
            string _originalStr = txtOriginalWork.Text;
            string _secondStr = txtNewPublishing.Text;

            TextFinder _txtFinder = new TextFinder(_originalStr, _secondStr);

            _txtFinder.StartSearch();
            // The density is converted from decimal to int; the control only allows whole numbers
            // from 2 to 500.
            List<string> _lstMatchingSections = _txtFinder.trimShortDuplicatePhraseFromTargetArray(Convert.ToInt32(txtDuplicationSearchDensity.Value));

            //---Display Original Source Array--------------------------------------------
            if (_debugMode)
                foreach (KeyValuePair<int, string> item in _txtFinder.sourceArray) { txtResults.Text += item.Value + Environment.NewLine; }

            //---Display Target Array------------------------------------------------------
            if (_debugMode)
            {
                txtResults.Text += Environment.NewLine + "Target Array Data======================" + Environment.NewLine;

                string _itemValue = "";
                foreach (int item in _txtFinder.targetArray)
                {
                    // TryGetValue leaves _itemValue null when the index is missing, and
                    // concatenating null adds nothing, so such entries print as blank lines.
                    _itemValue = ""; _txtFinder.sourceArray.TryGetValue(item, out _itemValue);
                    txtResults.Text += _itemValue + Environment.NewLine;
                }
            }

            txtResults.Text += Environment.NewLine + "Match found in initial scan===================" + Environment.NewLine;
            _prevResult = "";
            // Each forward match goes on its own line; the joined text becomes the second text for
            // the reverse scan.
            foreach (string s in _lstMatchingSections) { _prevResult += s + "\r\n"; }
            txtResults.Text += _prevResult;

            //---Reverse Matching ---- [First Match Ends] --------------------------------
            txtResults.Text += Environment.NewLine + "Starting Reverse Match++++++++++++++++++++++++++++" + Environment.NewLine;

            var _txtFinder2 = new TextFinder(txtNewPublishing.Text, _prevResult);
            // The reverse scan is given the first finder's source array by reference, so the
            // second search works against the entries built in the forward pass.
            _txtFinder2.StartReverseScan(ref _txtFinder.sourceArray);
            List<string> _lstMatchingSections2 = _txtFinder2.trimShortDuplicatePhraseFromTargetArray(Convert.ToInt32(txtDuplicationSearchDensity.Value));

            //---Display Original Source Array--------------------------------------------
            if (_debugMode)
                foreach (KeyValuePair<int, string> item in _txtFinder2.sourceArray) { txtResults.Text += item.Value + Environment.NewLine; }

            //---Display Target Array------------------------------------------------------
            if (_debugMode)
            {
                txtResults.Text += Environment.NewLine + "Target Array Data========================" + Environment.NewLine;

                string _itemValue = "";
                foreach (int item in _txtFinder2.targetArray)
                {
                    _itemValue = ""; _txtFinder2.sourceArray.TryGetValue(item, out _itemValue);
                    txtResults.Text += _itemValue + " - " + item.ToString() + Environment.NewLine;
                }
            }

            txtResults.Text += Environment.NewLine + "Match found in reverse scan===================" + Environment.NewLine;

            // --------- Generate normalized string for second match
            int _charCode; string _charText = string.Empty;
            string _normalizedOriginal = string.Empty;
            foreach (char _char in txtOriginalWork.Text.ToCharArray())
            {
                // Each character becomes one ASCII byte; the ASCII encoder turns any non-ASCII
                // character into '?' (63), which then counts as a non-letter.
                _charText = _char.ToString(); _charCode = Encoding.ASCII.GetBytes(_charText)[0];

                // Only A-Z (65-90) and a-z (97-122) survive, lowercased; everything else becomes
                // one space, so "Info-Sys!" becomes "info sys " with the same length.
                if ((_charCode < 65) || (_charCode > 90 && _charCode < 97) || (_charCode > 122))
                { _normalizedOriginal += " "; }
                else { _normalizedOriginal += _charText.ToLower(); }
            }

            string _normalizedPhrase = string.Empty;
            foreach (string s in _lstMatchingSections2)
            {
                if (chkExactMatch.Checked)
                {
                    _normalizedPhrase = string.Empty;
                    foreach (char _char in s.ToCharArray())
                    {
                        _charText = _char.ToString(); _charCode = Encoding.ASCII.GetBytes(_charText)[0];

                        if ((_charCode < 65) || (_charCode > 90 && _charCode < 97) || (_charCode > 122))
                        { _normalizedPhrase += " "; }
                        else { _normalizedPhrase += _charText.ToLower(); }
                    }

                    // The trimmed phrase must appear as a substring of the normalized original,
                    // including its inner spaces, so "and, the" ("and  the") does not match "and
                    // the".
                    if (_normalizedOriginal.Contains(_normalizedPhrase.Trim())) { txtResults.Text += s + Environment.NewLine; }
                }
                else { txtResults.Text += s + Environment.NewLine; }
            }            
        }

        private void cmdPatternMatch_Click(object sender, EventArgs e)
        {
            Boolean _debugMode = chkDebugInfo.Checked;

            txtResults.Text = String.Empty;

            var _wrdMatch = new WordMatch(txtOriginalWork.Text, txtNewPublishing.Text, Convert.ToInt32(txtDuplicationSearchDensity.Value));
            if (_debugMode)
            {
                // ------------ OriginalWork Word list -------------
                txtResults.Text += "=====OriginalWork Word List=====" + Environment.NewLine;
                // Lines marked (X) are original words whose DuplicateImpression flag is set.
                foreach (var item in _wrdMatch.wm_OriginalWork_WordList) { txtResults.Text += item.Value.Position + "; " + item.Value.NormalizedText + (item.Value.DuplicateImpression ? "    (X)" : "") + Environment.NewLine; }

                txtResults.Text += Environment.NewLine + "=====NewWork Word List=========" + Environment.NewLine;
                foreach (var item in _wrdMatch.wm_NewWork_WordList)
                {
                    txtResults.Text += item.Value.Position + "; " + item.Value.NormalizedText;
                    // Each bracketed number is one entry of that new-work word's MatchingWorkIDs
                    // list.
                    foreach (int i in item.Value.MatchingWorkIDs) { txtResults.Text += " [" + i.ToString() + "]"; }
                    txtResults.Text += Environment.NewLine;
                }
            }
            else
            {
                txtResults.Text += "=====Done=====" + Environment.NewLine;
            }

            txtResults.Text += Environment.NewLine + "=====Duplicate Phrase Found=====" + Environment.NewLine;
            foreach (var item in _wrdMatch.wm_DuplicatePhraseList) { txtResults.Text += item + Environment.NewLine; }

            // --- Testing LookupMatchingIDs
            var _lstIDMatch = new List<int>(3); _lstIDMatch.Add(42); _lstIDMatch.Add(43); _lstIDMatch.Add(44);
            // The word list is passed by reference, and the returned value is appended to the
            // results as text.
            txtResults.Text += _wrdMatch.LookupMatchingIDs(_lstIDMatch, ref _wrdMatch.wm_NewWork_WordList);
        }
        #endregion
        private void cmdBuildSiteStructure_Click(object sender, EventArgs e)
        {
        }

        private void toolbarControls1_CloseButtonClick(object sender, EventArgs e)
        {
        }

        private void toolbarControls1_MinimizeButtonClick(object sender, EventArgs e)
        {

        }
    }
}
