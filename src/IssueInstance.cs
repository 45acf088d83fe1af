using System.Windows.Forms;

namespace PrilaTix
{
    /// <summary>
    /// One row of ShowIssueList: an optimization hint and the page it was found on.
    /// </summary>
    public partial class IssueInstance : UserControl
    {
        public IssueInstance(Issue _issue, string _url)
        {
            InitializeComponent();
            lblCategory.Text = Util.Issue_MasterCategory_UserFriendlyText(_issue.MasterCategory) + " / " + _issue.SubCategory.ToString();
            lblSeverity.Text = _issue.Severity.ToString() + " / " + _issue.Status.ToString();
            lblURL.Text = Util.N2S(_url);
            lblVerificationStatus.Text = Util.N2S(_issue.VerificationStatusDesc);
        }
    }
}
