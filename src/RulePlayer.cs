/*
 * Runs a set of independent page checks and appends one Issue per finding to a list the caller
 * owns and passes by ref. The inputs are the raw response header text, WinForms DOM collections
 * (meta, script, form and img elements) and a few values worked out beforehand. Each rule creates
 * an Issue with the id IssueTracker.Count + 1, the link id, a category, subcategory, severity,
 * status, description and Rule_ID, and then adds it. Header lookups go through
 * Util.GetHeaderValueFromHeaderTextCollection, and meta tag lookups go through
 * FindElementInCollectionByPattern. The class has no fields, so the checks share no state and can
 * run in any order; two static helpers at the end decide whether a URL points to another host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Globalization;

namespace PrilaTix
{
    /// <summary>
    /// Holds no state of its own: every check reads only its arguments and only appends to the
    /// caller's list, so one instance can be reused for every link. Most checks end in an empty
    /// catch, so a rule that throws adds nothing and the caller goes on; a few also record the
    /// exception with Util.LogError.
    /// </summary>
    class RulePlayer
    {
        /// <summary>
        /// Applies two independent rules to the result of an OPTIONS probe: the
        /// _optionsMethodAllowed flag alone gives a Warning, and the listed methods give an Alert
        /// when PUT or DELETE appears. One link can therefore get zero, one or two issues from this
        /// call.
        /// </summary>
        internal void SecurityCheck_OPTIONS_Method_Exposed(ref List<Issue> IssueTracker, int _linkID, bool _optionsMethodAllowed, string _options)
        {
            // This runs before the try block, so a null _options raises a NullReferenceException
            // to the caller instead of being absorbed by the catch below.
            string optionValue = _options.Trim().ToLower();
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                // The flag is taken as given; this rule does not look at which methods the server
                // listed.
                if (_optionsMethodAllowed)
                {
                    issueDesc = "HTTP OPTIONS method found to be enabled. If disabling this method does not impact your website users then disable OPTIONS.";
                    // The id is the tracker's current count plus one, so ids follow insertion
                    // order. For example, with 3 issues already tracked the new issue gets id 4,
                    // and a second issue added in the same call gets 5.
                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Server_Security
                        , Issue_SubCategory.Allowed_InSecure_HTTP_Methods
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.OPTIONS_Method_Exposed
                        );
                }

                if (issueFound != null)
                {
                    IssueTracker.Add(issueFound);
                }

                // Clears the reference so the method-list rule below starts empty; that rule
                // builds and adds its own issue, independently of the first.
                issueFound = null;

                // This is a substring test on the lowercased, trimmed list. For example, "GET,
                // HEAD, OPTIONS, PUT" becomes "get, head, options, put", which contains "put", so
                // an Alert/Failed issue is added.
                if (optionValue.Contains("put") || optionValue.Contains("delete"))
                {
                    issueDesc = "Unsafe methods PUT/DELETE found to be enabled. It is recommended to disable these HTTP methods.";
                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Server_Security
                        , Issue_SubCategory.Allowed_InSecure_HTTP_Methods
                        , Issue_Severity.Alert
                        , Issue_Status.Failed
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.OPTIONS_Method_Exposed
                        );

                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Sever exposes extra information defined in HTTP headers. Can be used as helper information for hackers. If the response
        /// contains this header then flag it as potential security alert.
        /// </summary>
        /// <param name="_headerToCheck"></param>
        /// <param name="_pageHeaderData"></param>
        /// <param name="IssueTracker"></param>
        /// <param name="_linkID"></param>

        private void SecurityCheck_ExtraInfoHeader_Exists(
            string _headerToCheck
            , string _pageHeaderData
            , ref List<Issue> IssueTracker
            , int _linkID
            , Rule_ID _ruleId
            , Issue_MasterCategory _issue_MasterCategory
            , Issue_SubCategory _issue_SubCategory
            , Issue_Severity _issue_Severity
            , Issue_Status _issue_Status_If_HeaderExists
            , string _verificationStatus = ""
            )
        {
            // Only surrounding whitespace is removed for the lookup; the description below quotes
            // _headerToCheck exactly as passed.
            string HeaderName = _headerToCheck.Trim();
            string HeaderValue = "";
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                // If the header is absent or present with an empty value, no issue is recorded.
                // Only a header with some value counts as disclosure.
                if (!(Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue)) || HeaderValue.Length == 0)
                {
                    return;
                }

                // With the default empty _verificationStatus, the description quotes the header
                // name and its value. For example, a Server value of "SomeServer/2.4" produces
                // "[Server : SomeServer/2.4]".
                if (_verificationStatus.Length == 0)
                {
                    issueDesc = "Extra information disclosed by HTTP header [" + _headerToCheck + " : " + HeaderValue + "]";
                }

                // Severity, status, categories and rule id all come from the caller, so each
                // wrapper below decides how serious its header is.
                issueFound = new Issue(
                    IssueTracker.Count + 1
                    , _linkID
                    , _issue_MasterCategory
                    , _issue_SubCategory
                    , _issue_Severity
                    , _issue_Status_If_HeaderExists
                    , issueDesc
                    , false
                    , DateTime.Now
                    , _ruleId
                    );

                IssueTracker.Add(issueFound);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Flags a non-empty Server header as Alert/Failed disclosure under its own Rule_ID. The
        /// work is done by the shared helper above.
        /// </summary>
        internal void SecurityCheck_ExtraInfoHeader_SERVER(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData)
        {
            this.SecurityCheck_ExtraInfoHeader_Exists("Server", _pageHeaderData, ref IssueTracker, _linkID
                , Rule_ID.Information_Disclosure_By_Extra_Header_SERVER
                , Issue_MasterCategory.Server_Security, Issue_SubCategory.Critical_Information_Disclosure_By_Extra_Header
                , Issue_Severity.Alert, Issue_Status.Failed
                );
        }

        /// <summary>
        /// Same rule as the Server check, applied to the X-Powered-By header with its own Rule_ID.
        /// </summary>
        internal void SecurityCheck_ExtraInfoHeader_XPoweredBy(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData)
        {
            this.SecurityCheck_ExtraInfoHeader_Exists("X-Powered-By", _pageHeaderData, ref IssueTracker, _linkID
                , Rule_ID.Information_Disclosure_By_Extra_Header_XPoweredBy
                , Issue_MasterCategory.Server_Security, Issue_SubCategory.Critical_Information_Disclosure_By_Extra_Header
                , Issue_Severity.Alert, Issue_Status.Failed
                );
        }

        /// <summary>
        /// Same rule again for the X-AspNet-Version header, recorded under the ASP.NET version
        /// Rule_ID.
        /// </summary>
        internal void SecurityCheck_ExtraInfoHeader_XASP_Version(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData)
        {
            this.SecurityCheck_ExtraInfoHeader_Exists("X-AspNet-Version", _pageHeaderData, ref IssueTracker, _linkID
                , Rule_ID.Information_Disclosure_By_Extra_Header_XASP_Net_Version
                , Issue_MasterCategory.Server_Security, Issue_SubCategory.Critical_Information_Disclosure_By_Extra_Header
                , Issue_Severity.Alert, Issue_Status.Failed
                );
        }

        /// <summary>
        /// Reports a Via header as a sign that a proxy sits on the path. Unlike the disclosure
        /// wrappers, this check is only informational, with Info severity and OK status.
        /// </summary>
        internal void SecurityCheck_ExtraInfoHeader_Via(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData)
        {
            string HeaderName = "via";
            string HeaderValue = "";
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                // An absent or empty Via header ends the check without an issue.
                if (!(Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue)) || HeaderValue.Length == 0)
                {
                    return;
                }

                // The header value is quoted so the reader can tell which proxy added it.
                issueDesc = "Proxy interception identified. Please ensure it is a client side proxy and not an unwanted interception [via : " + HeaderValue + "]";

                issueFound = new Issue(
                    IssueTracker.Count + 1
                    , _linkID
                    , Issue_MasterCategory.Server_Security
                    , Issue_SubCategory.Sever_Level_Generic_Info
                    , Issue_Severity.Info
                    , Issue_Status.OK
                    , issueDesc
                    , false
                    , DateTime.Now
                    , Rule_ID.Proxy_Interception
                    );

                IssueTracker.Add(issueFound);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Scans the inline body of each script element, line by line, for keywords from
        /// DS.list_RulePlayer_KeyWords_InSecure_JSFunctions, and adds one Warning for every matched
        /// line under every matched key.
        /// </summary>
        internal void SecurityCheck_Check_InScure_JavaScript_Functions(ref List<Issue> IssueTracker, int _linkID, HtmlElementCollection _scriptElements)
        {
            // A null or empty collection means the page has no scripts to inspect.
            if ((_scriptElements == null || _scriptElements.Count == 0))
            {
                return;
            }

            try
            {
                String issueDescription;

                foreach (HtmlElement scriptElement in _scriptElements)
                {
                    // A script element with no inline body has nothing to scan here.
                    if ((string.IsNullOrEmpty(scriptElement.InnerHtml)))
                    {
                        continue;
                    }

                    // Splitting on '\n' lets each match be reported as a single line of code.
                    // Blank lines are dropped, and lines ending in "\r\n" keep their trailing
                    // '\r'.
                    String[] SplittedWithNewLine = scriptElement.InnerHtml.Split(new char[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);

                    if (SplittedWithNewLine == null)
                    {
                        SplittedWithNewLine = new string[] { scriptElement.InnerHtml };
                    }

                    // Util.PatternMatch returns a dictionary that maps each matched key to the
                    // list of lines that matched it. The loops below turn every line into its own
                    // issue.
                    Dictionary<string, List<string>> ListOfProbableMatches = Util.PatternMatch(SplittedWithNewLine, DS.list_RulePlayer_KeyWords_InSecure_JSFunctions, true);

                    foreach (string MatchedKey in ListOfProbableMatches.Keys)
                    {
                        foreach (string MatchedValue in ListOfProbableMatches[MatchedKey])
                        {
	                       string FunctionNameOnly ="";
                            // A key may carry a suffix after '#'; only the text before the first
                            // '#' is shown as the function name. For example, key "eval#2" gives
                            // "eval", and a key without '#' is used unchanged.
                            if(MatchedKey.Contains('#')){
                                FunctionNameOnly = MatchedKey.Substring(0, MatchedKey.IndexOf('#'));
                            }
                            else
                            {
                                FunctionNameOnly = MatchedKey;

                            }

                            // The offending line is appended after two line breaks so the report
                            // shows the exact code that matched.
                            issueDescription = "The Scripting code is referring to a sensitive function '" + FunctionNameOnly + "' that may be misused, in case the function parameters can be controlled by the attacker; In that case it may result in Cross Site Scripting and other attacks. Try to use some other alternative;" + Environment.NewLine + Environment.NewLine + "Scripting Code: " + MatchedValue;

                            Issue issueFound = new Issue(
                                        IssueTracker.Count + 1
                                        , _linkID
                                        , Issue_MasterCategory.DHTML_Security
                                        , Issue_SubCategory.Best_Practices
                                        , Issue_Severity.Warning
                                        , Issue_Status.Partial_OK
                                        , issueDescription
                                        , false
                                        , DateTime.Now
                                        , Rule_ID.Insecure_Scripting_Code
                                        );

                            IssueTracker.Add(issueFound);

                        }
                    }
                }
            }
            catch (Exception Ex1)
            {
                // Issues already added for earlier scripts stay in the tracker when a later script
                // throws.
                Util.LogError("RulePlayer.SecurityCheck_Check_InScure_JavaScript_Functions", Ex1);
            }
        }

        /// <summary>
        /// Checks every form whose action points to an absolute URL. Three rules run per form: an
        /// HTTPS page form without autocomplete off, a form posting to another host, and a form
        /// posting across the HTTP/HTTPS boundary. One form can produce up to three issues.
        /// </summary>
        internal void SecurityCheck_Check_InSecure_FormSubmission(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData, string _currenLinkURL, HtmlElementCollection _htmlForms)
        {
            // A null or empty form collection ends the check with no issues.
            if ((_htmlForms == null || _htmlForms.Count == 0))
            {
                return;
            }

            //Check for all HTML Forms
            String formID = String.Empty;
            // These working variables live outside the loop and are reset for each form before
            // use, so no value carries over from the previous form.
            String CheckFormAction = String.Empty;
            String CheckHost = String.Empty;
            String CurrentHost = String.Empty;
            Uri CheckURL = null;
            Uri CurrentURL = null;
            Boolean CheckForRelativeURL = false;
            Boolean IsCheckURLSuccessfullyFormed = false;
            String AttributeOfElementAutocomplete = string.Empty;
            String issueDescription;

            // Each form has its own try block, so an exception on one form is logged and the loop
            // moves on to the next.
            foreach (HtmlElement PageFormElement in _htmlForms)
            {
                try
                {
                    issueDescription = string.Empty;

                    // The label falls back from the element Id to its Name and then to nothing. An
                    // unnamed form is described without the "[ID: ...]" part.
                    formID = String.IsNullOrEmpty(PageFormElement.Id)
                        ? (String.IsNullOrEmpty(PageFormElement.Name) ? "" : PageFormElement.Name)
                        : PageFormElement.Id;

                    CheckFormAction = string.Empty;
                    try
                    {
                        // The action is lowercased here, so every later comparison and the host
                        // shown in descriptions are lowercase. If GetAttribute throws, the action
                        // stays empty and the form is skipped.
                        CheckFormAction = PageFormElement.GetAttribute("action").ToLowerInvariant();
                    }
                    catch
                    {
                    }

                    // A form with no action attribute is not examined at all.
                    if (String.IsNullOrEmpty(CheckFormAction))
                    {
                        continue;
                    }

                    //Skip relative URLs
                    CheckForRelativeURL = false;
                    // Root-relative and dot-relative actions such as "/login" or "./save" are
                    // skipped because they stay on the current host. Protocol-relative actions
                    // such as "//host/save" start with "//" and are still checked.
                    CheckForRelativeURL = (!CheckFormAction.StartsWith("//") && (CheckFormAction.StartsWith("/") || CheckFormAction.StartsWith(".")));
                    if (CheckForRelativeURL)
                    {
                        continue;
                    }

                    IsCheckURLSuccessfullyFormed = false;
                    CheckURL = null;
                    try
                    {
                        // The action is resolved against the current page URL. A null result or an
                        // exception skips the form.
                        CheckURL = Util.String_2_Uri(CheckFormAction, _currenLinkURL);
                        IsCheckURLSuccessfullyFormed = (CheckURL != null && !CheckURL.Equals(null));
                    }
                    catch
                    {
                    }

                    if (!IsCheckURLSuccessfullyFormed)
                    {
                        continue;
                    }

                    // Comparing DnsSafeHost values ignores scheme, port and path, so only the host
                    // names decide the cross-domain rule.
                    CheckHost = CheckURL.DnsSafeHost.ToLowerInvariant();
                    CurrentHost = "";
                    // An unparsable page URL makes this constructor throw. The per-form catch logs
                    // it, and the remaining forms are tried in turn.
                    CurrentURL = new Uri(_currenLinkURL);
                    if (CurrentURL != null && !CurrentURL.Equals(null))
                    {
                        CurrentHost = CurrentURL.DnsSafeHost.ToLowerInvariant();
                    }

                    // Without both host names there is nothing to compare, so the form is skipped.
                    if (String.IsNullOrEmpty(CurrentHost) || String.IsNullOrEmpty(CheckHost))
                    {
                        continue;
                    }

                    //Check 1 : SSL Check
                    try
                    {
                        // The autocomplete rule applies only when the page itself is served over
                        // HTTPS; the form's target scheme does not matter here.
                        if (CurrentURL.Scheme.ToLowerInvariant().StartsWith("https")) //only if its HTTPS site
                        {
                            AttributeOfElementAutocomplete = string.Empty;
                            AttributeOfElementAutocomplete = Util.N2S(PageFormElement.GetAttribute("autocomplete")).ToLowerInvariant();

                            // Any trimmed value containing "off" passes. For example,
                            // autocomplete="off" adds nothing, while autocomplete="on" or a
                            // missing attribute adds an Alert/Partial_OK issue.
                            if (string.IsNullOrEmpty(AttributeOfElementAutocomplete) || !AttributeOfElementAutocomplete.Trim().Contains("off"))
                            {
                                issueDescription = "Found an FORM " + (string.IsNullOrEmpty(formID) ? "" : "[ID: " + formID + "]") + " hosted on SSL/HTTPS but the autocomplete flag is not set to 'off'. To stop sensitive data being cached in Browser cache please set the 'autocomplete' attribute to 'off';";

                                Issue issueFound1 = new Issue(
                                      IssueTracker.Count + 1
                                      , _linkID
                                      , Issue_MasterCategory.DHTML_Security
                                      , Issue_SubCategory.Best_Practices
                                      , Issue_Severity.Alert
                                      , Issue_Status.Partial_OK
                                      , issueDescription
                                      , false
                                      , DateTime.Now
                                      , Rule_ID.HTTP_FORM_InSecure_Attributes
                                      );

                                IssueTracker.Add(issueFound1);
                            }
                        }
                    }
                    catch
                    {
                    }

                    //Check 2 : Cross Domain Check
                    if (UtilS.Trim_ProtocolText(CurrentHost) != UtilS.Trim_ProtocolText(CheckHost))
                    {
                        issueDescription = "Found an HTML FORM " + (string.IsNullOrEmpty(formID) ? "" : "[ID: " + formID + "]") + " that submits data across domain [" + CheckHost + "]";

                        Issue issueFound2 = new Issue(
                              IssueTracker.Count + 1
                              , _linkID
                              , Issue_MasterCategory.DHTML_Security
                              , Issue_SubCategory.Suspected_Vulnerability
                              , Issue_Severity.Alert
                              , Issue_Status.Failed
                              , issueDescription
                              , false
                              , DateTime.Now
                              , Rule_ID.Cross_Domain_Data_Transfer
                              );

                        IssueTracker.Add(issueFound2);
                    }

                    //Check 3 : Check for posts to https on http or vice vera
                    issueDescription = string.Empty;

                    // Only mixed schemes count: an HTTP page posting to HTTPS, or an HTTPS page
                    // posting to HTTP. When both sides use the same scheme, issueDescription stays
                    // empty and no issue is added.
                    if (CurrentURL.Scheme.ToLowerInvariant() == "http" && CheckURL.Scheme.ToLowerInvariant() == "https")
                    {
                        issueDescription = "Found data submission to an FORM " + (string.IsNullOrEmpty(formID) ? "" : "[ID: " + formID + "]") + "  that is hosted on SSL/HTTPS but the source webpage is NOT hosted on secure protocol (HTTPS/SSL); Such data transfer would be vulnerable to interception;";
                    }
                    else if (CurrentURL.Scheme.ToLowerInvariant() == "https" && CheckURL.Scheme.ToLowerInvariant() == "http")
                    {
                        issueDescription = "Found data submission to an un-secure FORM " + (string.IsNullOrEmpty(formID) ? "" : "[ID: " + formID + "]") + " that is NOT hosted on SSL/HTTPS but the source webpage is hosted on secure protocol (HTTPS/SSL); Such data transfer would be vulnerable to interception;";
                    }

                    // The empty-description test stands in for "no mixed scheme found", which is
                    // why issueDescription was cleared just before the scheme test.
                    if (!string.IsNullOrEmpty(issueDescription))
                    {
                        Issue issueFound3 = new Issue(
                              IssueTracker.Count + 1
                              , _linkID
                              , Issue_MasterCategory.DHTML_Security
                              , Issue_SubCategory.Best_Practices
                              , Issue_Severity.Alert
                              , Issue_Status.Failed
                              , issueDescription
                              , false
                              , DateTime.Now
                              , Rule_ID.HTTP_FORM_Submission_On_InSecure_Channel
                              );

                        IssueTracker.Add(issueFound3);
                    }
                }
                catch (Exception SubEx)
                {
                    Util.LogError("RulePlayer.SecurityCheck_Check_CrossDomain_FormSubmission", SubEx);
                }
            }
        }

        /// <summary>
        /// Decides whether the page declares UTF-8, first from the Content-Type header and then
        /// from an http-equiv Content-Type meta tag. The meta tag can replace or withdraw the
        /// header's finding, so at most one issue is added.
        /// </summary>
        internal void SecurityCheck_CharSet_Not_UTF8(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData, HtmlElementCollection _metaElements)
        {
            string HeaderName = "Content-Type";
            string HeaderValue = "";
            string issueDesc = "";
            Issue issueFound = null;
            Boolean HeaderIssueFound = false;
            Boolean ForceIssue = false;

            try
            {
                // A missing or empty header creates an issue that is only held for now. The meta
                // tag check below may withdraw it or replace it before anything is added.
                if (!(Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue)) || HeaderValue.Length == 0)
                {
                    issueDesc = "Content-Type header is missing.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Generic_Issues
                        , Issue_SubCategory.Page_Level_Generic_Info
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Header_Missing_Content_Type
                        );
                }
                else
                {
                    // A header with no "charset=" at all, such as "text/html", raises the
                    // no-charset issue. The meta tag can still clear or replace it.
                    if (!HeaderValue.ToLower(CultureInfo.InvariantCulture).Contains("charset="))
                    {
                        // HeaderIssueFound records that the header exists and raised this issue,
                        // so the meta tag check treats this case as "header present".
                        HeaderIssueFound = true;
                        issueDesc = "Charset attribute not defined in Content-Type header; [" + HeaderName + " : " + HeaderValue + "]";

                        issueFound = new Issue(
                            IssueTracker.Count + 1
                            , _linkID
                            , Issue_MasterCategory.Generic_Issues
                            , Issue_SubCategory.Page_Level_Generic_Info
                            , Issue_Severity.Warning
                            , Issue_Status.Partial_OK
                            , issueDesc
                            , false
                            , DateTime.Now
                                , Rule_ID.CharSet_Not_UTF_8
                            );
                    }
                    else if (!HeaderValue.ToLower(CultureInfo.InvariantCulture).Contains("utf-8"))
                    {
                        // ForceIssue marks a header that names a non-UTF-8 charset, such as
                        // "text/html; charset=iso-8859-1". That verdict stands, and the meta tag
                        // check is skipped.
                        HeaderIssueFound = true;
                        ForceIssue = true;

                        issueDesc = "Current charset is not UTF-8; UTF-8 Charset is most widealy supported by all browsers and better recommended for safe browsing; [" + HeaderName + " : " + HeaderValue + "]";

                        issueFound = new Issue(
                            IssueTracker.Count + 1
                            , _linkID
                            , Issue_MasterCategory.Generic_Issues
                            , Issue_SubCategory.Page_Level_Generic_Info
                            , Issue_Severity.Warning
                            , Issue_Status.Partial_OK
                            , issueDesc
                            , false
                            , DateTime.Now
                                , Rule_ID.CharSet_Not_UTF_8
                            );
                    }
                }


                // This condition is true exactly when ForceIssue is false. The meta check runs
                // when the header is missing, has no charset, or already says UTF-8, and is
                // skipped only for a non-UTF-8 header charset.
                if (!HeaderIssueFound || HeaderIssueFound && !ForceIssue)
                {
                    string ContentValue = "";

                    // The pattern matches tags such as <meta http-equiv="Content-Type"
                    // content="text/html; charset=utf-8"> once spaces and quotes are removed.
                    HtmlElement element = FindElementInCollectionByPattern(_metaElements, "http-equiv=content-type");

                    if (element != null)
                    {
                        ContentValue = element.OuterHtml.ToLower(CultureInfo.InvariantCulture);

                        // A meta tag that names UTF-8 withdraws any pending issue. For example, a
                        // page with no Content-Type header but a UTF-8 meta tag ends with no issue
                        // at all.
                        if (ContentValue.Contains("charset=") && ContentValue.Contains("utf-8"))
                        {
                            issueFound = null;
                        }
                        else if (ContentValue.Contains("charset=") && !ContentValue.Contains("utf-8"))
                        {
                            // This replaces whatever issue was pending, so a page with a missing
                            // header and a non-UTF-8 meta tag reports only the charset finding,
                            // quoting the tag.
                            issueDesc = "Current charset is not UTF-8; UTF-8 Charset is most widealy supported by all browsers and better recommended for safe browsing; [" + element.OuterHtml + "]";

                            issueFound = new Issue(
                                IssueTracker.Count + 1
                                , _linkID
                                , Issue_MasterCategory.Generic_Issues
                                , Issue_SubCategory.Page_Level_Generic_Info
                                , Issue_Severity.Warning
                                , Issue_Status.Partial_OK
                                , issueDesc
                                , false
                                , DateTime.Now
                                , Rule_ID.CharSet_Not_UTF_8
                                );
                        }
                    }
                }


                // Only the single surviving issue, if any, reaches the tracker.
                if (issueFound != null)
                {
                    IssueTracker.Add(issueFound);
                }
            }
            catch (Exception Ex1)
            {
                Util.LogError("RulePlayer.SecurityCheck_CharSet_Not_UTF8", Ex1);
            }
        }

        /// <summary>
        /// Checks the cookies set by this response, but only those named in
        /// _cookieStore.CookieList. Each listed cookie can get up to four Warnings: missing
        /// HttpOnly, a domain broader than the site, path "/", and missing Secure on an HTTPS URL.
        /// </summary>
        internal void SecurityCheck_InsecureCookie(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData, string _siteDomain, string _url, CCookieStore _cookieStore)
        {
            string issueDesc = "";
            Issue issueFound = null;

            //Check the cookie and log it if found a vulnerability based on found cookie
            Dictionary<string, Cookie> cookieContainer = null;
            List<string> Cookies;

            try
            {
                // Cookies are parsed from the raw header text; a null or empty result ends the
                // check.
                cookieContainer = Util.GetCookies_From_ResponseHeader(_pageHeaderData, out Cookies);

                if (cookieContainer == null || cookieContainer.Count == 0)
                {
                    return;
                }

                foreach (Cookie fetchedCookie in cookieContainer.Values)
                {
                    // The store list is compared against the lowercased cookie name, so cookies
                    // not in the list are ignored completely.
                    if (_cookieStore.CookieList.Contains(fetchedCookie.Name.ToLowerInvariant()))
                    {
                        // HttpOnly is read straight from the parsed cookie. A cookie set without
                        // it gets a Warning whatever it holds.
                        if (!fetchedCookie.HttpOnly)
                        {
                            issueDesc = "HTTPOnly flag missing for Cookie [" + fetchedCookie.Name + "]. Cookies without HTTPOnly flag are vulnerable to XSS attacks. If this cookie stores session id or sensitive data then do set the HTTPOnly flag.";

                            issueFound = new Issue(
                                IssueTracker.Count + 1
                                , _linkID
                                , Issue_MasterCategory.DHTML_Security
                                , Issue_SubCategory.Best_Practices
                                , Issue_Severity.Warning
                                , Issue_Status.Partial_OK
                                , issueDesc
                            , false
                            , DateTime.Now
                            , Rule_ID.Cookie_HTTPOnly_Flag_Missing
                                );

                            IssueTracker.Add(issueFound);
                        }

                        if (!String.IsNullOrEmpty(fetchedCookie.Domain))
                        {
                            try
                            {
                                // The breadth of a domain is measured by how many dot-separated
                                // parts it has. For example, a site with three parts and a cookie
                                // domain with two parts means the cookie reaches further than the
                                // site, so a Warning is added; equal or more parts add nothing.
                                Int32 SiteLevelCount = UtilS.Trim_ProtocolText(_siteDomain).Split('.').Length;
                                Int32 CookieLevelCount = UtilS.Trim_ProtocolText(fetchedCookie.Domain).Split('.').Length;
                                if (SiteLevelCount > CookieLevelCount)
                                {
                                    issueDesc = "The Cookie [" + fetchedCookie.Name + "] is accessible to all sub domains under the master domain. If you don't fully control all of sub domains or if this cookie stores session id or sensitive data then restrict cookie access to this site/sub-domain only.";

                                    issueFound = new Issue(
                                            IssueTracker.Count + 1
                                            , _linkID
                                            , Issue_MasterCategory.DHTML_Security
                                            , Issue_SubCategory.Best_Practices
                                            , Issue_Severity.Warning
                                            , Issue_Status.Partial_OK
                                            , issueDesc
                                        , false
                                        , DateTime.Now
                                        , Rule_ID.Cookie_Domain_Not_Set_Correctly
                                            );

                                    IssueTracker.Add(issueFound);
                                }
                            }
                            catch
                            {
                            }
                        }

                        if (!String.IsNullOrEmpty(fetchedCookie.Path))
                        {
                            try
                            {
                                // Only a path that is exactly "/" after trimming is flagged. A
                                // path such as "/app" adds nothing.
                                if (fetchedCookie.Path.Trim() == "/")
                                {
                                    issueDesc = "The Cookie [" + fetchedCookie.Name + "] path has been set to root directory (/) makeing it vulnerable to less secure applications on the same server. If this cookie stores session id or sensitive data then correct the Cookie Path restricting to current domain.";

                                    issueFound = new Issue(
                                            IssueTracker.Count + 1
                                            , _linkID
                                            , Issue_MasterCategory.DHTML_Security
                                            , Issue_SubCategory.Best_Practices
                                            , Issue_Severity.Warning
                                            , Issue_Status.Partial_OK
                                            , issueDesc
                                        , false
                                        , DateTime.Now
                                        , Rule_ID.Cookie_Path_Not_Set_Correctly
                                            );

                                    IssueTracker.Add(issueFound);
                                }
                            }
                            catch
                            {
                            }
                        }

                        // The page URL, not the cookie, decides whether HTTPS is in use. A URL
                        // starting with "https:" after trimming and lowercasing, paired with a
                        // cookie lacking Secure, gets a Warning.
                        if (_url.Trim().ToLowerInvariant().StartsWith("https:") && !fetchedCookie.Secure)
                        {
                            issueDesc = "The SSL is in use but 'Secure' flag is missing for Cookie [" + fetchedCookie.Name + "]. If this cookie stores session id or sensitive data then do set the Secure flag.";

                            issueFound = new Issue(
                                    IssueTracker.Count + 1
                                    , _linkID
                                    , Issue_MasterCategory.DHTML_Security
                                    , Issue_SubCategory.Best_Practices
                                    , Issue_Severity.Warning
                                    , Issue_Status.Partial_OK
                                    , issueDesc
                                        , false
                                        , DateTime.Now
                                        , Rule_ID.Cookie_Secure_Flag_Missing
                                );

                            IssueTracker.Add(issueFound);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError("RulePlayer.SecurityCheck_InsecureCookie", ex);
            }
        }

        /// <summary>
        /// Reports a generator meta tag, quoting its content so the reader can see whether a
        /// platform version is exposed.
        /// </summary>
        internal void SecurityCheck_CMS_Version_Exposed(ref List<Issue> IssueTracker, int _linkID, HtmlElementCollection _metaElements)
        {
            string GeneratorContent = "";
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                //Check meta Tag - Content Generator

                HtmlElement GeneratorElement = FindElementInCollectionByPattern(_metaElements, "name=generator");
               
                // Finding the tag is enough to raise the Warning; its content is not examined.
                if (GeneratorElement != null)
                {
                    // The content value is quoted as returned, even when it is empty.
                    GeneratorContent = GeneratorElement.GetAttribute("content");
                     issueDesc = "Content management platform is exposed using Generator meta tag. Please make sure extra information like version number is not exposed ; [Generator:" + GeneratorContent + "]";

                     issueFound = new Issue(
                            IssueTracker.Count + 1
                            , _linkID
                            , Issue_MasterCategory.Server_Security
                            , Issue_SubCategory.Information_Disclosure_By_Extra_Header
                            , Issue_Severity.Warning
                            , Issue_Status.Partial_OK
                            , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Content_Generator_Version_Exposed
                            );
                }

                if (issueFound != null)
                {
                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a Warning when no http-equiv Window-Target meta tag is present. Its content is not
        /// checked.
        /// </summary>
        internal void SecurityCheck_WindowTarget_MetaTagExists(ref List<Issue> IssueTracker, int _linkID, HtmlElementCollection _metaElements)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                HtmlElement ElementFound = FindElementInCollectionByPattern(_metaElements, "http-equiv=window-target");

                if (ElementFound == null)
                {
                    issueDesc = "'Window-Target' Meta tag is missing. Adding this tag instructs browsers for not showing contents in Frames and encourage safe browsing.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.DHTML_Security
                        , Issue_SubCategory.Best_Practices
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Windows_Target_Meta_Tag_Missing
                        );
                }

                if (issueFound != null)
                {
                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Requires an X-Frame-Options header whose whole value is "deny" or "sameorigin", ignoring
        /// case. A missing or empty header and any other value both add an Alert under the same
        /// Rule_ID.
        /// </summary>
        internal void SecurityCheck_XFRAME_OPTIONS_IsSet(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData)
        {
            string HeaderName = "X-Frame-Options";
            string HeaderValue = "";
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                // An absent header and a header with an empty value are treated the same here.
                if (!(Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue)) || HeaderValue.Length == 0)
                {
                    issueDesc = "X-Frame-Options header is missing. Adding this header will provide defense against 'ClickJacking' attacks.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.DHTML_Security
                        , Issue_SubCategory.Best_Practices
                        , Issue_Severity.Alert
                        , Issue_Status.Failed
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.X_Frame_Options_Header_Not_Defined
                        );

                    IssueTracker.Add(issueFound);

                }
                else if (
                    !string.Equals(HeaderValue, "deny", StringComparison.InvariantCultureIgnoreCase)
                    && !string.Equals(HeaderValue, "sameorigin", StringComparison.InvariantCultureIgnoreCase)
                    )
                {
                    // The comparison covers the whole value, not a substring. For example,
                    // "SAMEORIGIN" passes, while "ALLOW-FROM somewhere" is quoted in a Failed
                    // issue.
                    issueDesc = "'X-Frame-Options' header is not correctly defined. Value should be 'deny' or 'sameorigin' ; [X-Frame-Options: " + HeaderValue + "]";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.DHTML_Security
                        , Issue_SubCategory.Best_Practices
                        , Issue_Severity.Alert
                        , Issue_Status.Failed
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.X_Frame_Options_Header_Not_Defined
                        );

                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds an issue only when X-XSS-Protection is present and explicitly set to 0. An absent
        /// header adds nothing.
        /// </summary>
        internal void SecurityCheck_IE_XSS_Protection_Filter_Disabled(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData)
        {
            string HeaderName = "X-XSS-Protection";
            string HeaderValue = "";
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                // A missing header ends the check without any issue.
                if (Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue))
                {
                    if (string.IsNullOrEmpty(HeaderValue))
                    {
                        return;
                    }

                    // Only a value that converts to the integer 0, such as "0", raises the Alert.
                    if (Convert.ToInt32(HeaderValue) == 0)
                    {
                        issueDesc = "IE XSS Protection Filter is disabled. Enabling this filter will provide defense against 'Cross Site Scripting' attacks; Recommended setting is [X-XSS-Protection: 1; mode=block]";

                        issueFound = new Issue(
                            IssueTracker.Count + 1
                            , _linkID
                            , Issue_MasterCategory.DHTML_Security
                            , Issue_SubCategory.Best_Practices
                            , Issue_Severity.Alert
                            , Issue_Status.Failed
                            , issueDesc
                            , false
                        , DateTime.Now
                        , Rule_ID.IE_XSS_Protection_Filter_Disabled
                            );

                        IssueTracker.Add(issueFound);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Expects X-Content-Type-Options to be exactly "nosniff", ignoring case. A missing header
        /// and a wrong or empty value produce different messages but the same Alert under one
        /// Rule_ID.
        /// </summary>
        internal void SecurityCheck_MIME_Sniffing_Not_Enabled(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData)
        {
            string HeaderName = "X-Content-Type-Options";
            string HeaderValue = "";

            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                if (Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue))
                {
                    // The comparison covers the whole value. For example, "NoSniff" passes, and an
                    // empty value is quoted as "[X-Content-Type-Options: ]".
                    if (String.IsNullOrEmpty(HeaderValue) || !string.Equals(HeaderValue, "nosniff", StringComparison.InvariantCultureIgnoreCase))
                    {
                        issueDesc = "'X-Content-Type-Options' header value seems to be incorrect, the value should be 'nosniff'.  [X-Content-Type-Options: " + HeaderValue + "]";
                    }
                }
                else
                {
                    issueDesc = "The MIME Sniffing protection not enabled. It is recommended to define 'X-Content-Type-Options' header with value 'nosniff' to protect from MIME Sniffing attacks;";
                }

                // An empty description means the header was correct, so nothing is added.
                if (issueDesc.Length > 0)
                {
                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.DHTML_Security
                        , Issue_SubCategory.Best_Practices
                        , Issue_Severity.Alert
                        , Issue_Status.Failed
                        , issueDesc
                            , false
                        , DateTime.Now
                        , Rule_ID.MIME_Sniffing_Not_Enabled
                        );

                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Treats a response as downloadable when Content-Disposition mentions "attachment" or
        /// Content-Type mentions "application/octet-stream". Only then does it require
        /// X-Download-Options to contain "noopen".
        /// </summary>
        internal void SecurityCheck_MIME_Handling_Force_Save(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData)
        {
            string HeaderName = "Content-Disposition";
            string HeaderValue = "";
            string issueDesc = "";
            Issue issueFound = null;
            Boolean IsFileDownloadable = false;

            try
            {
                // For example, "Content-Disposition: attachment; filename=r.pdf" makes the
                // response downloadable without consulting Content-Type.
                IsFileDownloadable = Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, "Content-Disposition", out HeaderValue) && !string.IsNullOrEmpty(HeaderValue) && HeaderValue.ToLower(CultureInfo.InvariantCulture).Contains("attachment");

                if (!IsFileDownloadable)
                {
                    // The Content-Type lookup writes its result into HeaderValue, which is why
                    // HeaderValue is cleared again before the X-Download-Options lookup.
                    IsFileDownloadable = Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, "Content-Type", out HeaderValue) && !string.IsNullOrEmpty(HeaderValue) && HeaderValue.ToLower(CultureInfo.InvariantCulture).Contains("application/octet-stream");
                }

                if (IsFileDownloadable)
                {
                    HeaderName = "X-Download-Options";
                    HeaderValue = "";

                    // An absent header and a present header without "noopen" get different wording
                    // but the same Warning/Partial_OK issue.
                    if (!Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue))
                    {
                        issueDesc = "The url seems to deliver downloadable contents but the 'X-Download-Options' header is not defined. Adding 'X-Download-Options : noopen' would provide better protection by forcing user to download the contents and restricting direct access.";
                    }
                    else if (!HeaderValue.ToLower(CultureInfo.InvariantCulture).Contains("noopen"))
                    {
                        issueDesc = "The url seems to deliver downloadable contents but the 'X-Download-Options' header is not set to 'noopen'. Adding 'X-Download-Options : noopen' would provide better protection by forcing user to download the contents and restricting direct access.";
                    }
                }

                if (issueDesc.Length > 0)
                {
                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.DHTML_Security
                        , Issue_SubCategory.Best_Practices
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                            , false
                        , DateTime.Now
                        , Rule_ID.MIME_Handling
                        );

                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports the scheme named in WWW-Authenticate for pages not served over HTTPS. Basic and
        /// Digest are Alerts; NTLM and any other value are Warnings.
        /// </summary>
        internal void SecurityCheck_Non_Secure_Authentication_Methods(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData, string _url)
        {
            string HeaderName = "WWW-Authenticate";
            string HeaderValue = "";
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                // A URL starting with "https" returns at once, so only non-HTTPS pages reach the
                // header test below.
                if (_url.ToLower().StartsWith("https")) //only if its HTTPS else skip this block
                {
                    return;
                }



                // An absent or empty WWW-Authenticate header ends the check with no issue.
                if(Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue))
                {
                    if (string.IsNullOrEmpty(HeaderValue))
                    {
                        return;
                    }

                    // Basic is tested before Digest, so a header offering both schemes, such as
                    // "Basic realm=x, Digest ...", is reported as Basic.
                    if (HeaderValue.ToLower(CultureInfo.InvariantCulture).Contains("basic"))
                    {
                        issueDesc = "Server is using insecure method 'Basic' for Authentication'; Please ensure SSL is used for transport channel";
                    }
                    else if (HeaderValue.ToLower(CultureInfo.InvariantCulture).Contains("digest"))
                    {
                        issueDesc = "Server is using insecure method 'Digest' for Authentication'; Digest is more secured from 'Basic' authentication but still vulnerable. Please ensure SSL is used for transport channel";
                    }

                    // The early return after a Basic or Digest Alert keeps the Warning path below
                    // from running for the same header.
                    if (issueDesc.Length > 0)
                    {
                        issueFound = new Issue(
                            IssueTracker.Count + 1
                            , _linkID
                            , Issue_MasterCategory.DHTML_Security
                            , Issue_SubCategory.Best_Practices
                            , Issue_Severity.Alert
                            , Issue_Status.Failed
                            , issueDesc
                            , false
                            , DateTime.Now
                            , Rule_ID.Non_Secure_Authentication_Method
                            );

                        IssueTracker.Add(issueFound);

                        return;
                    }
                    else if (HeaderValue.ToLower(CultureInfo.InvariantCulture).Contains("ntlm"))
                    {
                        // This branch and the catch-all one below both fall through to a single
                        // Warning. Any other scheme is quoted verbatim in that Warning.
                        issueDesc = "NTML is used for Authentication'; applications are generally advised not to use NTLM because NTLM does not support any recent cryptographic methods, such as AES or SHA-256";
                    }
                    else
                    {
                        issueDesc = "Server is using '" + HeaderValue + "' for Authentication'; Please ensure SSL is used for transport channel";
                    }

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.DHTML_Security
                        , Issue_SubCategory.Best_Practices
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                            , false
                        , DateTime.Now
                        , Rule_ID.Non_Secure_Authentication_Method
                        );

                    IssueTracker.Add(issueFound);

                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks at the X-Content-Security-Policy header. It warns when an HTTPS page has none, and
        /// it also warns when the policy value contains "unsafe-inline" or "unsafe-eval".
        /// </summary>
        internal void SecurityCheck_CSP_Policy_Mis_Configuration(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData, string _url)
        {
            string HeaderName = "X-Content-Security-Policy";
            string HeaderValue = "";
            string issueDesc = "";
            Issue issueFound = null;
            Boolean isHeaderAvailable = false;

            try
            {
                isHeaderAvailable = Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue);

                // A missing policy is flagged only for HTTPS URLs; plain HTTP pages without the
                // header add nothing here.
                if (!isHeaderAvailable && _url.ToLower(CultureInfo.InvariantCulture).StartsWith("https"))
                {
                    issueDesc = "Content security policy is not defined; For security sensitive pages 'X-Content-Security-Policy' header should be defined to provide list of trusted domain;";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.DHTML_Security
                        , Issue_SubCategory.Best_Practices
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                            , false
                        , DateTime.Now
                        , Rule_ID.CSP_Policy_Mis_Configuration
                        );

                    IssueTracker.Add(issueFound);
                }

                //Further check
                if (isHeaderAvailable && HeaderValue.ToLower(CultureInfo.InvariantCulture).Contains("unsafe-inline") || HeaderValue.ToLower(CultureInfo.InvariantCulture).Contains("unsafe-eval"))
                {
                    issueDesc = "Content security policy is defined using insecure method(s) 'unsafe-inline' or unsafe-eval; [X-Content-Security-Policy :" + HeaderValue + "]";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.DHTML_Security
                        , Issue_SubCategory.Best_Practices
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                            , false
                        , DateTime.Now
                        , Rule_ID.CSP_Policy_Mis_Configuration
                        );

                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a Performance Warning when Content-Encoding is missing or empty, unless an
        /// http-equiv Content-Encoding meta tag is present.
        /// </summary>
        internal void ConsistencyCheck_ContentEncoding_Missing(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData, HtmlElementCollection _metaElements)
        {
            string HeaderName = "Content-Encoding";
            string issueDesc = "";
            Issue issueFound = null;
            string HeaderValue = "";

            try
            {
                // A header with any non-empty value, such as "gzip", passes without further
                // checks.
                if (!(Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue)) || HeaderValue.Length == 0)
                {
                    issueDesc = "Content-Encoding header is missing. If your website host static contents then you should enable HTTP compression by adding Content-Encoding header;";
                    issueFound = new Issue(
                            IssueTracker.Count + 1
                            , _linkID
                            , Issue_MasterCategory.Performance
                            , Issue_SubCategory.Best_Practices
                            , Issue_Severity.Warning
                            , Issue_Status.Partial_OK
                            , issueDesc
                            , false
                            , DateTime.Now
                            , Rule_ID.HTTP_Compression_Not_Enabled
                            );

                    // A matching meta tag withdraws the pending issue. Its content is read, but
                    // the value does not affect the outcome.
                    HtmlElement element = FindElementInCollectionByPattern(_metaElements, "http-equiv=content-encoding");

                    if (element != null)
                    {
                        HeaderValue = element.GetAttribute("content");
                        issueFound = null;
                    }
                }


                if (issueFound != null)
                {
                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        internal void ConsistencyCheck_CacheControl_Missing(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData, HtmlElementCollection _metaElements, string _linkURL)
        {
            string HeaderName = "Cache-Control";
            string issueDesc = "";
            Issue issueFound = null;
            string HeaderValue = "";
            string PragmaFoundValue = "";

            try
            {
                // The issue built here is only held for now; the fallbacks below may withdraw it.
                if (!(Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue)) || HeaderValue.Length == 0)
                {
                    issueDesc = "Cache-Control header is missing. Please define Pragma or Cache-control header;";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Generic_Issues
                        , Issue_SubCategory.Page_Level_Generic_Info
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Cache_Control_Not_Defined
                        );

                    HeaderName = "Pragma";



                    if (Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out PragmaFoundValue))
                    {
                        issueFound = PragmaFoundValue.Length > 0 ? null : issueFound;
                        //If Pragma available then no need to yap
                    }
                    else
                    {
                        HtmlElement element = FindElementInCollectionByPattern(_metaElements, "http-equiv=cache-control");

                        if (element != null)
                        {
                            HeaderValue = element.GetAttribute("content");
                            issueFound = null;
                        }
                        else
                        {
                            element = FindElementInCollectionByPattern(_metaElements, "http-equiv=pragma");

                            if (element != null)
                            {
                                PragmaFoundValue = element.GetAttribute("content");
                                issueFound = null;
                            }
                        }
                    }
                }

                if (issueFound != null)
                {
                    IssueTracker.Add(issueFound);
                }


                // This rule runs whatever the first rule found, so an HTTPS page can get both the
                // missing-header Warning and this Alert.
                if (_linkURL.ToLower().StartsWith("https"))
                {
                    issueDesc = "";

                    if (String.IsNullOrEmpty(HeaderValue))
                    {
                        issueDesc = "For secure (HTTPS) requests Cache-Control should be defined and the value should be 'no-store';";
                    }
                    else if (!HeaderValue.ToLower(CultureInfo.InvariantCulture).Contains("no-store"))
                    {
                        issueDesc = "For secure (HTTPS) requests Cache-Control should be defined with value 'no-store'; [Cache-Control:" + HeaderValue + "]";
                    }


                    if (issueDesc.Length > 0)
                    {
                        issueFound = new Issue(
                            IssueTracker.Count + 1
                            , _linkID
                            , Issue_MasterCategory.Generic_Issues
                            , Issue_SubCategory.Page_Level_Generic_Info
                            , Issue_Severity.Alert
                            , Issue_Status.Failed
                            , issueDesc
                            , false
                            , DateTime.Now
                            , Rule_ID.Cache_Control_Mis_Configuration
                            );
                        IssueTracker.Add(issueFound);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any non-empty Warning header in the response is quoted in an informational Warning
        /// issue.
        /// </summary>
        internal void ConsistencyCheck_Warning_Header_Found(ref List<Issue> IssueTracker, int _linkID, string _pageHeaderData)
        {
            string HeaderName = "Warning";
            string HeaderValue = "";
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                if (!(Util.GetHeaderValueFromHeaderTextCollection(_pageHeaderData, HeaderName, out HeaderValue)) || HeaderValue.Length == 0)
                {
                    return;
                }

                issueDesc = "Warning information identified in server response [" + HeaderValue + "]";


                issueFound = new Issue(
                    IssueTracker.Count + 1
                    , _linkID
                    , Issue_MasterCategory.Generic_Issues
                    , Issue_SubCategory.Page_Level_Generic_Info
                    , Issue_Severity.Warning
                    , Issue_Status.Partial_OK
                    , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Warning_Issues_By_Server
                        );

                IssueTracker.Add(issueFound);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds an Info/OK issue when no name=no-email-collection meta tag is found. The tag's
        /// content is not checked.
        /// </summary>
        internal void ConsistencyCheck_NoEmail_MetaTagExists(ref List<Issue> IssueTracker, int _linkID, HtmlElementCollection _metaElements)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                HtmlElement ElementFound = FindElementInCollectionByPattern(_metaElements, "name=no-email-collection");

                if (ElementFound == null)
                {
                    issueDesc = "'no-email-collection' meta tag is missing. Adding this tag is recommended to hint spam bots for not crawling your website to search email addresses.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Generic_Issues
                        , Issue_SubCategory.Sever_Level_Generic_Info
                        , Issue_Severity.Info
                        , Issue_Status.OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.No_Email_Meta_Tag_Missing
                        );
                }

                if (issueFound != null)
                {
                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds an Info/OK issue when no name=rating meta tag is found. Only its presence matters.
        /// </summary>
        internal void ConsistencyCheck_Rating_MetaTagExists(ref List<Issue> IssueTracker, int _linkID, HtmlElementCollection _metaElements)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                HtmlElement ElementFound = FindElementInCollectionByPattern(_metaElements, "name=rating");

                if (ElementFound == null)
                {
                    issueDesc = "'rating' Meta tag is missing. Adding this tag is recommended if you wish to provide content ratings for your website whether it's safe for under age or targeted for restricted audience.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Generic_Issues
                        , Issue_SubCategory.Sever_Level_Generic_Info
                        , Issue_Severity.Info
                        , Issue_Status.OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Rating_Meta_Tag_Missing
                        );
                }

                if (issueFound != null)
                {
                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This rule is the reverse of the other meta checks: finding an http-equiv Refresh tag
        /// raises the issue, and its absence adds nothing.
        /// </summary>
        internal void SEOCheck_Refresh_MetaTagExists(ref List<Issue> IssueTracker, int _linkID, HtmlElementCollection _metaElements)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                HtmlElement ElementFound = FindElementInCollectionByPattern(_metaElements, "http-equiv=refresh");

                if (ElementFound != null)
                {
                    issueDesc = "'Refresh' Meta tag is used. W3C discourage this tag and excessive use of this tag may impact your search engine ranking.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Performance
                        , Issue_SubCategory.SEO_Improvement
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Meta_Refresh_Tag_Used
                        );

                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a Performance Warning when no name=keywords meta tag exists; the keyword content is
        /// not checked.
        /// </summary>
        internal void SEOCheck_Keyword_MetaTagExists(ref List<Issue> IssueTracker, int _linkID, HtmlElementCollection _metaElements)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                HtmlElement ElementFound = FindElementInCollectionByPattern(_metaElements, "name=keywords");

                if (ElementFound == null)
                {
                    issueDesc = "'keywords' Meta tag is missing. Adding this tag is recommended for search engine optimization.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Performance
                        , Issue_SubCategory.SEO_Improvement
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Keyword_Meta_Tag_Missing
                        );
                }

                if (issueFound != null)
                {
                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds an Info issue either when the description meta tag is missing or when its content
        /// is too long. Both cases use the same Rule_ID.
        /// </summary>
        internal void SEOCheck_Description_MetaTag(ref List<Issue> IssueTracker, int _linkID, HtmlElementCollection _metaElements)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                HtmlElement ElementFound = FindElementInCollectionByPattern(_metaElements, "name=description");

                if (ElementFound == null)
                {
                    issueDesc = "'Description' Meta tag is missing. Adding this tag is recommended for better presentation of contents in search results.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Generic_Issues
                        , Issue_SubCategory.SEO_Improvement
                        , Issue_Severity.Info
                        , Issue_Status.OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Description_Tag_Missing
                        );
                }
                else
                {
                    string DesValue = ElementFound.GetAttribute("content");

                    // The limit is exclusive: content of 160 characters passes, while 161
                    // characters raises the issue.
                    if (DesValue.Length > 160)
                    {
                        issueDesc = "'Description' Meta tag value is higher than the recommended max. length of 160.";

                        issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Generic_Issues
                        , Issue_SubCategory.SEO_Improvement
                        , Issue_Severity.Info
                        , Issue_Status.OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Description_Tag_Missing
                        );
                    }
                }

                if (issueFound != null)
                {
                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one Warning for each image whose alt attribute is missing or empty, quoting its
        /// src. A null collection makes the foreach throw, which the empty catch absorbs, so no
        /// issue is added.
        /// </summary>
        internal void SEOCheck_Alt_Attr_Missing(ref List<Issue> IssueTracker, int _linkID, HtmlElementCollection _imgElements)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                string AltValue = "";
                string SourceValue = "";

                foreach (HtmlElement img in _imgElements)
                {
                    AltValue = "";
                    AltValue = img.GetAttribute("alt");
                    SourceValue = img.GetAttribute("src");
                    
                    // An image with alt="" counts as missing just like one with no alt attribute.
                    if (String.IsNullOrEmpty(AltValue))
                    {
                        issueDesc = "'Alt' attribute is missing. [Image src: " + SourceValue + "]";

                        issueFound = new Issue(
                            IssueTracker.Count + 1
                            , _linkID
                            , Issue_MasterCategory.Performance
                            , Issue_SubCategory.SEO_Improvement
                            , Issue_Severity.Warning
                            , Issue_Status.Partial_OK
                            , issueDesc
                            , false
                            , DateTime.Now
                            , Rule_ID.Alt_Attribute_Missing
                            );

                        IssueTracker.Add(issueFound);
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Flags a missing or empty title as a Warning and a title longer than 70 characters as
        /// Info. A title of exactly 70 characters passes.
        /// </summary>
        internal void SEOCheck_Title_Tag_Well_Defined(ref List<Issue> IssueTracker, int _linkID, string _Title)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                if (String.IsNullOrEmpty(_Title))
                {
                    issueDesc = "<Title> tag is missing. Adding this tag is highly recommended for search engine optimization.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Performance
                        , Issue_SubCategory.SEO_Improvement
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Title_Tag_Missing
                        );
                }
                else if (_Title.Length > 70)
                {
                    issueDesc = "<Title> length is higher than recommended 70 chars. limit.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Performance
                        , Issue_SubCategory.SEO_Improvement
                        , Issue_Severity.Info
                        , Issue_Status.OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Title_Tag_Too_Long
                        );
                }

                // The issue is added only when one of the branches set a description, so a title
                // within limits adds nothing.
                if (issueDesc.Length > 0)
                {
                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        internal void SEOCheck_URL_Structure(ref List<Issue> IssueTracker, int _linkID, string _URL)
        {
            string issueDesc = "";
            Issue issueFound = null;
            
            try
            {
                string SimpleURL = _URL.Trim().Replace("http://", "").Replace("https://", "").Replace("www.", "");

                // The limit is exclusive: a stripped URL of 69 characters or more raises the
                // Warning, while 68 characters pass.
                if (SimpleURL.Length > 68)
                {
                    issueDesc = "URL length is higher than optimal limit. This may result in partial trimming of URL in search results;";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Performance
                        , Issue_SubCategory.SEO_Improvement
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Incorrect_URL_Structure
                        );

                    IssueTracker.Add(issueFound);
                }

                string PageName = "";


                // The query string is cut off before the page name is taken, so parameters never
                // count toward its length.
                if (SimpleURL.Contains('?'))
                {
                    PageName = SimpleURL.Substring(0, SimpleURL.IndexOf('?'));
                }
                else
                {
                    PageName = SimpleURL;
                }

                // The page name keeps its leading slash. For example,
                // ".../products/ourlatestwidgetpage.aspx?id=1" gives "/ourlatestwidgetpage.aspx",
                // which is 25 characters.
                PageName = PageName.Substring(PageName.LastIndexOf("/"));

                // Any hyphen exempts the name from the length rule. With no hyphen, a name longer
                // than 15 characters, slash included, such as the 25-character example above,
                // raises the Warning.
                if (!PageName.Contains('-') && PageName.Length > 15)
                {
                    issueDesc = "Page name is quite longer than optimal limit. Recommended to use short page name or separate words using hyphen (-). [Page: " + PageName + "]";

                    issueFound = new Issue(
                           IssueTracker.Count + 1
                           , _linkID
                           , Issue_MasterCategory.Performance
                           , Issue_SubCategory.SEO_Improvement
                           , Issue_Severity.Warning
                           , Issue_Status.OK
                           , issueDesc
                           , false
                           , DateTime.Now
                           , Rule_ID.Incorrect_URL_Structure
                           );

                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds an Info/OK issue when no http-equiv Resource-Type meta tag is found. Only its
        /// presence matters.
        /// </summary>
        internal void ConsistencyCheck_ResourceType_MetaTagExists(ref List<Issue> IssueTracker, int _linkID, HtmlElementCollection _metaElements)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                HtmlElement ElementFound = FindElementInCollectionByPattern(_metaElements, "http-equiv=resource-type");

                if (ElementFound == null)
                {
                    issueDesc = "'Resource-Type' Meta tag is missing. Adding this tag may help search engines in better indexing and categorization of your contents.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Performance
                        , Issue_SubCategory.SEO_Improvement
                        , Issue_Severity.Info
                        , Issue_Status.OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Resource_Type_Meta_Tag_Missing
                        );
                }


                if (issueFound != null)
                {
                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The caller supplies the link count. The limit is exclusive: 100 links pass and 101 raise
        /// the Warning.
        /// </summary>
        internal void SEOCheck_Too_High_LinkCount(ref List<Issue> IssueTracker, int _linkID, int _childLinksCount)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                if (_childLinksCount > 100)
                {
                    issueDesc = "There are too many links on this page. The optimal max. limit is 100."; 

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Performance
                        , Issue_SubCategory.SEO_Improvement
                        , Issue_Severity.Warning
                        , Issue_Status.OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Too_High_Link_On_Page
                        );

                    IssueTracker.Add(issueFound);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Relies on a robots.txt lookup done by the caller; a false flag adds a Server_Security
        /// Warning for this link.
        /// </summary>
        internal void ConsistencyCheck_Robot_File_Missing(ref List<Issue> IssueTracker, int _linkID, bool _RobotFileExists)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                if (!_RobotFileExists)
                {
                    issueDesc = "Robots.txt file is not accessible from site root. robots.txt should be used to protect admin and other sensitive webpages that you would not like search engines to crawl.";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Server_Security
                        , Issue_SubCategory.Sever_Level_Generic_Info
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.Robots_File_Missing
                        );

                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The caller supplies the doctype text; a null or empty value adds a Warning. The content
        /// of a non-empty doctype is not checked.
        /// </summary>
        internal void ConsistencyCheck_DOCTYPE_Missing(ref List<Issue> IssueTracker, int _linkID, string _docType)
        {
            string issueDesc = "";
            Issue issueFound = null;

            try
            {
                if (String.IsNullOrEmpty(_docType))
                {
                    issueDesc = "'!DOCTYPE' HTML element is missing or not defined correctly. '!DOCTYPE' should be the first element of webpage and must be defined to specify the HTML compliance for the webpage";

                    issueFound = new Issue(
                        IssueTracker.Count + 1
                        , _linkID
                        , Issue_MasterCategory.Generic_Issues
                        , Issue_SubCategory.Best_Practices
                        , Issue_Severity.Warning
                        , Issue_Status.Partial_OK
                        , issueDesc
                        , false
                        , DateTime.Now
                        , Rule_ID.DOCTYPE_Tag_Not_Defined
                        );

                    IssueTracker.Add(issueFound);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the first element whose normalized outer HTML contains the search text, or null
        /// if there is none. A null collection and any exception also give null, so callers treat
        /// all three cases as "tag absent".
        /// </summary>
        private HtmlElement FindElementInCollectionByPattern(HtmlElementCollection _elementsCollection, String _textToSearchInOuterHTML)
        {
            try
            {
                if (_elementsCollection == null)
                {
                    return null;
                }

                // Only the search text's case is normalized. A pattern with spaces or quotes in it
                // could never match the stripped HTML, so patterns are written like
                // "name=keywords".
                String Search = _textToSearchInOuterHTML.ToLower(CultureInfo.InvariantCulture);

                String OuterHtml = "";

                foreach (HtmlElement element in _elementsCollection)
                {
                    if (element.OuterHtml != null)
                    {
                        OuterHtml = element.OuterHtml.ToLower(CultureInfo.InvariantCulture);
                        // Removing spaces, single quotes and double quotes turns <meta
                        // name="Keywords" content="a, b"> into <metaname=keywordscontent=a,b>,
                        // which contains "name=keywords".
                        OuterHtml = OuterHtml.Replace(" ", "").Replace("'", "").Replace("\"", "");

                        // Only the first match counts, so later duplicate tags are never examined.
                        if (OuterHtml.Contains(Search))
                        {
                            return element;
                        }
                    }
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Returns the inverse of the external-domain test. Anything that test cannot decide, such
        /// as empty input, a relative path or an unparsable URL, therefore counts as the same
        /// domain.
        /// </summary>
        internal static Boolean Check_If_URI_Domain_Is_Same(String _sourceDomainOrURI, String _targetURL)
        {
            String Unused = "";
            return !(Check_URL_for_External_Domain(_sourceDomainOrURI, _targetURL, out Unused));
        }

        /// <summary>
        /// Returns true only when both the source and the target resolve to host names and those
        /// names differ after UtilS.Trim_ProtocolText. The trimmed target host is passed out once
        /// both hosts are known; in every other case it stays empty.
        /// </summary>
        internal static Boolean Check_URL_for_External_Domain(String _sourceDomainOrURI, String _targetURL, out String _targetURLHost)
        {

            String CheckHost = String.Empty;
            String CurrentHost = String.Empty;
            Uri CheckURL = null;
            Boolean CheckForRelativeURL = false;
            Boolean IsCheckURLSuccessfullyFormed = false;

            _targetURLHost = "";

            try
            {
                // Missing input yields false, meaning the URL is treated as internal.
                if (String.IsNullOrEmpty(_targetURL) || String.IsNullOrEmpty(_sourceDomainOrURI))
                {
                    return false;
                }

                //Skip relative URLs
                CheckForRelativeURL = false;
                // Root-relative and dot-relative targets stay on the source host and return false.
                // A protocol-relative target beginning with "//" goes on to parsing.
                CheckForRelativeURL = (!_targetURL.StartsWith("//") && (_targetURL.StartsWith("/") || _targetURL.StartsWith(".")));
                if (CheckForRelativeURL)
                {
                    return false;
                }

                IsCheckURLSuccessfullyFormed = false;
                CheckURL = null;
                try
                {
                    // Unlike the form check, the target is parsed without a base URI. A bare
                    // relative path such as "page.html" fails to parse, and the method returns
                    // false.
                    CheckURL = new Uri(_targetURL);
                    IsCheckURLSuccessfullyFormed = (CheckURL != null && !CheckURL.Equals(null));
                }
                catch
                {
                }

                if (!IsCheckURLSuccessfullyFormed)
                {
                    return false;
                }

                // Util.N2S wraps the host before lowercasing, so both hosts are compared in
                // lowercase.
                CheckHost = Util.N2S(CheckURL.DnsSafeHost).ToLowerInvariant();

                CurrentHost = "";
                // The source may be a bare domain or a full URI; Util.String_2_Uri turns it into a
                // Uri. A null result leaves CurrentHost empty, and the method returns false.
                Uri PotentialInternalURI = Util.String_2_Uri(_sourceDomainOrURI);

                if (PotentialInternalURI != null && !PotentialInternalURI.Equals(null))
                {
                    CurrentHost = PotentialInternalURI.DnsSafeHost.ToLowerInvariant();
                }

                if (String.IsNullOrEmpty(CurrentHost) || String.IsNullOrEmpty(CheckHost))
                {
                    return false;
                }

                // The target host is passed out before the comparison, so callers get it whether
                // the result is true or false.
                _targetURLHost = UtilS.Trim_ProtocolText(CheckHost);

                //Check 2 : Cross Domain Check
                if (UtilS.Trim_ProtocolText(CurrentHost) != UtilS.Trim_ProtocolText(CheckHost))
                {
                    return true;
                }

                return false;
            }
            catch (Exception Ex1)
            {
                // An unexpected exception is logged and reported as false, so the caller treats
                // the URL as internal.
                Util.LogError("RulePlayer.Check_URL_for_External_Domain", Ex1);
                return false;
            }
        }
    }
}
