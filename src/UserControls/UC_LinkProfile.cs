/*
 * Shows link statistics for a crawled site structure. RefreshProfile reads two totals straight
 * from its collections, then tallies verified, failed, external and invalid-expression links in
 * one pass over SiteLinks and writes each count into a read-only text box. A null structure
 * returns early, leaving the boxes at their previous text, initially "<not available>".
 */
using System.Windows.Forms;
using System.Net;

namespace PrilaTix.UserControls
{
    public partial class UC_LinkProfile : UserControl
    {
        public UC_LinkProfile()
        {
            InitializeComponent();
        }

        public void RefreshProfile(SiteStructure _siteStructure)
        {
            #region Refresh Internal Links

            if (_siteStructure == null)
                return;

            try
            {
                #region Profile

                SiteStats_TotalSiteLinks.Text = _siteStructure.SiteLinks.Count.ToString();
                SiteStats_TotalUniqueLinks.Text = _siteStructure.AllLinks_WithoutQS.Count.ToString();

                int _countVerifiedLinks = 0;
                int _countExternalDomain = 0;
                int _countContainsInvalidExpr = 0;
                int _countIndexingErrors = 0;

                foreach (LinkTree _link in _siteStructure.SiteLinks.Values)
                {
                    // Only links whose request was sent are classified. A sent link is verified
                    // only if the request did not fail and the status was 200 OK; a 404 or a
                    // failed request counts as an indexing error. Unsent links count as neither.
                    if (_link.URI_Request_SentToServer)
                    {
                        if ((_link.DocumentRequestFailed == false) && (_link.StatusCode == HttpStatusCode.OK))
                            _countVerifiedLinks += 1;
                        else
                            _countIndexingErrors += 1;
                    }

                    // These counts do not depend on whether a request was sent, so one link can
                    // add to several counters.
                    if (_link.ExternalDomain)
                        _countExternalDomain += 1;

                    if (_link.ContainsInvalidExpression)
                        _countContainsInvalidExpr += 1;
                }

                SiteStats_TotalVerifiedLinks.Text = _countVerifiedLinks.ToString();
                SiteStats_TotalLinks_ExternalDomains.Text = _countExternalDomain.ToString();
                SiteStats_TotalLinks_InvalidExpr.Text = _countContainsInvalidExpr.ToString();
                SiteStats_TotalIndexingErrors.Text = _countIndexingErrors.ToString();
                #endregion

                // Any exception above skips this line and leaves the boxes written so far updated
                // and the rest unchanged.
                SiteStats_panelLinks.Enabled = true;
            }
            catch { }
            #endregion		
        }
    }
}
