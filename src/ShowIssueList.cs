/*
 * Form that lists issues, each shown as an IssueInstance control docked to the top of the
 * scrollable panelIssueContainer. Callers add one issue with an explicit URL, or a whole list
 * whose URLs come from the site structure by each issue's LinkID. Failures are reported through
 * Util.ShowError instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PrilaTix
{
    public partial class ShowIssueList : Form
    {
        #region Constructor

        public ShowIssueList()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        private void ShowIssueList_Load(object sender, EventArgs e)
        {
            // Setting Height raises Resize, so the container is resized for a 600-pixel window.
            this.Height = 600;
        }

        #endregion

        #region Methods

        public void UpdateIssueList(Issue _issue, string _url)
        {
            try
            {
                IssueInstance _iss = null;
                _iss = new IssueInstance(_issue, _url);
                _iss.Dock = DockStyle.Top;
                panelIssueContainer.Controls.Add(_iss);

            }
            catch (Exception err)
            {
                Util.ShowError("Show Optimization Hints...", err);
            }
        }

        public void UpdateIssueList(ref List<Issue> _issueTracker, ref SiteStructure _siteStructure)
        {
            try
            {
                IssueInstance _iss = null;

                // An exception from any issue ends the loop; controls already added stay in the
                // panel and one error is shown.
                foreach (Issue _issue in _issueTracker)
                {
                    _iss = new IssueInstance(_issue, _siteStructure.GetLinkURLByLinkIndex(_issue.LinkID));
                    _iss.Dock = DockStyle.Top;
                    panelIssueContainer.Controls.Add(_iss);
                }
            }
            catch (Exception err)
            {
                Util.ShowError("Show Optimization Hints...", err);
            }
        }

        private void ShowIssueList_Resize(object sender, EventArgs e)
        {
            try
            {
                panelIssueContainer.Width = this.Width - 10;
                // Example: a 600-high window minus the 28-high filter panel minus 50 gives a
                // 522-high container.
                panelIssueContainer.Height = this.Height - panelFilterOptions.Height - 50;
                panelIssueContainer.Top = panelFilterOptions.Height;
            }
            catch { }
        }
        #endregion
    }
}
