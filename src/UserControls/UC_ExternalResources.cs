/*
 * Shows how many external scripts, style sheets and images a site structure holds. RefreshProfile
 * resets the three read-only boxes to "<not available>" and disables the panel, counts the entries
 * of the external resource list by content type, writes the counts, and stores a "type|count"
 * string in each link label's Tag. It re-enables the panel only after every step succeeds.
 */
using System;
using System.Windows.Forms;

namespace PrilaTix.UserControls
{
    public partial class UC_ExternalResources : UserControl
    {
       
        public UC_ExternalResources()
        {
            InitializeComponent();
        }

        public void RefreshProfile(SiteStructure _siteStructure)
        {
            try
            {
                // Disabling first means a failure partway through leaves the panel disabled with
                // placeholders instead of stale counts.
                SiteStats_panelDomainLinking.Enabled = false;
                SiteStats_ExternalScriptsCount.Text = "<not available>";
                SiteStats_ExternalCSSLinksCount.Text = "<not available>";
                SiteStats_ExternalIMGCount.Text = "<not available>";

                int _extJSCount = 0;
                int _extCSSCount = 0;
                int _extIMGCount = 0;
                // Entries of any other content type are skipped. An empty list shows "0" in all
                // three boxes. Two style sheets and one image give "0", "2" and "1".
                foreach (CExternalContent _resource in _siteStructure.ExternalResources_MasterList.Values)
                {
                    if (_resource.ResourseType == ContentType.File_CSS)
                    {
                        _extCSSCount++;
                    }
                    else if (_resource.ResourseType == ContentType.File_JS)
                    {
                        _extJSCount++;
                    }
                    else if (_resource.ResourseType == ContentType.IMG)
                    {
                        _extIMGCount++;
                    }
                }

                SiteStats_ExternalScriptsCount.Text = _extJSCount.ToString();
                SiteStats_ExternalCSSLinksCount.Text = _extCSSCount.ToString();
                SiteStats_ExternalIMGCount.Text = _extIMGCount.ToString();

                // Each Tag is the content type's name, a "|", then the count, so three scripts
                // give File_JS's name followed by "|3".
                SiteStats_lblExternalLinks_Scripts.Tag = ContentType.File_JS.ToString() + "|" + _extJSCount.ToString();
                SiteStats_lblExternalLinks_CSSLinks.Tag = ContentType.File_CSS.ToString() + "|" + _extCSSCount.ToString();
                SiteStats_lblExternalLinks_IMG.Tag = ContentType.IMG.ToString() + "|" + _extIMGCount.ToString();

                SiteStats_panelDomainLinking.Enabled = true;

            }
            catch (Exception _ex)
            {
                throw _ex;
            }
        }       
    }
}
