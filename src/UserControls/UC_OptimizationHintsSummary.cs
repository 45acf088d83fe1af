/*
 * Shows a one-line summary of site issues split into security, performance and other counts, plus
 * a total. RefreshProfile fills each read-only count box with a number and stores the matching
 * issue list in that box's Tag. Clicking a box opens a new issue list window for its Tag, and
 * Export saves the issue list of the shared site structure to a file. The panel starts disabled
 * and is enabled only after a refresh succeeds, so clicks cannot reach a box whose Tag is not yet
 * a list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PrilaTix.UserControls
{
    public partial class UC_OptimizationHintsSummary : UserControl
    {
        public UC_OptimizationHintsSummary()
        {
            InitializeComponent();
            // Clicks are wired to the count text boxes, not to the link labels beside them.
            SiteStats_HintsTotal.Click += SiteStats_Hints_Click;
            SiteStats_HintsSecurity.Click += SiteStats_Hints_Click;
            SiteStats_HintsPerfSEO.Click += SiteStats_Hints_Click;
            SiteStats_HintsOthers.Click += SiteStats_Hints_Click;
            cmdExport.Click += cmdExport_Click;
        }

        /// <summary>
        /// Lists the issues of the clicked count, which its Tag holds.
        /// </summary>
        private void SiteStats_Hints_Click(object sender, EventArgs e)
        {
            List<Issue> _issues = (List<Issue>)((Control)sender).Tag;
            ShowIssueList _issueList = new ShowIssueList();
            // The site structure passed here is always the global Program.AppDataStore.SS,
            // whatever was last given to RefreshProfile.
            _issueList.UpdateIssueList(ref _issues, ref Program.AppDataStore.SS);
            // Each click opens another window without waiting for earlier ones to close.
            _issueList.Show();
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            Program.AppDataStore.SS.SaveIssueListToFile();
        }

        public void RefreshProfile(SiteStructure _siteStructure)
        {
            try
            {
                // Disabling first and resetting every box and Tag means an early return or a
                // failure leaves nothing stale that can be clicked.
                SiteStats_panelHints.Enabled = false;

                SiteStats_HintsTotal.Text = "<not available>";
                SiteStats_HintsOthers.Text = "<not available>";
                SiteStats_HintsPerfSEO.Text = "<not available>";
                SiteStats_HintsSecurity.Text = "<not available>";

                SiteStats_HintsTotal.Tag = new List<Issue>();
                SiteStats_HintsOthers.Tag = new List<Issue>();
                SiteStats_HintsPerfSEO.Tag = new List<Issue>();
                SiteStats_HintsSecurity.Tag = new List<Issue>();

                // With the profiler feature off, the boxes keep showing "<not available>" and the
                // panel stays disabled.
                if (SSFeatures.Available_OptmizationProfiler == false)
                    return;
                

                List<Issue> listIssueTotal = new List<Issue>();
                List<Issue> listIssueOthers = new List<Issue>();
                List<Issue> listIssuePerfSEO = new List<Issue>();
                List<Issue> listIssueSecurity = new List<Issue>();

                foreach (Issue issue in _siteStructure.IssueTracker)
                {
                    listIssueTotal.Add(issue);

                    // Every issue counts toward the total and exactly one other group; for
                    // example, 2 DHTML_Security, 1 Server_Security, 1 Performance and 2 of any
                    // other category give Security 3, Performance & SEO 1, Others 2 and a total of
                    // 6.
                    if (issue.MasterCategory == Issue_MasterCategory.DHTML_Security || issue.MasterCategory == Issue_MasterCategory.Server_Security)
                        listIssueSecurity.Add(issue);
                    else if (issue.MasterCategory == Issue_MasterCategory.Performance)
                        listIssuePerfSEO.Add(issue);
                    else
                        listIssueOthers.Add(issue);
                }

                SiteStats_HintsTotal.Text = listIssueTotal.Count.ToString();
                SiteStats_HintsOthers.Text = listIssueOthers.Count.ToString();
                SiteStats_HintsPerfSEO.Text = listIssuePerfSEO.Count.ToString();
                SiteStats_HintsSecurity.Text = listIssueSecurity.Count.ToString();

                SiteStats_HintsTotal.Tag = listIssueTotal;
                SiteStats_HintsOthers.Tag = listIssueOthers;
                SiteStats_HintsPerfSEO.Tag = listIssuePerfSEO;
                SiteStats_HintsSecurity.Tag = listIssueSecurity;

                SiteStats_panelHints.Enabled = true;
            }
            catch (Exception ex)
            {
                // On failure the Tags are reset, but the text boxes may keep counts already
                // written; the exception then goes back to the caller.
                SiteStats_panelHints.Enabled = false;
                SiteStats_HintsTotal.Tag = new List<Issue>();
                SiteStats_HintsOthers.Tag = new List<Issue>();
                SiteStats_HintsPerfSEO.Tag = new List<Issue>();
                SiteStats_HintsSecurity.Tag = new List<Issue>();
                throw ex;
            }
        }
    }
}
