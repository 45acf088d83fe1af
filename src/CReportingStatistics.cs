/*
 * Builds summary counts for a crawled site from a SiteStructure: link outcomes, external resources
 * by type, and optimization issues by category. RefreshProfile first resets and recounts the
 * figures, setting StatisticsAvailable only when that pass finishes. It then calls
 * SplitNCapture_OptimizationHints_List to rebuild per-category issue lists and a per-rule index of
 * CRuleNPageIndex entries. The two stages are wrapped separately, so a failure in counting still
 * lets the grouping run, and the site domain is recorded afterwards in both cases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace PrilaTix
{
    /// <summary>
    /// Holds, for one rule, the link IDs of the issues raised under it and the category of the last
    /// such issue.
    /// </summary>
    public class CRuleNPageIndex
    {
        public Issue_MasterCategory MasterCategory;
        public string MasterCategory_UserFriendly_Text
        {
            get
            {
                // Computed on every read from the current MasterCategory, so it follows later
                // changes to that field.
                return Util.Issue_MasterCategory_UserFriendlyText(MasterCategory);
            }
        }
        public List<Int32> IssueList = new List<Int32>();
    }

    public class CReportingStatistics
    {
        public Boolean StatisticsAvailable;

        /* Overall Links */
        public Int32 TotalLinks;
        public Int32 VerifiedLinks;
        public Int32 UniqueLinks;
        public Int32 SkippedLinks;
        public Int32 BrokenLinks;
        public Int32 ExternalLinks;

        /* External Resources */
        public Int32 TotalExternalResources { get { return ExternalScripts + ExternalCSS + ExternalImage;} }
        public Int32 ExternalScripts;
        public Int32 ExternalCSS;
        public Int32 ExternalImage;

        public Int32 IndexingErrorsCount;

        /* Optimization Hints "OPHints_" */
        public Int32 OPHints_Total;
        public Int32 OPHints_Server;
        public Int32 OPHints_Security;
        public Int32 OPHints_Performance;
        public Int32 OPHints_Others;
        public Dictionary<Issue_MasterCategory, List<Issue>> OptimizationHints = new Dictionary<Issue_MasterCategory, List<Issue>>();
        public Dictionary<Rule_ID, CRuleNPageIndex> OptimizationHints_RuleNPageIndex = new Dictionary<Rule_ID, CRuleNPageIndex>();

        public String SiteDomain_UsedForCalculations { get; set; }

        public void RefreshProfile(SiteStructure _siteStructure)
        {
            // A null structure returns at once and leaves all figures and the domain from the
            // previous call.
            if (_siteStructure == null)
                return;

            try
            {
                /* Overall Links */
                TotalLinks = 0;
                VerifiedLinks = 0;
                UniqueLinks = 0;
                SkippedLinks = 0;
                BrokenLinks = 0;
                ExternalLinks = 0;

                /* External Resources */
                ExternalScripts = 0;
                ExternalCSS = 0;
                ExternalImage = 0;

                IndexingErrorsCount = 0; 

                IndexingErrorsCount = _siteStructure.IndexingErrors.Count();
                TotalLinks = _siteStructure.SiteLinks.Count();
                UniqueLinks = _siteStructure.AllLinks_WithoutQS.Count();
                foreach (LinkTree _siteLink in _siteStructure.SiteLinks.Values)
                {
                    // Only links actually requested are judged. Verified needs no request failure
                    // and status 200, so e.g. a 404 or a 301 counts as broken, and links never
                    // requested count as neither. The external and skipped counters are separate
                    // and can count the same link.
                    if (_siteLink.URI_Request_SentToServer)
                    {
                        if (!_siteLink.DocumentRequestFailed && _siteLink.StatusCode == System.Net.HttpStatusCode.OK)
                            VerifiedLinks++;
                        else
                            BrokenLinks++;
                    }

                    if (_siteLink.ExternalDomain)
                        ExternalLinks++;

                    if (_siteLink.ContainsInvalidExpression)
                        SkippedLinks++;
                }

                foreach (CExternalContent objExternal in _siteStructure.ExternalResources_MasterList.Values)
                {
                    if (objExternal.ResourseType == ContentType.File_CSS)
                        ExternalCSS++;
                    else if (objExternal.ResourseType == ContentType.File_JS)
                        ExternalScripts++;
                    else if (objExternal.ResourseType == ContentType.IMG)
                        ExternalImage++;
                }

                /* Optimization Hints */
                OPHints_Server = 0;
                OPHints_Security = 0;
                OPHints_Performance = 0;
                OPHints_Others = 0;

                // Each issue lands in exactly one of the four counters below, so they sum to
                // OPHints_Total. OPHints_Others takes every category beyond the first three, while
                // the split lists keep only Generic_Issues in their fourth list.
                OPHints_Total = _siteStructure.IssueTracker.Count();
                foreach (Issue _issue in _siteStructure.IssueTracker)
                {
                    if (_issue.MasterCategory == Issue_MasterCategory.Server_Security)
                        OPHints_Server++;
                    else if (_issue.MasterCategory == Issue_MasterCategory.DHTML_Security)
                        OPHints_Security++;
                    else if (_issue.MasterCategory == Issue_MasterCategory.Performance)
                        OPHints_Performance++;
                    else
                        OPHints_Others++;
                }

                // Set only after every count above succeeds; an exception leaves it unchanged and
                // the partial counts in place.
                StatisticsAvailable = true;
            }
            catch (Exception ex)
            {
                Util.Assert(true, ex.Message);
            }

            try
            {
                SplitNCapture_OptimizationHints_List(_siteStructure);
            }
            catch (Exception ex2)
            {
                Util.Assert(true, ex2.Message);
            }

            SiteDomain_UsedForCalculations = _siteStructure.SiteDomain;
        }
        /// <summary>
        /// Rebuilds the per-category hint lists and the per-rule index. An issue whose
        /// category is not one of the four keys is left out of every list.
        /// </summary>
        void SplitNCapture_OptimizationHints_List(SiteStructure _siteStructure)
        {
            try
            {
                // Variables
                List<Issue> list_ServerHints = new List<Issue>();       // list hints on server configuration and security
                List<Issue> list_SecurityHints = new List<Issue>();       // list hints on client-side security issues
                List<Issue> list_PerformanceHints = new List<Issue>();    // list hints to improve load time of the page
                List<Issue> list_OthersHints = new List<Issue>();

                // New dictionaries replace the old ones on each call, so references taken earlier
                // keep the previous results.
                OptimizationHints = new Dictionary<Issue_MasterCategory, List<Issue>>() { 
                    { Issue_MasterCategory.Server_Security, list_ServerHints }, 
                    { Issue_MasterCategory.DHTML_Security, list_SecurityHints }, 
                    { Issue_MasterCategory.Performance, list_PerformanceHints }, 
                    { Issue_MasterCategory.Generic_Issues, list_OthersHints } 
                };

                // add all rules to dictionary
                Array arr_Rules = Enum.GetValues(typeof(Rule_ID));
                OptimizationHints_RuleNPageIndex = new Dictionary<Rule_ID, CRuleNPageIndex>();
                foreach (Rule_ID r in arr_Rules)
                {
                    OptimizationHints_RuleNPageIndex.Add(r, new CRuleNPageIndex());
                }

                // load hints into optimization dictionary
                CRuleNPageIndex objRuleNPageIndex = null;
                foreach (Issue _issue in _siteStructure.IssueTracker)
                {
                    objRuleNPageIndex = null;

                    // A RuleId with no entry leaves objRuleNPageIndex null, so the issue is left
                    // out of the index but still grouped by category. Each matching issue
                    // overwrites MasterCategory, and a link with several issues for one rule is
                    // listed once per issue.
                    OptimizationHints_RuleNPageIndex.TryGetValue(_issue.RuleId, out objRuleNPageIndex);
                    if (objRuleNPageIndex != null)
                    {
                        objRuleNPageIndex.MasterCategory = _issue.MasterCategory;
                        objRuleNPageIndex.IssueList.Add(_issue.LinkID);
                    }

                    if (_issue.MasterCategory == Issue_MasterCategory.Server_Security)
                        OptimizationHints[Issue_MasterCategory.Server_Security].Add(_issue);
                    else if (_issue.MasterCategory == Issue_MasterCategory.DHTML_Security)
                        OptimizationHints[Issue_MasterCategory.DHTML_Security].Add(_issue);
                    else if (_issue.MasterCategory == Issue_MasterCategory.Performance)
                        OptimizationHints[Issue_MasterCategory.Performance].Add(_issue);
                    else if (_issue.MasterCategory == Issue_MasterCategory.Generic_Issues)
                        OptimizationHints[Issue_MasterCategory.Generic_Issues].Add(_issue);
                }
            }
            catch (Exception ex)
            {
                // The exception propagates to the catch around this call in RefreshProfile.
                throw ex;
            }
        }
    }
}
