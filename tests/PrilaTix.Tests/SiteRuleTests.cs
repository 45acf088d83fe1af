/*
 * Tests the site-scan rules in isolation. RulePlayer checks receive a URL or a flattened header
 * string and append Issues to a list passed by ref. The Util trimming helpers and PatternMatch are
 * compared against expected keys and matches. LinkTree is built from an href and its parent page,
 * then its resolved URL and classification flags are checked. Cases that share one issue list also
 * check that issue ids keep counting across rules.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// Rules the site scan rests on: RulePlayer checks fed with a page's URL or headers, the URL
    /// trimming of the duplicate and instance checks, and how LinkTree resolves and classifies a
    /// link found on a page.
    /// </summary>
    public class SiteRuleTests
    {
        /// <summary>
        /// Both the site root and the parent pages are built from this address, so links on its
        /// host count as internal.
        /// </summary>
        const string Site = "http://127.0.0.1:8080/";

        /// <summary>
        /// A page name of 16 or more characters before the query, with no hyphen, is reported; 15
        /// characters or a hyphenated name is not.
        /// </summary>
        [Theory]
        [InlineData("http://a.example/abcdefghijklmno?x=1", "/abcdefghijklmno")]   // 16 characters before the query
        [InlineData("http://a.example/abcdefghijklmn?x=1", null)]                  // 15 characters
        [InlineData("http://a.example/abcdefghijklmnopqrst", "/abcdefghijklmnopqrst")]
        [InlineData("http://a.example/a-long-page-name-with-hyphens", null)]
        public void UrlStructure_ReportsLongPageNameWithoutHyphen(string url, string reportedPage)
        {
            var issues = new List<Issue>();
            new RulePlayer().SEOCheck_URL_Structure(ref issues, 3, url);

            // Compares only the text from "[Page:" onward, so the wording before it can change.
            Assert.Equal(reportedPage == null ? new string[0] : new[] { "[Page: " + reportedPage + "]" },
                         issues.Select(i => i.VerificationStatusDesc.Substring(i.VerificationStatusDesc.IndexOf("[Page:"))).ToArray());
        }

        /// <summary>
        /// Headers arrive flattened as "Name|Value||Name|Value". Names match regardless of case,
        /// but "X-Server-Id" does not count as Server. A missing X-Frame-Options or ALLOWALL is an
        /// Alert, while DENY and sameorigin pass.
        /// </summary>
        [Theory]
        [InlineData("Content-Type|text/html||Server|Apache/2.4", true, Issue_Severity.Alert)]
        [InlineData("Server|Apache/2.4||X-Frame-Options|ALLOWALL", true, Issue_Severity.Alert)]
        [InlineData("x-frame-options|DENY||server|nginx", true, null)]
        [InlineData("X-Frame-Options|sameorigin||X-Server-Id|7", false, null)]
        public void HeaderRules_ReadValuesFromFlattenedHeaders(string header, bool serverReported, Issue_Severity? frameSeverity)
        {
            var issues = new List<Issue>();
            var rules = new RulePlayer();
            rules.SecurityCheck_ExtraInfoHeader_SERVER(ref issues, 0, header);
            Assert.Equal(serverReported, issues.Any(i => i.RuleId == Rule_ID.Information_Disclosure_By_Extra_Header_SERVER));

            rules.SecurityCheck_XFRAME_OPTIONS_IsSet(ref issues, 0, header);
            Assert.Equal(frameSeverity, issues.Where(i => i.RuleId == Rule_ID.X_Frame_Options_Header_Not_Defined).Select(i => (Issue_Severity?)i.Severity).SingleOrDefault());
            // Both rules append to the same list, so ids run 1..n across the two calls.
            Assert.Equal(Enumerable.Range(1, issues.Count).ToArray(), issues.Select(i => i.IssueId).ToArray());
        }

        [Fact]
        public void ScriptKeywordMatch_IgnoresCaseOfWordAndLine_WhenAskedTo()
        {
            string[] lines = { "el.innerHTML=s;", "EVAL(s);" };
            var words = new List<string> { ".innerHTML#=", "eval#(" };

            // With case ignored, both words match, the keys keep the word list's order, and the
            // first word's matches hold only the first line.
            var found = Util.PatternMatch(lines, words, true);
            Assert.Equal(words, found.Keys.ToList());
            Assert.Equal(new[] { lines[0] }, found[words[0]].ToArray());
            // Case-sensitive, 'eval#(' misses 'EVAL(s);', leaving one key.
            Assert.Equal(new[] { ".innerHTML#=" }, Util.PatternMatch(lines, words, false).Keys.ToArray());
        }

        [Fact]
        public void OptionsRule_ReportsEnabledOptionsAndUnsafeMethodsAsSeparateIssues()
        {
            var issues = new List<Issue>();
            // With OPTIONS enabled and PUT among the allowed methods, a Warning and then an Alert
            // are added, numbered 1 and 2.
            new RulePlayer().SecurityCheck_OPTIONS_Method_Exposed(ref issues, 0, true, "GET, POST, PUT");

            Assert.Equal(new[] { Issue_Severity.Warning, Issue_Severity.Alert }, issues.Select(i => i.Severity).ToArray());
            Assert.Equal(new[] { 1, 2 }, issues.Select(i => i.IssueId).ToArray());
        }

        [Theory]
        [InlineData("http://www.Site.example/a/", "site.example/a", "site.example/a")]
        [InlineData("https://site.example/list?page=2#x", "site.example/list?page=2", "site.example/list")]
        [InlineData("http://site.example/app#!/view/", "site.example/app#!/view", "site.example/app")]
        public void UrlTrimming_ForDuplicateAndInstanceChecks(string url, string duplicateKey, string instanceKey)
        {
            Assert.Equal(duplicateKey, Util.TrimURLForDuplicationCheck(url));
            Assert.Equal(instanceKey, Util.TrimURLForInstanceLimitCheck(url));
        }

        [Theory]
        [InlineData("about:page2.html", "http://127.0.0.1:8080/dir/page2.html", false, false, false)]
        [InlineData("about:/top/../p3", "http://127.0.0.1:8080/p3", false, false, false)]
        [InlineData("http://www.127.0.0.1:8080/x", "http://www.127.0.0.1:8080/x", false, false, false)]
        [InlineData("http://127.0.0.2:8080/", "http://127.0.0.2:8080/", true, false, false)]
        [InlineData("mailto:info@site.example", "mailto:info@site.example", true, true, false)]
        [InlineData("about:files/report.PDF", "http://127.0.0.1:8080/dir/files/report.PDF", false, true, false)]
        [InlineData("about:/account/logout", "http://127.0.0.1:8080/account/logout", false, true, false)]
        [InlineData("about:/dir/index.html#part", "http://127.0.0.1:8080/dir/index.html#part", false, false, true)]
        public void LinkTree_ResolvesPageRelativeLinksAndClassifiesThem(string href, string url, bool external, bool notRequested, bool subSection)
        {
            var link = new LinkTree(5, href, 2, Site + "dir/index.html", 2, Site);

            Assert.Equal(url, link.URL);
            Assert.Equal(external, link.ExternalDomain);
            Assert.Equal(notRequested, link.ContainsInvalidExpression);
            Assert.Equal(subSection, link.LinkHasRef_ToSubSection);
            Assert.Equal("|2", link.ParentsID);
        }

        [Theory]
        [InlineData("http://127.0.0.1:8080/", false, false)]
        [InlineData("http://127.0.0.1:8080/wp-admin/options.php", false, true)]
        [InlineData("https://www.facebook.com/share?u=x", true, true)]
        public void LinkTree_BlockedDomainsAndPagesWhoseLinksAreNotHarvested(string url, bool blocked, bool ignoreChildren)
        {
            // A blocked social domain is also left unharvested; a wp-admin page is allowed but its
            // links are not followed.
            var link = new LinkTree(1, url, 0, Site, 1, Site);

            Assert.Equal(blocked, link.BlockedDomain);
            Assert.Equal(ignoreChildren, link.ValidLink_But_IgnoreChilds);
        }

        [Theory]
        [InlineData("https://www.cdn.example.net/lib.js", "cdn.example.net")]
        [InlineData("http://www.127.0.0.1/a.css", null)]
        [InlineData("/scripts/site.js", null)]
        [InlineData("http://127.0.0.2:8080/x.png", "127.0.0.2")]
        public void ExternalResourceCheck_ComparesHostsOnly(string resource, string externalHost)
        {
            string host;
            Assert.Equal(externalHost != null, RulePlayer.Check_URL_for_External_Domain(Site, resource, out host));
            if (externalHost != null) Assert.Equal(externalHost, host);
        }
    }
}
