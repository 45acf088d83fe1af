using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace PrilaTix
{
    /// <summary>
    /// Crawls a site breadth-first by depth, keeping every discovered link in SiteLinks keyed by a
    /// sequential index, and runs the rule engine on each loaded page. State is reset at the start
    /// of each BuildSiteMap, so one instance holds one crawl at a time.
    /// </summary>
    public class SiteStructure
    {
        /// <summary>
        /// Local copy of Browser Control Object
        /// </summary>
        private WebBrowser WebBrowserControl = null;
        /// <summary>
        /// Collects data for retrieving common elements. Like "meta", "forms"
        /// </summary>
        internal Dictionary<String, HtmlElementCollection> LastProcessedDocument = null;
        /// <summary>
        /// Provides object for storing alerts/warning reported by the rule engine
        /// </summary>
        public List<Issue> IssueTracker = new List<Issue>();
        private RulePlayer theRulePlayer = new RulePlayer();

        /// <summary>
        /// Key - > Full URI path(absolute), Value -> CExternalContent
        /// </summary>
        public Dictionary<string, CExternalContent> ExternalResources_MasterList = new Dictionary<string, CExternalContent>();

        /// <summary>
        /// Key - > Full URI path(absolute), Value -> CExternalContent
        /// Contains css path for the external sites
        /// </summary>
        public Dictionary<string, CExternalContent> ExternalResources_CSSLink = new Dictionary<string, CExternalContent>();

        /// <summary>
        /// Key - > Full URI path(absolute), Value -> CExternalContent
        /// Contains URL of the javascript path in the external site
        /// </summary>
        public Dictionary<string, CExternalContent> ExternalResources_Scripts = new Dictionary<string, CExternalContent>();

        /// <summary>
        /// Key - > Full URI path(absolute), Value -> CExternalContent
        /// Contains URL of the image path
        /// </summary>
        public Dictionary<string, CExternalContent> ExternalResources_IMG = new Dictionary<string, CExternalContent>();

        /// <summary>
        /// To save all the cookie
        /// </summary>
        public CCookieStore CookieStore = new CCookieStore();
        
        /// <summary>
        /// Holds all the link found on the website being processed
        /// </summary>
        public Dictionary<int, LinkTree> SiteLinks = new Dictionary<int, LinkTree>();
        /// <summary>
        /// Container to track all link (with duplication check)
        /// </summary>
        private Dictionary<String, int> AllLinks_List = new Dictionary<String, int>();
        /// <summary>
        /// This would hold the base url and there child url with variable query string
        /// E.g. base url:  "http://www.site.example/t/asd.html" - "1"
        ///      child url: "http://www.site.example/t/asd.html?q=1" - "2" & "http://www.site.example/t/asd.html?q=a" - "3"
        ///      Key         Value
        /// "http://www.site.example/viewitem.asp" - 3
        ///  where 3 is the number of children urls found.
        /// </summary>
        public Dictionary<String, int> AllLinks_WithoutQS = new Dictionary<String, int>();


        public CReportingStatistics ReportingStatistics = new CReportingStatistics();

        /// <summary>
        /// Whenever a new link level is processed link depth count is incremented
        /// If MaxLinkDepth = 0 (Zero) no child link will be processed.
        /// If MaxLinkDepth = 2. All children for the root link will be processed.
        /// If MaxLinkDepth = 3. All children for the for the LinkDepth=2 link will be processed.
        /// So on
        /// </summary>
        public int MaxLinkDepth = 3;
        /// <summary>
        /// To identify hyperlink to external domains
        /// </summary>
        public bool AllowExternalDomains = false;
        /// <summary>
        /// Whether to allow links to blocked domains.
        /// </summary>
        public bool AllowBlockedDomains = false;
        /// <summary>
        /// This is the maximum number of links on this site that the indexer.
        /// This also helps to avoid crawling for infinite loops in cases such as when the CMS
        /// has built in control to increment page index in query string while rendering next 
        /// page. In such cases, it is possible that Pagination may go to "0 to infinite".
        /// Using this control, we can control how many links can be added to the site structure.
        /// The default is 50000. Can be changed to suit the requirement.
        /// Since all links are stored in memory, set this number based on machine memory.
        /// </summary>
        public int MaxLinksToCrawl = 50000;
        /// <summary>
        /// Connection time out value
        /// </summary>
        public int WebRequestTimeOut = 60000; // in milli seconds (1 min.)

        /// <summary>
        /// Highest key used in SiteLinks; new links take LastLinkIndex + 1, so keys stay contiguous
        /// from 0 and ScanNestedLinks can walk them by index.
        /// </summary>
        private int LastLinkIndex = 0;
        /// <summary>
        /// Starts at 1 because the root page is loaded before ScanNestedLinks begins counting.
        /// </summary>
        private int TotalPageLoadedSoFar = 1;
        
        /// <summary>
        /// Setting this property to a value other than zero(0) will result in truncating
        /// the indexer when a URL (without query string) is encountered for more than MaxURLInstanceToCrawl times.
        /// </summary>
        public int MaxURLInstanceToCrawl = 10;


        public List<String> IndexingErrors = new List<String>();
        public String SiteDomain = "";
        public String SiteMapWebLoaction = "";
        public String SiteMapLocalFilePath = "";
        /// <summary>
        /// Whether HTTP - OPTIONS are allowed to execute on the site
        /// Also stores all http commands that are allowed
        /// </summary>
        public Boolean HTTP_OPTIONS_Allowed = false;
        public String HTTP_OPTIONS = "";

        /// <summary>
        /// To stop indexing process
        /// </summary>
        public Boolean StopProcessing = false;

        private String BasicAuthentication_UserName = "";
        private String BasicAuthentication_Password = "";

        /// <summary>
        /// Declaring Event
        /// </summary>
        public delegate void CustomEventHandler<T>(object sender, CustomEventArgs<T> a);

        public event EventHandler<CustomEventArgs<int>> Scan_Level_Completed;

        public event EventHandler<CustomEventArgs<bool>> Site_Scan_Completed;

        /// <summary>
        /// Raised when the scan of a page is completed
        /// </summary>
        public event EventHandler<CustomEventArgs<EventData_Page_Scan_Progress>> Page_Scan_Completed;
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SiteStructure()
        {

        }

        /// <summary>
        /// Generic function to handle the Scan Level Completed event.
        /// </summary>
        /// <param name="e"></param>
        public virtual void OnScan_Level_Completed(CustomEventArgs<int> e)
        {
            // Copying the delegate to a local first means a handler unsubscribed on another thread
            // between the null check and the call cannot make the invocation null.
            EventHandler<CustomEventArgs<int>> handler = Scan_Level_Completed;
            try
            {
                if (handler != null)
                {
                    // -- RAISING an EVENT --
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by subscribers are logged and swallowed so a faulty UI handler
                // cannot stop the crawl.
                Util.LogError("SiteStructure.OnScanDepth_LevelChange", ex);
            }
        }

        public virtual void OnSite_Scan_Completed(CustomEventArgs<bool> e)
        {
            EventHandler<CustomEventArgs<bool>> handler = Site_Scan_Completed;
            try
            {
                if (handler != null)
                {
                    // -- RAISING an EVENT --
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                Util.LogError("SiteStructure.OnScanDepth_LevelChange", ex);
            }
        }

        public virtual void OnPage_Scan_Completed(CustomEventArgs<EventData_Page_Scan_Progress> e)
        {
            // Same local-copy pattern as the other raisers; subscriber exceptions are logged, not
            // rethrown.
            EventHandler<CustomEventArgs<EventData_Page_Scan_Progress>> handler = Page_Scan_Completed;
            try
            {
                if (handler != null)
                {
                    // -- RAISING an EVENT --
                    handler(this, e);
                }
            }
            catch (Exception ex)
            {
                Util.LogError("SiteStructure.OnPage_Scan_Starting", ex);
            }
        }

        /// <summary>
        /// This doesn't scan each page...It only tests whether DOMAIN level issues exists, which applies to all pages.
        /// Issues that are not detected at this level will be reported for each page in the domain. 
        /// That is, if the rule is to test whether security header is present, this would not be tested for
        /// each page in the domain. But if the rule is to test whether the security header is formed correctly or not,
        /// this rule would be tested for each page in the domain.
        /// </summary>
        /// <param name="_headerData"></param>
        private void RunRulesForEachPage(int _linkIndex, string _headerData, LinkTree _currentLink = null)
        {
            try
            {
                HtmlElementCollection meta = null;
                HtmlElementCollection images = null;
                HtmlElementCollection form = null;
                HtmlElementCollection script = null;

                // Snapshot of the issue count before the rules run; the difference afterwards is
                // added to this link's IssueIdentified, so rules must only append to IssueTracker,
                // never remove.
                int _ruleCountForThisLink = this.IssueTracker.Count;
                string _pageURL = (_currentLink != null ? _currentLink.URL : "");

                // When _currentLink is null this line throws and the empty catch swallows it, so
                // every rule below runs only for a non-null link despite the null checks further
                // down.
                if (_currentLink.ExternalDomain) return;    // No test on external URL
                if (LastProcessedDocument != null)
                {
                    meta = (LastProcessedDocument.ContainsKey("meta") ? LastProcessedDocument["meta"] : null);
                    images = (LastProcessedDocument.ContainsKey("img") ? LastProcessedDocument["img"] : null);
                    form = (LastProcessedDocument.ContainsKey("form") ? LastProcessedDocument["form"] : null);
                    script = (LastProcessedDocument.ContainsKey("script") ? LastProcessedDocument["script"] : null);
                }
                // Rules run against LastProcessedDocument, which holds the elements of the page
                // loaded most recently; this must be called right after LoadWebPageAndFindLinks
                // for the same link or the checks apply to another page.
                theRulePlayer.ConsistencyCheck_Warning_Header_Found(ref this.IssueTracker, _linkIndex, _headerData);
                if(_currentLink != null) theRulePlayer.ConsistencyCheck_DOCTYPE_Missing(ref this.IssueTracker, _linkIndex, _currentLink.DocType);

                if (form != null)
                    theRulePlayer.SecurityCheck_Check_InSecure_FormSubmission(ref this.IssueTracker, _linkIndex, _headerData, _pageURL, form);
                if (script != null)
                    theRulePlayer.SecurityCheck_Check_InScure_JavaScript_Functions(ref this.IssueTracker, _linkIndex, script);

                if (meta != null)
                {
                    theRulePlayer.SecurityCheck_CharSet_Not_UTF8(ref this.IssueTracker, _linkIndex, _headerData, meta );
                    theRulePlayer.ConsistencyCheck_CacheControl_Missing(ref this.IssueTracker, _linkIndex, _headerData, meta, _pageURL);
                    theRulePlayer.SEOCheck_Keyword_MetaTagExists(ref this.IssueTracker, _linkIndex, meta );
                    theRulePlayer.SecurityCheck_WindowTarget_MetaTagExists(ref this.IssueTracker, _linkIndex, meta);
                    theRulePlayer.SEOCheck_Description_MetaTag(ref this.IssueTracker, _linkIndex, meta );
                    theRulePlayer.SEOCheck_Refresh_MetaTagExists(ref this.IssueTracker, _linkIndex, meta );
                }
                if(images != null)
                    theRulePlayer.SEOCheck_Alt_Attr_Missing(ref this.IssueTracker, _linkIndex, images );
                if (_currentLink != null)
                {
                    theRulePlayer.SEOCheck_Title_Tag_Well_Defined(ref this.IssueTracker, _linkIndex, _currentLink.PageTitle);
                    theRulePlayer.SEOCheck_Too_High_LinkCount(ref this.IssueTracker, _linkIndex, _currentLink.ChildLinksCount);
                }
                if (!string.IsNullOrEmpty(_pageURL))
                {
                    theRulePlayer.SEOCheck_URL_Structure(ref this.IssueTracker, _linkIndex, _pageURL);
                    theRulePlayer.SecurityCheck_CSP_Policy_Mis_Configuration(ref this.IssueTracker, _linkIndex, _headerData, _pageURL);
                }
                theRulePlayer.SecurityCheck_XFRAME_OPTIONS_IsSet(ref this.IssueTracker, _linkIndex, _headerData);
                theRulePlayer.SecurityCheck_IE_XSS_Protection_Filter_Disabled(ref this.IssueTracker, _linkIndex, _headerData);
                theRulePlayer.SecurityCheck_MIME_Sniffing_Not_Enabled(ref this.IssueTracker, _linkIndex, _headerData);
                theRulePlayer.SecurityCheck_MIME_Handling_Force_Save(ref this.IssueTracker, _linkIndex, _headerData);
                theRulePlayer.SecurityCheck_InsecureCookie(ref this.IssueTracker, _linkIndex, _headerData, this.SiteDomain, _pageURL, this.CookieStore);
                // Adds only the issues appended during this call, e.g. 12 issues before and 15
                // after gives 3.
                if (_currentLink != null)
                    _currentLink.IssueIdentified += (this.IssueTracker.Count - _ruleCountForThisLink);
            }
            catch { }
        }

        /// <summary>
        /// Purpose of this function is to check whether any URIrefered by the site is an external content.
        /// e.g. 1) if the site refers an image from another domain, we need to determine whether those domain are active.
        /// 2) if the site refers any script file which comes from outside, user should be notified to know whether all those
        /// site are active or not (broken)
        /// 
        /// Function would process for "link", "img" and "scripts" elements.
        /// </summary>
        /// <param name="_linkToProcess"></param>
        private void Mark_ExternalDomains_4_SupportContents(LinkTree _linkToProcess)
        {
            try
            {
                HtmlElementCollection script = null;
                HtmlElementCollection link = null;
                HtmlElementCollection img = null;

                String sURL = String.Empty;
                String sRel = String.Empty;
                String sUnique_URLKey = String.Empty;
                CExternalContent content = null;

                // External resources are read from the document loaded last, so this must follow a
                // successful load of _linkToProcess.
                if (LastProcessedDocument == null) return;

                script = (LastProcessedDocument.ContainsKey("script") ? LastProcessedDocument["script"] : null);
                link = (LastProcessedDocument.ContainsKey("link") ? LastProcessedDocument["link"] : null);
                img = (LastProcessedDocument.ContainsKey("img") ? LastProcessedDocument["img"] : null);
                if (script != null)
                {
                    foreach (HtmlElement el in script)
                    {
                        sURL = string.Empty;
                        // GetAttribute can throw on some DOM elements; a failure just leaves the
                        // URL empty and the element is skipped.
                        try { sURL = el.GetAttribute("src"); }
                        catch {; }
                        if (! string.IsNullOrEmpty(sURL))
                        {
                            sUnique_URLKey = string.Empty;
                            // Only resources on another domain are recorded; the out key is the
                            // resolved absolute URL used for the per-type dictionary.
                            if (RulePlayer.Check_URL_for_External_Domain(SiteDomain, sURL, out sUnique_URLKey))
                            {
                                // Keys are lower-cased so the same resource referenced with
                                // different casing is counted once and gains another parent
                                // instead of a duplicate entry.
                                sUnique_URLKey = sUnique_URLKey.ToLowerInvariant();
                                if (this.ExternalResources_Scripts.ContainsKey(sUnique_URLKey))
                                {
                                    content = this.ExternalResources_Scripts[sUnique_URLKey];
                                    content.Add_ParentID(_linkToProcess.LinkID.ToString());
                                }
                                else
                                {
                                    content = new CExternalContent(sUnique_URLKey, ContentType.File_JS, _linkToProcess.LinkID);
                                    this.ExternalResources_Scripts.Add(sUnique_URLKey, content);
                                }
                                
                                // The master list is keyed by the raw attribute value
                                // (lower-cased, trimmed), not the resolved URL, so a resource
                                // referenced by two spellings may appear once per type list but
                                // twice here.
                                sURL = sURL.ToLowerInvariant().Trim();
                                if (this.ExternalResources_MasterList.ContainsKey(sURL))
                                {
                                    content = this.ExternalResources_MasterList[sURL];
                                    content.Add_ParentID(_linkToProcess.LinkID.ToString());
                                }
                                else
                                {
                                    content = new CExternalContent(sURL, ContentType.File_JS, _linkToProcess.LinkID);
                                    this.ExternalResources_MasterList.Add(sURL, content);
                                }
                            }
                        }
                    }
                }
                if (link != null)
                {
                    foreach (HtmlElement el in link)
                    {
                        sURL = string.Empty;
                        sRel = string.Empty;
                        try { sRel = el.GetAttribute("rel"); }
                        catch { ;}

                        try { sURL = el.GetAttribute("href"); }
                        catch {; }

                        // Only link elements whose rel is "stylesheet" (any case) count; icons,
                        // canonical and other link types are ignored.
                        if (!string.IsNullOrEmpty(sURL) && ! string.IsNullOrEmpty(sRel) &&  sRel.ToLowerInvariant() == "stylesheet")
                        {
                            sUnique_URLKey = string.Empty;
                            if (RulePlayer.Check_URL_for_External_Domain(SiteDomain, sURL, out sUnique_URLKey))
                            {
                                sUnique_URLKey = sUnique_URLKey.ToLowerInvariant();
                                if (this.ExternalResources_CSSLink.ContainsKey(sUnique_URLKey))
                                {
                                    content = this.ExternalResources_CSSLink[sUnique_URLKey];
                                    content.Add_ParentID(_linkToProcess.LinkID.ToString());
                                }
                                else
                                {
                                    content = new CExternalContent(sUnique_URLKey, ContentType.File_CSS, _linkToProcess.LinkID);
                                    this.ExternalResources_CSSLink.Add(sUnique_URLKey, content);
                                }
                                sURL = sURL.ToLowerInvariant().Trim();
                                if (this.ExternalResources_MasterList.ContainsKey(sURL))
                                {
                                    content = this.ExternalResources_MasterList[sURL];
                                    content.Add_ParentID(_linkToProcess.LinkID.ToString());
                                }
                                else
                                {
                                    content = new CExternalContent(sURL, ContentType.File_CSS, _linkToProcess.LinkID);
                                    this.ExternalResources_MasterList.Add(sURL, content);
                                }
                            }
                        }

                    }
                }
                if (img != null)
                {
                    foreach (HtmlElement el in img)
                    {
                        sURL = string.Empty;
                        try { sURL = el.GetAttribute("src"); }
                        catch {; }

                        if (!string.IsNullOrEmpty(sURL) )
                        {
                            sUnique_URLKey = string.Empty;
                            if (RulePlayer.Check_URL_for_External_Domain(SiteDomain, sURL, out sUnique_URLKey))
                            {
                                sUnique_URLKey = sUnique_URLKey.ToLowerInvariant();

                                // When the gravatar feature flag is on, images whose resolved URL
                                // contains "gravatar." are skipped entirely, in both the image
                                // list and the master list.
                                if (!SSFeatures.Completely_Ignore_ContentType_Image_gravatar
                                    || !sUnique_URLKey.Contains("gravatar."))    // Added for gravatar, This is added for performance improvement
                                {
                                    if (this.ExternalResources_IMG.ContainsKey(sUnique_URLKey))
                                    {
                                        content = this.ExternalResources_IMG[sUnique_URLKey];
                                        content.Add_ParentID(_linkToProcess.LinkID.ToString());
                                    }
                                    else
                                    {
                                        content = new CExternalContent(sUnique_URLKey, ContentType.IMG, _linkToProcess.LinkID);
                                        this.ExternalResources_IMG.Add(sUnique_URLKey, content);
                                    }
                                    sURL = sURL.ToLowerInvariant().Trim();
                                    if (this.ExternalResources_MasterList.ContainsKey(sURL))
                                    {
                                        content = this.ExternalResources_MasterList[sURL];
                                        content.Add_ParentID(_linkToProcess.LinkID.ToString());
                                    }
                                    else
                                    {
                                        content = new CExternalContent(sURL, ContentType.IMG, _linkToProcess.LinkID);
                                        this.ExternalResources_MasterList.Add(sURL, content);
                                    }
                                }
                            }
                        }

                    }
                }

            }
            catch (Exception e)
            {
                Util.LogError("Mark_ExternalDomains_4_SupportContents", e);
            }
        }

        /// <summary>
        /// This function creates a site structure and saves in a list object.
        /// Also identifies and reports all rule violations.
        /// </summary>
        /// <param name="_SiteURL">starting URL</param>
        /// <param name="_maxLinkDepth">maximum link (page/sections) to crawl from SiteURL</param>
        /// <param name="_allowExternalDomains">who to allow external domains? (yes/no)</param>
        /// <param name="_webRequestTimeOut">connection time out value</param>
        /// <returns>returns false if any error occurs during indexing process</returns>

        public bool BuildSiteMap(String _SiteURL, int _maxLinkDepth,
            int _maxLinksToCrawl, int _maxURLInstanceToCrawl = 10,  
            Boolean _allowExternalDomains = false, 
            Boolean _allowBlockedDomain = false, 
            int _webRequestTimeOut = 60000,
            String _basicAuthenticationUserName = "",
            String _basicAuthenticationPassword = "")
        {
            try
            {
                this.BasicAuthentication_UserName = _basicAuthenticationUserName;
                this.BasicAuthentication_Password = _basicAuthenticationPassword;

                // Every collection is replaced rather than cleared, so a caller still holding the
                // previous dictionaries keeps the earlier crawl's data intact.
                this.ExternalResources_MasterList = new Dictionary<string, CExternalContent>();
                this.ExternalResources_CSSLink = new Dictionary<string, CExternalContent>();
                this.ExternalResources_Scripts = new Dictionary<string, CExternalContent>();
                this.ExternalResources_IMG = new Dictionary<string, CExternalContent>();

                this.IssueTracker = new List<Issue>();

                this.SiteLinks = new Dictionary<int, LinkTree>();
                this.AllLinks_List = new Dictionary<string, int>();
                this.AllLinks_WithoutQS = new Dictionary<string, int>();
                this.IndexingErrors = new List<string>();
                this.LastProcessedDocument = new Dictionary<string, HtmlElementCollection>();

                this.ReportingStatistics = new CReportingStatistics();

                this.LastLinkIndex = 0;
                this.TotalPageLoadedSoFar = 1;
                // The root is always key 0 with parent -1 and depth 0; ScanNestedLinks starts at
                // key 1 because of this.
                this.SiteLinks.Add(this.LastLinkIndex, new LinkTree(this.LastLinkIndex, _SiteURL, -1, "", 0, ""));
                // Seeding both duplicate maps with the root keeps later pages that link back to it
                // from queuing it again, and counts it as the first instance of its query-less
                // URL.
                this.AllLinks_List.Add(Util.TrimURLForDuplicationCheck(_SiteURL), 0);
                this.AllLinks_WithoutQS.Add(Util.TrimURLForInstanceLimitCheck(_SiteURL), 1);
                
                // SiteDomain comes from the root LinkTree and is passed to every child LinkTree
                // and external-domain check, so it must be set before any child link is created.
                this.SiteDomain = this.SiteLinks[0].Domain;
                this.AllowExternalDomains = _allowExternalDomains;
                this.AllowBlockedDomains = _allowBlockedDomain;

                this.MaxLinksToCrawl = _maxLinksToCrawl;
                this.MaxLinkDepth = _maxLinkDepth;
                this.MaxURLInstanceToCrawl = _maxURLInstanceToCrawl;
                this.WebRequestTimeOut = _webRequestTimeOut;
                this.StopProcessing = false;

                // The root page must load; if it fails nothing is crawled and false is returned
                // without raising Site_Scan_Completed.
                if (LoadWebPageAndFindLinks(0, out this.SiteLinks[0].ChildLinksCount) == false)
                {
                    return false;
                }
                // Mark External domains so that they are not taken into link crawling process
                // This steps also resolves URL for the content that are used in anther domain. e.g javascript, CSS from external domain
                Mark_ExternalDomains_4_SupportContents(this.SiteLinks[0]);

                // -- # Check which HTTP methods are allowed
                Util.Is_HTTP_OPTIONS_ALLOWED(SiteDomain, out HTTP_OPTIONS_Allowed, out HTTP_OPTIONS);

                // -- # Run File Site HTTP command tests for robots.txt
                Boolean _IsRobotsFileAccessible = false;
                String _robotsFileLocationCandidate = this.SiteDomain + (this.SiteDomain.EndsWith("/") ? "" : "/") + "robots.txt";
                Util.Is_File_Accessible(_robotsFileLocationCandidate, out _IsRobotsFileAccessible, Util.WebRequest_OptimalTimeout);
                theRulePlayer.ConsistencyCheck_Robot_File_Missing(ref this.IssueTracker, 0, _IsRobotsFileAccessible);

                // -- Get meta reference
                HtmlElementCollection meta = null;
                // meta is read before RunRulesForEachPage, but both see the same root document
                // because no other page is loaded in between.
                if (LastProcessedDocument != null)
                {
                    meta = (LastProcessedDocument.ContainsKey("meta") ? LastProcessedDocument["meta"] : null);
                }
                theRulePlayer.SecurityCheck_OPTIONS_Method_Exposed(ref this.IssueTracker, 0, HTTP_OPTIONS_Allowed, HTTP_OPTIONS);

                // Server-information header checks run once, on the root response only, since they
                // apply to the whole domain.
                theRulePlayer.SecurityCheck_ExtraInfoHeader_SERVER(ref this.IssueTracker, 0, this.SiteLinks[0].HTTPheader);
                theRulePlayer.SecurityCheck_ExtraInfoHeader_Via(ref this.IssueTracker, 0, this.SiteLinks[0].HTTPheader);
                theRulePlayer.SecurityCheck_ExtraInfoHeader_XASP_Version(ref this.IssueTracker, 0, this.SiteLinks[0].HTTPheader);
                theRulePlayer.SecurityCheck_ExtraInfoHeader_XPoweredBy(ref this.IssueTracker, 0, this.SiteLinks[0].HTTPheader);
                RunRulesForEachPage(0, this.SiteLinks[0].HTTPheader, this.SiteLinks[0]);
                if (meta != null)
                {
                    theRulePlayer.ConsistencyCheck_ContentEncoding_Missing(ref this.IssueTracker, 0, this.SiteLinks[0].HTTPheader, meta);

                    theRulePlayer.SecurityCheck_CMS_Version_Exposed(ref this.IssueTracker, 0, meta);

                    theRulePlayer.ConsistencyCheck_NoEmail_MetaTagExists(ref this.IssueTracker, 0, meta);

                    theRulePlayer.ConsistencyCheck_ResourceType_MetaTagExists(ref this.IssueTracker, 0, meta);
                }


                // Level 1 is reported as done after the root; each loop pass then reports i + 1
                // after depth i finishes.
                this.OnScan_Level_Completed(new CustomEventArgs<int>(1));
                // Each pass loads every link at depth i, which appends links at depth i + 1, so
                // depths are processed strictly in order; a StopProcessing set mid-level ends the
                // loop after that level.
                for (int i = 1; i <= _maxLinkDepth && !StopProcessing; i++)
                {
                    ScanNestedLinks(i);
                    this.OnScan_Level_Completed(new CustomEventArgs<int>(i + 1));
                }

                // The hidden browser is created lazily by the first page load and disposed once
                // the whole crawl ends.
                if (WebBrowserControl != null)
                {
                    WebBrowserControl.Dispose();
                }
                WebBrowserControl = null;

                // Refresh stats and event log.
                this.ReportingStatistics.RefreshProfile(this);
                OnSite_Scan_Completed(new CustomEventArgs<bool>(true));

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Unexpected error encountered while generating site index." + System.Environment.NewLine
                    + "[Error:" + e.Message + "]",
                    "Error...");
                Util.LogError("SiteStructure.BuildSiteMap", e);
                OnSite_Scan_Completed(new CustomEventArgs<bool>(false));
            }
            return false;
        }

        /// <summary>
        /// Performs scanning on child links for specified link depth.
        /// Link depth for the site structure was started at maximum link depth specified by user.
        /// This is done so that we know exactly how many links would be queued for processing.
        /// If we start low to high, the process becomes lengthy for larger sites with 5+ levels.
        /// </summary>
        /// <param name="_linkDepthInProgress"></param>
        private bool ScanNestedLinks(int _linkDepthInProgress)
        {
            {
                LinkTree _link;
                // The count is fixed before the loop, so links added while scanning this level
                // (all at a deeper depth) are not visited in this pass; they are picked up by the
                // next level's pass.
                int _totalLinksQueued = SiteLinks.Count;
                // Starts at 1 because key 0 is the root, already processed by BuildSiteMap.
                for (int i = 1; i < _totalLinksQueued; i++)
                {
                    _link = SiteLinks[i];

                    if (_link != null)
                    {
                        if (_link.LinkDepth == _linkDepthInProgress)
                        {
                            EventData_Page_Scan_Progress _EventProgress = new EventData_Page_Scan_Progress(_totalLinksQueued, i, _link.URL);

                            if (StopProcessing)
                            {
                                this.IndexingErrors.Add("Indexing error...Process aborted by user before completion.");
                                return false;
                            }
                            if (!this.AllowBlockedDomains && _link.BlockedDomain)
                            {
                                continue;
                            }
                            // Links with invalid expressions, in-page anchors, or over the per-URL
                            // instance limit stay in SiteLinks for reporting but are never
                            // requested.
                            if (_link.ContainsInvalidExpression || _link.LinkHasRef_ToSubSection || _link.Skip_DueTo_MaxInstanceLimit)
                            {
                                continue;
                            }
                            // With external domains allowed, each link at this depth, internal or
                            // external, is checked for a broken status; the page-progress event
                            // then fires, and fires again below for internal pages.
                            if (this.AllowExternalDomains && _link.LinkDepth <= this.MaxLinkDepth)
                            {
                                Util.CheckBrokenURLAndStatusCode(_link, _link.RefererURL, null, Util.WebRequest_OptimalTimeout);
                                this.OnPage_Scan_Completed(new CustomEventArgs<EventData_Page_Scan_Progress>(_EventProgress));
                            }

                            // External links are never loaded or parsed, so their children are
                            // never crawled.
                            if (!_link.ExternalDomain)
                            {
                                Boolean _Success = LoadWebPageAndFindLinks(i, out _link.ChildLinksCount);

                                // Let rule engine run for each page.
                                if (_Success)
                                {
                                    RunRulesForEachPage(_link.LinkID, _link.HTTPheader, _link);

                                    // Mark whether and find the child content of page
                                    Mark_ExternalDomains_4_SupportContents(_link);
                                }
                                this.OnPage_Scan_Completed(new CustomEventArgs<EventData_Page_Scan_Progress>(_EventProgress));

                                // Post-increment compares the count before adding this page, e.g.
                                // with MaxLinksToCrawl 50000 the stop triggers once the count
                                // already exceeds 50000.
                                if (this.TotalPageLoadedSoFar++ > this.MaxLinksToCrawl)
                                {
                                    this.IndexingErrors.Add("Reached max. link crawling capacity hence terminating indexing process..."
                                        + System.Environment.NewLine + "For full scanning, increase the max. crawling capacity and re-run the indexing process.");
                                    // Reports the cap as the total so progress displays reach
                                    // completion when stopping early.
                                    _EventProgress.TotalLinksToProcess = this.MaxLinksToCrawl;
                                    this.OnPage_Scan_Completed(new CustomEventArgs<EventData_Page_Scan_Progress>(_EventProgress));
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        private Boolean LoadWebPageAndFindLinks(int _indexOfLink_ToProcess, out int _childLinkCount)
        {
            String _htmlContent = "";
            String error = "";
            NameValueCollection _nvcContentHeaders;
            LinkTree _link = SiteLinks[_indexOfLink_ToProcess];
            _childLinkCount = 0;

            if (_link == null)
                return false;

            try
            {
                String _childLinkSearchError;
                Boolean _returnValue = false;

                // Replaced on every call, including failures, so a failed load leaves an empty
                // document instead of the previous page's elements for later rules.
                this.LastProcessedDocument = new Dictionary<string, HtmlElementCollection>();

                // Marks the link as requested even if the request fails; sitemap export uses this
                // with DocumentRequestFailed to drop broken links.
                _link.URI_Request_SentToServer = true;

                CookieContainer _cookieContainer = new CookieContainer();
                CookieCollection _cookieCollection = null;

                // The shared container replaces the new one so cookies from earlier pages are sent
                // with this request.
                _cookieContainer = this.CookieStore.cookieContainer;    // Attach all cookies in container
                if (Util.GetHtmlContent(_link.URL, out _htmlContent, out _nvcContentHeaders, out error, _link.RefererURL,
                    ref _cookieContainer, out _cookieCollection, this.WebRequestTimeOut,
                    this.BuildCredential(_link.URL, !String.IsNullOrEmpty(this.BasicAuthentication_UserName) ? System.Net.AuthenticationSchemes.Basic : System.Net.AuthenticationSchemes.None))
                    != System.Net.HttpStatusCode.OK)
                {
                    this.IndexingErrors.Add("URL request failed: " + _link.URL
                        + System.Environment.NewLine
                        + "[Error Description: " + error + "]");

                    _link.DocumentRequest_Error = error;
                    _link.DocumentRequestFailed = true;

                    // Status is inferred from the error text because only OK is returned as a
                    // status here; anything else becomes a failure with a text description.
                    if (error.ToLowerInvariant().Contains("(404) not found"))
                    {
                        _link.StatusCode = System.Net.HttpStatusCode.NotFound;
                    }
                    if (error.ToLower().Contains("invalid uri"))
                    {
                        _link.InvalidURI = true;
                    }
                    return false;
                }

                if (_cookieCollection != null)
                {
                    System.Exception exception_cookie;
                    this.CookieStore.AddCookie(_link.URL, _cookieCollection, out exception_cookie);
                }

                _link.StatusCode = System.Net.HttpStatusCode.OK;

                // Headers are flattened with "||" between entries and "|" between name and value;
                // header rules parse this string.
                _link.HTTPheader = Util.NameValueCollectionToString(_nvcContentHeaders, "||", "|");

                if (WebBrowserControl == null)
                {
                    WebBrowserControl = new WebBrowser();
                    WebBrowserControl.ScriptErrorsSuppressed = true;
                    WebBrowserControl.SuspendLayout();
                    WebBrowserControl.Visible = false;
                }


                // Navigating to about:blank gives a document whose OpenNew/Write renders the
                // fetched HTML without the browser requesting the URL itself, so scripts and
                // resources run against the stored content.
                WebBrowserControl.Navigate("about:blank");
                HtmlDocument _htmlDocument = null;
                try
                {
                    _htmlDocument = WebBrowserControl.Document.OpenNew(true);
                    _htmlDocument.Write(_htmlContent);
                }
                catch { }
                // If writing the HTML fails, the page is treated as not loaded and rules are not
                // run.
                if (_htmlDocument == null)
                    return false;

                this.LastProcessedDocument.Add("meta", _htmlDocument.GetElementsByTagName("meta"));
                this.LastProcessedDocument.Add("img", _htmlDocument.GetElementsByTagName("img"));
                this.LastProcessedDocument.Add("form", _htmlDocument.GetElementsByTagName("form"));
                this.LastProcessedDocument.Add("body", _htmlDocument.GetElementsByTagName("body"));
                this.LastProcessedDocument.Add("script", _htmlDocument.GetElementsByTagName("script"));
                this.LastProcessedDocument.Add("link", _htmlDocument.GetElementsByTagName("link"));
                _link.DocType = Util.Get_DOCTYPE_HTML(ref _htmlContent);
                _link.PageTitle = _htmlDocument.Title;

                // If the URI (invalid uri) was determine to be a valid link (so not to be ignored for syntax error)
                // and if the URI was found to be a substring but is subset of final "non-ignorable" length, we will ignore any children for this
                // uri being processed.
                if (_link.ValidLink_But_IgnoreChilds)
                    return true;

                // Now search for links
                _returnValue = false;

                // Children get the parent's depth + 1, which is how ScanNestedLinks knows at which
                // level to process them.
                _returnValue = SearchLinksInDocument(WebBrowserControl.Document, _link, (_link.LinkDepth + 1), out _childLinkCount, out _childLinkSearchError);

                return _returnValue;

            }
            catch (Exception e)
            {
                Util.LogError("SiteStructure.LoadWebPageAndFindLinks", e);
                return false;
            }
            finally
            {
                // Always resets the browser, even after an exception, so a slow page cannot keep
                // loading into the next one.
                if (WebBrowserControl != null)
                {
                    WebBrowserControl.Stop();
                    WebBrowserControl.Navigate("about:blank");
                }
            }
        }


        private Boolean SearchLinksInDocument(HtmlDocument _htmlDocument, LinkTree _parentLink, int _assignLinkDepthToNewLinks, out int _linksFoundOnPage, out string _error)
        {
            String _linkURL;
            _linksFoundOnPage = 0;
            _error = "";
            try
            {
                HtmlElementCollection _linkTags = null;
                _linkTags = _htmlDocument.Links;

                // to avoid a condition where framed website can not provide children link.
                if (_linkTags == null || _linkTags.Count == 0)
                {
                    _linkTags = _htmlDocument.GetElementsByTagName("a");

                    if (_linkTags == null || _linkTags.Count == 0)
                        return true;
                }
                // Hyperlinks shorter than the minimum length are assumed to be invalid links.
                int _totalChildLinks = 0;
                foreach (HtmlElement _link in _linkTags)
                {
                    _linkURL = _link.GetAttribute("href");

                    // Validating for min string size.
                    // Should not contain "javascript" or a script tag
                    if (_linkURL.Length >= 6
                        && !_linkURL.ToLower().Contains("javascript")
                        && !_linkURL.ToLower().Contains("<script") )
                    {
                        if (_linkURL != null && _linkURL.Length > 0)
                        {
                            _totalChildLinks++;
                            // build child link site tracker
                            LinkTree _newLink = new LinkTree(LastLinkIndex + 1, _linkURL,
                                _parentLink.LinkID,
                                _parentLink.URL,
                                _assignLinkDepthToNewLinks,
                                this.SiteDomain);

                            // For duplication check, we normalized the URL by removing "#anchor" and trailing "/" if any.
                            if (!AllLinks_List.ContainsKey(Util.TrimURLForDuplicationCheck(_newLink.URL)))
                            {
                                LastLinkIndex++;
                                AllLinks_List.Add(Util.TrimURLForDuplicationCheck(_newLink.URL), LastLinkIndex);

                                this.SiteLinks.Add(LastLinkIndex, _newLink);

                                // For instance counter, we trim off the QueryString as well
                                String _linkURLWithoutQS = Util.TrimURLForInstanceLimitCheck(_newLink.URL);
                                if (AllLinks_WithoutQS.ContainsKey(_linkURLWithoutQS))
                                {
                                    AllLinks_WithoutQS[_linkURLWithoutQS] = AllLinks_WithoutQS[_linkURLWithoutQS] + 1;
                                    // Instances beyond the limit are still stored, only flagged;
                                    // e.g. with limit 10 the 11th query variant of the same page
                                    // is skipped.
                                    _newLink.Skip_DueTo_MaxInstanceLimit = (AllLinks_WithoutQS[_linkURLWithoutQS] > this.MaxURLInstanceToCrawl);
                                }
                                else
                                {
                                    // Add the link for the first time
                                    AllLinks_WithoutQS.Add(_linkURLWithoutQS, 1);
                                }
                            }
                            else
                            {
                                // Added Link already identified eariler...
                                // We update the Parent Link ID here... so that one link is processed once.
                                int _existingLink = -1;
                                // TryGetValue sets 0 on a miss, but the key was just found, so
                                // this always yields the existing index.
                                AllLinks_List.TryGetValue(Util.TrimURLForDuplicationCheck(_newLink.URL), out _existingLink);
                                if (_existingLink >= 0)
                                {
                                    // A page linking to itself does not become its own parent.
                                    if (_existingLink != _parentLink.LinkID)
                                    {
                                        if (this.SiteLinks.ContainsKey(_existingLink))
                                        {
                                            // Parents are stored as a "|"-separated string; the
                                            // contains check, with a closing "|" so "|1|" does not
                                            // match "|12|", stops duplicates.
                                            if (! (this.SiteLinks[_existingLink].ParentsID + "|").Contains("|"+ _parentLink.LinkID.ToString() + "|"))
                                                this.SiteLinks[_existingLink].ParentsID += "|" + _parentLink.LinkID.ToString();    // Add parent for future reference.
                                        }

                                    }
                                }
                            }
                        }

                    }
                }    // foreach (HtmlElement _link in _linkTags)
                _linksFoundOnPage = _totalChildLinks;

                return true;
            }
            catch (Exception e)
            {
                _error = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Function to save all the collected site structure details into an XML file.
        /// The file can be later loaded by the GUI
        /// </summary>
        /// 
        public void SaveSiteStructureToFile()
        {
            try
            {
                if (this.SiteLinks.Count < 1)
                {
                    MessageBox.Show("No site details available to save into configuration file."
                        + System.Environment.NewLine
                        + "Please build a Site structure first and then you may save site structure into a configuration file for later usage.",
                        "Save Site Structure Configuration...");
                    return;
                }

                String _defaultFileName = SiteDomain.Replace("http://", "").Replace("https://", "").Replace("www.", "")
                    .Replace("/", "");
                
                if(_defaultFileName.Contains(':'))
                {
                    _defaultFileName = _defaultFileName.Substring(0, _defaultFileName.LastIndexOf(':'));
                }
                _defaultFileName += "_SiteStructure.xml";

                _defaultFileName = Util.GetSaveAs_FileName(_defaultFileName, "xml",
                    "Save Site Structure Configuration As...", "XML Configuration File|*.xml", 1);

                // An empty name means the user cancelled the save dialog.
                if (_defaultFileName.Length == 0)
                    return;

                PersistentSiteMap psm = new PersistentSiteMap();
                Exception exp = psm.Save_ToFile(_defaultFileName, this);
                if (exp == null)
                {
                    MessageBox.Show("Site Structure Configuration saved at " + System.Environment.NewLine + _defaultFileName,
                        Application.ProductName);
                }
                else
                    MessageBox.Show((exp.InnerException ?? exp).Message, "Error...");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error...");
            }
        }

        /// <summary>
        /// Saves XML file to disk. Sitemap file is created.
        /// </summary>
        /// <returns></returns>
        public Boolean SaveSiteMapToFile(Boolean _includeLastModifiedDate, Boolean _excludeBrokenLinks)
        {
            try
            {
                if (this.SiteLinks.Count == 0)
                {
                    MessageBox.Show("No site details available to generate Site Map."
                        + System.Environment.NewLine 
                        + "Please build a Site structure first or load site structure from a configuration file and then you may generate Site Map and save into a file.",
                        "Generate Site Map...");
                    return false;
                }

                // The previous sitemap path is offered again as the default name when one exists.
                String _defaultFileName = this.SiteMapLocalFilePath;

                if (_defaultFileName.Length == 0)
                {
                    // If the local file is not already available, we will generate a name based on the site structure
                    _defaultFileName = SiteDomain.Replace("http://", "").Replace("https://", "").Replace("www.", "")
                        .Replace("/", "");

                    if (_defaultFileName.Contains(':'))
                    {
                        _defaultFileName = _defaultFileName.Substring(0, _defaultFileName.LastIndexOf(':'));
                    }
                    _defaultFileName += "_sitemap.xml";
                }
                _defaultFileName = Util.GetSaveAs_FileName(_defaultFileName, "xml",
                    "Save Site Map As...", "XML Configuration File|*.xml", 1);

                if (_defaultFileName.Length == 0)
                    return false;

                string data = "";
                // FileMode.Create overwrites an existing file of the same name.
                using (var outfile = new StreamWriter(File.Open(_defaultFileName, FileMode.Create), Encoding.UTF8))
                {
                    outfile.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                    outfile.WriteLine("<urlset xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"");
                    outfile.WriteLine("xsi:schemaLocation=\"http://www.sitemaps.org/schemas/sitemap/0.9 http://www.sitemaps.org/schemas/sitemap/0.9/sitemap.xsd\"");
                    outfile.WriteLine("xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\">");
                    outfile.WriteLine("<!-- created with Free Sitemap Generator on www.sitemap-generator.example -->");

                    foreach (int _key in SiteLinks.Keys)
                    {
                        data = "";
                        // check if the link is to a valid existing link.
                        if (_excludeBrokenLinks && SiteLinks[_key].URI_Request_SentToServer
                            && SiteLinks[_key].DocumentRequestFailed)
                            continue;

                        if (SiteLinks[_key].ExternalDomain) continue;
                        if (SiteLinks[_key].LinkHasRef_ToSubSection)
                            continue;
                        // Computed for every link, but lastmod is written only when requested and
                        // a Last-Modified header was found.
                        String _tempLastModifiedDateTime = Util.GetLastModifiedHeaderInW3CFormat(SiteLinks[_key].HTTPheader);
                        if (_includeLastModifiedDate
                            && _tempLastModifiedDateTime.Length > 0)
                        {
                            data = "<url><loc>"
                                + Util.EntityEscapeURLForSiteMap(SiteLinks[_key].URL) + "</loc>";
                            data += "<lastmod>" + _tempLastModifiedDateTime + "</lastmod>";
                            data += "</url>";
                            outfile.WriteLine(data);
                        }
                        else
                        {
                            data = "<url><loc>" + Util.EntityEscapeURLForSiteMap(SiteLinks[_key].URL) 
                                + "</loc></url>"; ;
                            outfile.WriteLine(data);
                        }
                    }
                    outfile.WriteLine("</urlset>");

                }

                // SubmitSiteMaptoSearchEngines relies on this being set after a successful save.
                this.SiteMapLocalFilePath = _defaultFileName;   // Saved locally for subsequent use (like posting to search engine)

                try
                {
                    CLicense license = new CLicense();
                    license.PostUsageEvent_SuspendedOperation("SaveSiteMapToFile", this.SiteDomain);
                }catch{}

                MessageBox.Show("Sitemap saved at " + System.Environment.NewLine + _defaultFileName,
                    Application.ProductName);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error...");
                return false;
            }
        }

        public void SaveIssueListToFile()
        {
            try
            {
                if (this.IssueTracker.Count < 1)
                {
                    MessageBox.Show("No details available to export.",
                        "Export Details of Optimization Hints...");
                    return;
                }
                String _defaultFileName = SiteDomain.Replace("http://", "").Replace("https://", "").Replace("www.", "")
                    .Replace("/", "");

                if (_defaultFileName.Contains(':'))
                {
                    _defaultFileName = _defaultFileName.Substring(0, _defaultFileName.LastIndexOf(':'));
                }
                _defaultFileName += "_OptimizationHits.csv";
                _defaultFileName = Util.GetSaveAs_FileName(_defaultFileName, "csv",
                    "Save As...", "Tab separated text file|*.csv", 1);

                if (_defaultFileName.Length == 0)
                    return;

                String data = "";
                using (StreamWriter outfile =
                    new StreamWriter(File.Open(_defaultFileName, FileMode.Create), Encoding.UTF8))
                {
                    data = "";
                    data = "Category" + "\t"
                        + "Sub Category" + "\t"
                        + "Rule" + "\t"
                        + "URL" + "\t"
                        + "Details";
                    outfile.WriteLine(data);
                    // An empty line separates the header row from the issue rows.
                    outfile.WriteLine("");
                    foreach (Issue _info in this.IssueTracker)
                    {
                        data = "" + _info.MasterCategory + "\t"
                            + _info.SubCategory + "\t"
                            + _info.RuleId + "\t"
                            + this.GetLinkURLByLinkIndex(_info.LinkID) + "\t"
                            + _info.VerificationStatusDesc;
                        outfile.WriteLine(data);
                    }
                }
                try
                {
                    CLicense license = new CLicense();
                    license.PostUsageEvent_SuspendedOperation("SaveIssueList", this.SiteDomain);
                }
                catch { }
                MessageBox.Show("All details saved at " + System.Environment.NewLine + _defaultFileName,
                    Application.ProductName);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error...");
            }
        }

        /// <summary>
        /// Pings Google and Bing with the sitemap URL
        /// </summary>
        /// <returns></returns>
        public String SubmitSiteMaptoSearchEngines(String _siteMapURL,
            Boolean _submitOnGoogle = true,
            Boolean _submitOnBing = true)
        {
            try
            {
                if (!_siteMapURL.ToUpper().StartsWith("HTTP://")
                    && !_siteMapURL.ToUpper().StartsWith("HTTPS://"))
                {
                    _siteMapURL = "http://" + _siteMapURL;
                }
                this.SiteMapWebLoaction = _siteMapURL;

                // The whole sitemap URL is percent-encoded so it travels as one query parameter
                // value.
                String _siteEscapedSiteMapURLName
                    = System.Uri.EscapeDataString(_siteMapURL);
                String _submissionURLtoGoogle
                    = "http://www.google.com/webmasters/tools/ping?sitemap=" + _siteEscapedSiteMapURLName;
                String _submissionURLtoBing
                    = "http://www.bing.com/webmaster/ping.aspx?siteMap=" + _siteEscapedSiteMapURLName;
                String _submissionURLtoAsk
                    = "http://submissions.ask.com/ping?sitemap=" + _siteEscapedSiteMapURLName;

                String _submissionStatus = "";
                HttpStatusCode _siteSubmittedStatus = HttpStatusCode.Unused;
                if (_submitOnGoogle)
                {
                    _siteSubmittedStatus = Util.MakeAdhocWebRequest(_submissionURLtoGoogle);
                    _submissionStatus = "Google.com Submission Status : " 
                        + (_siteSubmittedStatus == HttpStatusCode.OK ? "Success" : "Failed!");
                }
                // Reset so Bing's status cannot be confused with Google's result.
                _siteSubmittedStatus = HttpStatusCode.Unused;
                if (_submitOnBing)
                {
                    _siteSubmittedStatus = Util.MakeAdhocWebRequest(_submissionURLtoBing);
                    _submissionStatus += System.Environment.NewLine + "Bing.com Submission Status : " 
                        + (_siteSubmittedStatus == HttpStatusCode.OK ? "Success" : "Failed!");
                }

                try
                {
                    CLicense license = new CLicense();
                    license.PostUsageEventEx("SubmitSiteMapToSE", this.SiteDomain);
                }
                catch { }
                return _submissionStatus;
            }
            catch (Exception e)
            { 
                return e.Message; 
            }
        }

        /// <summary>
        /// This function wraps the credential object so that site can be verified.
        /// </summary>
        /// <param name="_URI"></param>
        /// <param name="_authenticationType"></param>
        /// <returns></returns>
        private CredentialCache BuildCredential(String _URI, AuthenticationSchemes _authenticationType)
        {
            try
            {
                // An "https" URI also starts with "http", so this branch must come first to switch
                // the protocol before the generic HTTP branch.
                if (_authenticationType == AuthenticationSchemes.Basic && _URI.StartsWith("https"))
                {
                    System.Net.ServicePointManager.SecurityProtocol =
                        System.Net.SecurityProtocolType.Ssl3;
                    
                    CredentialCache myCredentialCache = new CredentialCache
                                                      {
                                                          {
                                                              new Uri(_URI), "Basic",
                                                              new NetworkCredential(this.BasicAuthentication_UserName,
                                                                                    this.BasicAuthentication_Password)
                                                              }
                                                      };
                    return myCredentialCache;
                }
                else if (_authenticationType == AuthenticationSchemes.Basic && _URI.StartsWith("http"))
                {
                    CredentialCache myCredentialCache = new CredentialCache
                                                      {
                                                          {
                                                              new Uri(_URI), "Basic",
                                                              new NetworkCredential(this.BasicAuthentication_UserName,
                                                                                    this.BasicAuthentication_Password)
                                                              }
                                                      };
                    return myCredentialCache;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        public String GetLinkURLByLinkIndex(int _linkId)
        {
            String _linkUrl = "";
            if (SiteLinks == null || SiteLinks.Count == 0)
                return "";

            LinkTree _link = null;
            // An unknown ID throws KeyNotFoundException, which is caught and yields an empty
            // string.
            try { _link = SiteLinks[_linkId]; }
            catch { ;}
            if (_link != null)
            {
                _linkUrl = _link.URL;
            }

            return _linkUrl;
        }

    }
}
