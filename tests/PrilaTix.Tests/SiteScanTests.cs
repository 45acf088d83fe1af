/*
 * Scans a small site served by LoopbackHttp through SiteStructure.BuildSiteMap, then checks what
 * the scan finds and what is built from it: depths, parents, broken, external and invalid links,
 * issues, statistics, a saved and reloaded profile, the sitemap files and the hints export.
 * ServeSite builds the site, Scan runs a scan and asserts it succeeded, and Link fetches one
 * scanned link by URL. Each save runs inside Ui.WithDialogs with its handlers in the order the
 * dialogs open, and each output goes to a fresh folder from TempFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// Scanning a site served on 127.0.0.1, then what is made from the scan: the site profile,
    /// the sitemap file and the exported hints. Save dialogs are answered as a user would.
    /// </summary>
    public class SiteScanTests
    {
        /// <summary>
        /// Sent as the home page's Last-Modified header; the sitemap test expects it back as the
        /// home entry's lastmod, in local time.
        /// </summary>
        const string LastModified = "Wed, 21 Oct 2015 07:28:00 GMT";

        /// <summary>
        /// Home links p1..p12 (p2 by its absolute URL), a missing page, a page on another host
        /// and an e-mail address; p1 and p12 both link /shared, p1 a page in a folder that links
        /// one level deeper than the scan goes.
        /// </summary>
        static LoopbackHttp ServeSite()
        {
            var http = new LoopbackHttp();
            // p2 is linked by its absolute URL and the rest by root-relative paths, yet the scan
            // is expected to list /p2 once like the others.
            string links = string.Join("", Enumerable.Range(1, 12).Select(i => "<a href=\"" + (i == 2 ? http.Url("/p2") : "/p" + i) + "\">Page " + i + "</a>"));
            var home = http.Add("/", "<!DOCTYPE html><html><head><title>Home</title><meta name=\"generator\" content=\"TestCMS 4.2\"></head><body>"
                + links + "<a href=\"/missing\">Gone</a><a href=\"http://127.0.0.2:" + http.Port + "/other\">Other</a><a href=\"mailto:info@site.example\">Mail</a></body></html>");
            home.Headers["Server"] = "TestServer/1.0";
            home.Headers["Last-Modified"] = LastModified;
            // Pages 2 to 11 each link back to /p1, which is why /p1's parents come out as home (0)
            // plus 2 to 11.
            for (int i = 2; i <= 11; i++) http.Add("/p" + i, "<html><head><title>Page " + i + "</title></head><body><a href=\"" + http.Url("/p1") + "\">One</a></body></html>");
            // sub/page.html resolves against /p1 to /sub/page.html, and from there ../deep
            // resolves to /deep. /deep has no page, but it lies one level past the scan, so it is
            // recorded and never requested.
            http.Add("/p1", "<html><head><title>Page 1</title></head><body><a href=\"sub/page.html\">Sub</a><a href=\"/shared\">Shared</a></body></html>");
            // Together with /p1 this gives /shared two parents, 1 and 12, and its link back home
            // makes 12 the home page's only parent.
            http.Add("/p12", "<html><head><title>Page 12</title></head><body><a href=\"/shared\">Shared</a><a href=\"/\">Home</a></body></html>");
            http.Add("/sub/page.html", "<html><head><title>Sub</title></head><body><a href=\"../deep\">Deep</a></body></html>");
            http.Add("/shared", "<html><head><title>Shared</title></head><body>shared</body></html>");
            return http;
        }

        /// <summary>
        /// Runs a scan with no dialog handlers, so any dialog the scan opens fails the test. When a
        /// list is given, it collects each Site_Scan_Completed event's EventData.
        /// </summary>
        static SiteStructure Scan(LoopbackHttp _http, List<bool> _completed = null)
        {
            var site = new SiteStructure();
            if (_completed != null) site.Site_Scan_Completed += (s, e) => _completed.Add(e.EventData);
            bool built = false;
            Ui.WithDialogs(() => built = site.BuildSiteMap(_http.Url(), 2, 100));
            Assert.True(built);
            return site;
        }

        static LinkTree Link(SiteStructure _site, string _url)
        {
            // Single also fails when a URL was recorded twice, so every lookup doubles as a
            // duplicate check.
            return _site.SiteLinks.Values.Single(l => l.URL == _url);
        }

        [Fact]
        public void BuildSiteMap_FindsPagesWithDepthAndParents_MarksBrokenAndExternal_FilesHints()
        {
            using (var http = ServeSite())
            {
                var completed = new List<bool>();
                var site = Scan(http, completed);

                Assert.Equal(new[] { true }, completed);
                var pages = new[] { "/", "/p1", "/p2", "/p3", "/p4", "/p5", "/p6", "/p7", "/p8", "/p9", "/p10", "/p11", "/p12", "/missing", "/sub/page.html", "/shared", "/deep" };
                // There are 17 internal URLs: home, /p1 to /p12, /missing, /sub/page.html, /shared
                // and /deep. Both sides are sorted, so discovery order does not matter.
                Assert.Equal(pages.Select(http.Url).OrderBy(u => u), site.SiteLinks.Values.Where(l => !l.ExternalDomain).Select(l => l.URL).OrderBy(u => u));
                // /shared is reached through /p1 at depth 1, so it sits at depth 2 like
                // /sub/page.html, and /deep one level deeper at 3.
                Assert.Equal(new[] { 0, 1, 1, 2, 2, 3 }, new[] { "/", "/p1", "/p12", "/sub/page.html", "/shared", "/deep" }.Select(p => Link(site, http.Url(p)).LinkDepth).ToArray());
                // ParentsID lists parent link IDs, each preceded by '|'. The expected IDs assume
                // home is 0 and /p1 to /p12 are numbered 1 to 12 in link order.
                Assert.Equal(new[] { "|12", "|0|2|3|4|5|6|7|8|9|10|11", "|1|12", "|1" }, new[] { "/", "/p1", "/shared", "/sub/page.html" }.Select(p => Link(site, http.Url(p)).ParentsID).ToArray());
                Assert.False(Link(site, http.Url("/deep")).URI_Request_SentToServer);

                LinkTree missing = Link(site, http.Url("/missing"));
                Assert.True(missing.IsBrokenLink);
                Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
                LinkTree other = Link(site, "http://127.0.0.2:" + http.Port + "/other");
                Assert.True(other.ExternalDomain && !other.URI_Request_SentToServer);
                LinkTree mail = Link(site, "mailto:info@site.example");
                Assert.True(mail.ContainsInvalidExpression && !mail.URI_Request_SentToServer);
                Assert.Equal("Page 12", Link(site, http.Url("/p12")).PageTitle);

                Issue cms = site.IssueTracker.Single(i => i.RuleId == Rule_ID.Content_Generator_Version_Exposed);
                Assert.Equal(0, cms.LinkID);
                Assert.Contains("[Generator:TestCMS 4.2]", cms.VerificationStatusDesc);
                Assert.Contains("[Server : TestServer/1.0]", site.IssueTracker.Single(i => i.RuleId == Rule_ID.Information_Disclosure_By_Extra_Header_SERVER).VerificationStatusDesc);
                Assert.Equal(site.IssueTracker.Count(i => i.LinkID == 1), Link(site, http.Url("/p1")).IssueIdentified);

                CReportingStatistics stats = site.ReportingStatistics;
                // TotalLinks 19 is the 17 internal URLs plus the other-host link and the mailto
                // link.
                Assert.Equal(new[] { 19, 15, 1, 2, 1 }, new[] { stats.TotalLinks, stats.VerifiedLinks, stats.BrokenLinks, stats.ExternalLinks, stats.SkippedLinks });
                Assert.Equal(site.IssueTracker.Count, stats.OPHints_Total);
                Assert.Equal(site.IssueTracker.Count(i => i.MasterCategory == Issue_MasterCategory.Server_Security), stats.OPHints_Server);
                Assert.Contains(0, stats.OptimizationHints_RuleNPageIndex[Rule_ID.Content_Generator_Version_Exposed].IssueList);

                // A second refresh of the same statistics gives the same figures.
                stats.RefreshProfile(site);
                Assert.Equal(site.IssueTracker.Count(i => i.MasterCategory == Issue_MasterCategory.Server_Security), stats.OPHints_Server);
                Assert.Equal(stats.OPHints_Server, stats.OptimizationHints[Issue_MasterCategory.Server_Security].Count);
                // The list must be exactly { 0 }, where the first check only asked for
                // containment, so the refresh must not add the home page again.
                Assert.Equal(new[] { 0 }, stats.OptimizationHints_RuleNPageIndex[Rule_ID.Content_Generator_Version_Exposed].IssueList);
            }
        }

        [Fact]
        public void BuildSiteMap_WithBasicAuthentication_LoadsTheProtectedPages()
        {
            using (var http = new LoopbackHttp())
            {
                // Both pages answer 401 unless the request carries Basic credentials for
                // user:secret, so the titles below prove that both pages loaded with the
                // credentials given to the scan.
                http.Add("/", "<html><head><title>Home</title></head><body><a href=\"/p1\">One</a></body></html>").Credentials = "user:secret";
                http.Add("/p1", "<html><head><title>One</title></head><body>one</body></html>").Credentials = "user:secret";
                var site = new SiteStructure();
                bool built = false;
                Ui.WithDialogs(() => built = site.BuildSiteMap(http.Url(), 2, 100, _basicAuthenticationUserName: "user", _basicAuthenticationPassword: "secret"));
                Assert.True(built);
                Assert.Equal(new[] { "Home", "One" }, new[] { "/", "/p1" }.Select(p => Link(site, http.Url(p)).PageTitle));
            }
        }

        static string TempFile(string _name)
        {
            // A new folder per call keeps two outputs with the same file name apart.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, _name);
        }

        [Fact]
        public void SiteProfile_SavedThenLoaded_GivesBackLinksHintsAndStatistics()
        {
            using (var http = ServeSite())
            {
                var site = Scan(http);
                string path = TempFile("profile.xml");
                var messages = new List<string>();
                // The save opens a file dialog, answered with the path, and then one message box,
                // answered OK, whose text must name that path.
                Ui.WithDialogs(site.SaveSiteStructureToFile, Ui.FileName(path), Ui.Answer(DialogResult.OK, messages));
                Assert.Contains(path, messages.Single());

                var loaded = new SiteStructure();
                // Load_FromFile is expected to return null on success and to fill the
                // SiteStructure passed by reference.
                Assert.Null(new PersistentSiteMap().Load_FromFile(path, ref loaded));

                // Links are compared as joined field text and in dictionary order, so loading must
                // keep the order as well as the values.
                Func<LinkTree, string> linkText = l => string.Join(",", l.LinkID, l.URL, l.ParentsID, l.LinkDepth, l.StatusCode, l.IsBrokenLink, l.ExternalDomain, l.PageTitle, l.HTTPheader);
                Assert.Equal(site.SiteLinks.Keys, loaded.SiteLinks.Keys);
                Assert.Equal(site.SiteLinks.Values.Select(linkText), loaded.SiteLinks.Values.Select(linkText));
                Func<Issue, string> issueText = i => string.Join(",", i.IssueId, i.LinkID, i.RuleId, i.Severity, i.VerificationStatusDesc);
                Assert.Equal(site.IssueTracker.Select(issueText), loaded.IssueTracker.Select(issueText));
                Assert.Equal(site.SiteDomain, loaded.SiteDomain);
                Func<CReportingStatistics, int[]> counts = r => new[] { r.TotalLinks, r.VerifiedLinks, r.BrokenLinks, r.ExternalLinks, r.UniqueLinks, r.OPHints_Total, r.OPHints_Server, r.OPHints_Security, r.OPHints_Performance, r.OPHints_Others };
                Assert.Equal(counts(site.ReportingStatistics), counts(loaded.ReportingStatistics));
            }
        }

        [Fact]
        public void SiteMapAndHintsExport_WriteTheScannedSite()
        {
            using (var http = ServeSite())
            {
                var site = Scan(http);
                string withoutBroken = TempFile("sitemap.xml"), withBroken = TempFile("sitemap.xml"), hints = TempFile("hints.csv");
                var messages = new List<string>();
                // Each save opens a file dialog and then a message box. The handlers follow that
                // order, so the first sitemap goes to withoutBroken, the second to withBroken and
                // the issue list to hints.
                Ui.WithDialogs(() =>
                {
                    Assert.True(site.SaveSiteMapToFile(true, true));
                    Assert.True(site.SaveSiteMapToFile(false, false));
                    site.SaveIssueListToFile();
                }, Ui.FileName(withoutBroken), Ui.Answer(DialogResult.OK, messages), Ui.FileName(withBroken), Ui.Answer(DialogResult.OK, messages),
                   Ui.FileName(hints), Ui.Answer(DialogResult.OK, messages));
                // Each message is taken from its first '/' to the end, and that part must be
                // exactly the saved path.
                Assert.Equal(new[] { withoutBroken, withBroken, hints }, messages.Select(m => m.Substring(m.IndexOf('/'))));
                Assert.Equal(withBroken, site.SiteMapLocalFilePath);

                // The zzz format writes the offset as +hh:mm, so the expected value depends on the
                // machine's time zone.
                string lastmod = DateTimeOffset.Parse(LastModified).ToLocalTime().ToString("yyyy-MM-ddTHH:mm:sszzz");
                var internalPages = new[] { "/", "/p1", "/p2", "/p3", "/p4", "/p5", "/p6", "/p7", "/p8", "/p9", "/p10", "/p11", "/p12", "/sub/page.html", "/shared", "/deep" };
                // Only the home entry is expected to carry a lastmod. Only lines starting with
                // <url> are compared, sorted, so each entry must sit on one line.
                Assert.Equal(internalPages.Select(p => "<url><loc>" + http.Url(p) + "</loc>" + (p == "/" ? "<lastmod>" + lastmod + "</lastmod>" : "") + "</url>").OrderBy(u => u),
                             File.ReadAllLines(withoutBroken).Where(l => l.StartsWith("<url>")).OrderBy(u => u));
                Assert.Equal(internalPages.Concat(new[] { "/missing" }).Select(p => "<url><loc>" + http.Url(p) + "</loc></url>").OrderBy(u => u),
                             File.ReadAllLines(withBroken).Where(l => l.StartsWith("<url>")).OrderBy(u => u));

                string[] rows = File.ReadAllLines(hints);
                Assert.Equal(new[] { "Category\tSub Category\tRule\tURL\tDetails", "" }, rows.Take(2));
                // After the header and the empty row, each row's third and fourth columns give the
                // rule and the link URL, in IssueTracker order.
                Assert.Equal(site.IssueTracker.Select(i => i.RuleId + "\t" + site.GetLinkURLByLinkIndex(i.LinkID)), rows.Skip(2).Select(r => string.Join("\t", r.Split('\t').Skip(2).Take(2))));
                Assert.Contains("Server_Security\tInformation_Disclosure_By_Extra_Header\tContent_Generator_Version_Exposed\t" + http.Url() + "\t", rows.Single(r => r.Contains("TestCMS 4.2")));
            }
        }

        [Fact]
        public void SaveProfile_IntoMissingFolder_ShowsTheFileError()
        {
            var site = new SiteStructure { SiteDomain = "http://127.0.0.1:8080/" };
            site.SiteLinks.Add(0, new LinkTree(0, site.SiteDomain, -1, "", 0, ""));
            // Unlike with TempFile, the GUID folder is never created, so writing fails. The
            // failure is expected as one message box naming the path.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "site.xml");
            var messages = new List<string>();

            Ui.WithDialogs(site.SaveSiteStructureToFile, Ui.FileName(path), Ui.Answer(DialogResult.OK, messages));

            Assert.Contains(path, messages.Single());
        }
    }
}
