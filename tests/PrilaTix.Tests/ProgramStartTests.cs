/*
 * Runs the whole program through App.Run with a command-line argument (a site URL, a saved profile
 * path, or nothing) and inspects the resulting dashboard. ServeSite supplies the small site
 * scanned by the first two tests. Counts reads four summary labels, so a reopened profile can be
 * compared with the scan that produced it. The tests read shared global state through
 * Program.AppDataStore and AppSettings.SiteProfiles.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// The program's start: scan a site or open a saved profile from the command line or the
    /// input dialog, then the main window on Getting Started, or on the Site Monitor when none.
    /// </summary>
    public class ProgramStartTests
    {
        /// <summary>A home page linking two pages, one missing page and a page on another host.</summary>
        internal static LoopbackHttp ServeSite()
        {
            // The server is returned undisposed, and callers own it through a using block.
            var http = new LoopbackHttp();
            http.Add("/", "<html><head><title>Home</title><meta name=\"generator\" content=\"TestCMS 4.2\"></head><body>"
                + "<a href=\"/about-us\">About</a><a href=\"/sub/page\">Sub</a><a href=\"/missing\">Gone</a>"
                + "<a href=\"http://127.0.0.2:" + http.Port + "/x\">Other</a></body></html>");
            http.Add("/about-us", "<html><head><title>About</title></head><body><a href=\"/\">Home</a></body></html>");
            http.Add("/sub/page", "<html><head><title>Sub</title></head><body><a href=\"/about-us\">About</a></body></html>");
            return http;
        }

        /// <summary>
        /// Order of the labels read: total site links, indexing errors, external-domain links,
        /// hints.
        /// </summary>
        static string[] Counts(Form_Dashboard _dashboard)
        {
            return new[] { "SiteStats_TotalSiteLinks", "SiteStats_TotalIndexingErrors", "SiteStats_TotalLinks_ExternalDomains", "SiteStats_HintsTotal" }
                .Select(n => App.Get<Control>(_dashboard, n).Text).ToArray();
        }

        [Fact]
        public void Start_WithSiteURL_ScansIt_AndOpensOnGettingStartedWithItsCounts()
        {
            using (var http = ServeSite())
            {
                App.Run(new[] { http.Url() }, dashboard =>
                {
                    SiteStructure ss = Program.AppDataStore.SS;
                    // The home page comes first, then its links in document order. /missing, which
                    // has no page added, and /x on the other host are both still recorded.
                    Assert.Equal(new[] { "/", "/about-us", "/sub/page", "/missing", "/x" },
                                 ss.SiteLinks.Values.Select(l => new System.Uri(l.URL).AbsolutePath).ToArray());
                    Assert.Equal(ss.SiteDomain, App.Get<ComboBox>(dashboard, "cboSiteProfile").Text);
                    Assert.True(App.Get<Panel>(dashboard, "panelGettingStarted").Visible);
                    // Five links, one indexing error and one external-domain link. The hint total
                    // must equal the issue tracker's count.
                    Assert.Equal(new[] { "5", "1", "1", ss.IssueTracker.Count.ToString() }, Counts(dashboard));
                    Assert.NotEmpty(ss.IssueTracker);
                });
                // After the run the site URL is found lower-cased among the saved site profiles.
                Assert.Contains(http.Url().ToLowerInvariant(), AppSettings.SiteProfiles.Cast<string>());
            }
        }

        [Fact]
        public void Start_WithSavedProfile_OpensItWithTheSameCounts()
        {
            // A unique temp path keeps runs apart, and the finally block deletes it.
            string profile = Path.Combine(Path.GetTempPath(), "profile-" + System.Guid.NewGuid().ToString("N") + ".xml");
            string[] scanned = null;
            using (var http = ServeSite())
            {
                App.Run(new[] { http.Url() }, dashboard =>
                {
                    scanned = Counts(dashboard);
                    var texts = new List<string>();
                    // The save click opens a file dialog, answered with the temp path, then a
                    // message box answered OK. That message's text, recorded in texts, must name
                    // the file.
                    Ui.WithDialogs(() => Ui.Click(App.Get<PictureBox>(dashboard, "pbSaveSiteProfile")), Ui.FileName(profile), Ui.Answer(DialogResult.OK, texts));
                    Assert.Contains(profile, texts[0]);
                });
            }
            try
            {
                // Reopening from the file must give exactly the counts of the scan it was saved
                // from.
                App.Run(new[] { profile }, dashboard => Assert.Equal(scanned, Counts(dashboard)));

                // A file that is not a profile: the failed load is shown, then the window opens.
                File.WriteAllText(profile, "<notes><note>not a site profile</note></notes>");
                var texts = new List<string>();
                // The dashboard handler checks nothing here. The only expectation is a single
                // message naming the failed load.
                App.Run(new[] { profile }, dashboard => { }, Ui.Answer(DialogResult.OK, texts));
                Assert.Contains("Load Site Profile: " + profile, texts.Single());
            }
            finally { File.Delete(profile); }
        }

        [Fact]
        public void Start_WithoutArgument_AsksForTheSite_CancelOpensTheSiteMonitorWithItsHelp()
        {
            var texts = new List<string>();
            // The third argument handles the input dialog opened when no argument is given and
            // cancels it. The fourth records the one message box that follows.
            App.Run(new string[0], dashboard =>
            {
                Assert.True(App.Get<Panel>(dashboard, "panelMonitoringDashboard").Visible);
                Assert.False(App.Get<Panel>(dashboard, "panelGettingStarted").Visible);
            },
            form => { Assert.IsType<Form_InputDialog>(form); form.CancelButton.PerformClick(); },
            Ui.Answer(DialogResult.OK, texts));
            Assert.Contains("Monitoring jobs", texts.Single());
        }
    }
}
