using System.Collections.Generic;

namespace PrilaTix
{
    /// <summary>
    /// Word and URL lists read by the crawler, the page rules, the hints browser and the webpage
    /// monitor. Entries are lower case: callers match them with Contains, StartsWith or EndsWith on
    /// lower-cased text.
    /// </summary>
    static class DS
    {
        #region Crawler

        /// <summary>
        /// Schemes of links that are listed but never requested.
        /// </summary>
        public static List<string> list_IgnoreURLExpression_Starting = new List<string> { "mailto:", "ftp:", "file:", "javascript:", "tel:", "news:", "data:", "callto:" };

        /// <summary>
        /// File endings not worth fetching as pages.
        /// </summary>
        public static List<string> list_IgnoreURLExpression_Trailing = new List<string> { ".pdf", ".zip", ".rar", ".gz", ".tar", ".exe", ".msi", ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".ico", ".svg", ".css", ".js", ".mp3", ".mp4", ".avi", ".wmv", ".mov", ".swf", ".doc", ".docx", ".xls", ".xlsx", ".ppt", ".pptx" };

        /// <summary>
        /// URLs with side effects, such as ending the session.
        /// </summary>
        public static List<string> list_IgnoreURLExpression_AnyPostion = new List<string> { "logout", "log-out", "logoff", "signout", "sign-out" };

        /// <summary>
        /// Pages whose own links are not harvested.
        /// </summary>
        public static List<string> list_IgnoreChild_Expression_AnyPostion = new List<string> { "/cgi-bin/", "/wp-admin/", "/feed/", "/trackback/", "?replytocom=" };

        /// <summary>
        /// Third-party domains left out of the sitemap.
        /// </summary>
        public static List<string> list_SiteMap_BlockedDomains = new List<string> { "facebook.com", "twitter.com", "linkedin.com", "youtube.com", "pinterest.com", "doubleclick.net", "addthis.com", "sharethis.com", "feedburner.com", "gravatar.com" };

        #endregion

        #region Rules

        /// <summary>
        /// Insecure script calls as name#suffix; the rule shows the name and matches name + suffix.
        /// </summary>
        public static List<string> list_RulePlayer_KeyWords_InSecure_JSFunctions = new List<string> { "eval#(", "document.write#(", "document.writeln#(", "execscript#(", "settimeout#(", "setinterval#(", "unescape#(", ".innerhtml#=" };

        /// <summary>
        /// Reference page of each rule, appended to SSFeatures.TechnicalRefDomain. Unassigned is
        /// the page for rules without one of their own.
        /// </summary>
        public static Dictionary<Rule_ID, string> list_HelpPageURL = new Dictionary<Rule_ID, string> { { Rule_ID.Unassigned, "/technical-reference/" } };

        #endregion

        #region Webpage monitor

        /// <summary>
        /// Abusing words and whether each takes part in the scan.
        /// </summary>
        public static Dictionary<string, bool> list_AbusingWords = new Dictionary<string, bool> { { "idiot", true }, { "stupid", true }, { "moron", true }, { "bastard", true }, { "damn", true }, { "crap", true } };

        /// <summary>
        /// Spam words and whether each takes part in the scan.
        /// </summary>
        public static Dictionary<string, bool> list_Spam_Words = new Dictionary<string, bool> { { "viagra", true }, { "casino", true }, { "lottery", true }, { "free money", true }, { "cheap pills", true }, { "work from home", true } };

        #endregion
    }
}
