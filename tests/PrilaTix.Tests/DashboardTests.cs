/*
 * Drives the PrilaTix main window end to end. Each test starts a loopback web site, has App.Run
 * open the dashboard on it, and performs clicks, selections and dialog answers inside the callback
 * before asserting on panels, lists, messages and written files. Panels and VisiblePanels check
 * which single panel is shown, and Field reaches designer fields that are not child controls.
 * Minimise sets the window state through X11 directly, and TempFile gives each test its own output
 * path. Dialogs are answered through Ui.WithDialogs, and the message texts it collects are
 * compared after the action returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PrilaTix.UserControls;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// The main window as the program builds it on a scanned loopback site: Getting Started,
    /// Optimization Hints, Link Explorer, Manage Site Map, the menu bar, the tray and closing.
    /// </summary>
    public class DashboardTests
    {
        /// <summary>
        /// Panel names in the same order as the menu bar buttons in the menu test, so Panels[i] is
        /// the panel that buttons[i] should show; VisiblePanels also reports its hits in this
        /// order.
        /// </summary>
        static readonly string[] Panels = { "panelGettingStarted", "panelLinkExplorer", "panelOptimizationHintsBrowser", "panelFTPExplorer", "panelManageSiteMap", "panelMonitoringDashboard" };

        /// <summary>A designer field that is not a child control (menu item, tray icon...).</summary>
        static T Field<T>(object _owner, string _name)
        {
            // Looks the field up by exact name on the runtime type, public or not. A misspelt name
            // makes GetField return null, and the call then fails with a NullReferenceException; a
            // field of another type fails the cast.
            return (T)_owner.GetType().GetField(_name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(_owner);
        }

        /// <summary>
        /// Names of the listed panels whose Visible is true, in Panels order. Tests compare the
        /// result with a one-element array, so a pass means exactly that panel is shown and the
        /// other five are hidden.
        /// </summary>
        static string[] VisiblePanels(Form_Dashboard _dashboard)
        {
            return Panels.Where(p => App.Get<Panel>(_dashboard, p).Visible).ToArray();
        }

        /// <summary>
        /// Xlib entry points resolved from libX11, so Minimise needs an X display to talk to.
        /// </summary>
        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr _name);
        [DllImport("libX11")] static extern IntPtr XInternAtom(IntPtr _display, string _name, bool _onlyIfExists);
        [DllImport("libX11")] static extern int XChangeProperty(IntPtr _display, IntPtr _window, IntPtr _property, IntPtr _type, int _format, int _mode, IntPtr[] _data, int _count);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr _display);

        /// <summary>
        /// Minimises the window as a window manager does (Xvfb has none, and Mono leaves the
        /// minimising to it): marks the top-level X window hidden, which Mono reports as Minimized.
        /// </summary>
        static void Minimise(Form _form)
        {
            // Mono's internal Hwnd class is fetched by name because it is not public. Its static
            // ObjectFromHandle maps the form's Handle to the Hwnd object, whose WholeWindow holds
            // the X window id that the property is set on.
            Type _hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd");
            IntPtr _window = (IntPtr)_hwnd.GetProperty("WholeWindow").GetValue(_hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { _form.Handle }));
            // A zero name makes Xlib open the display named by the DISPLAY environment variable,
            // on a connection separate from Mono's own.
            IntPtr _display = XOpenDisplay(IntPtr.Zero);
            // Writes _NET_WM_STATE as a list of one atom, _NET_WM_STATE_HIDDEN. Passing false to
            // XInternAtom creates either atom if the server does not know it yet.
            XChangeProperty(_display, _window, XInternAtom(_display, "_NET_WM_STATE", false), (IntPtr)4, 32, 0, new[] { XInternAtom(_display, "_NET_WM_STATE_HIDDEN", false) }, 1);
            // Closing the connection also sends the queued property change to the server.
            XCloseDisplay(_display);
        }

        static string TempFile(string _name)
        {
            // Prefixes the name with a 32-digit hex GUID so repeated or parallel runs do not share
            // a file, and keeps the given name last so its extension survives, e.g. hints.csv
            // becomes <guid>-hints.csv.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-" + _name);
        }

        [Fact]
        public void GettingStarted_LinksSwitchMenuAndPanel_HintCountListsItsIssues_ExportWritesHints()
        {
            // Chosen before the app runs so the export dialog can be answered with it, and deleted
            // once the site server is disposed.
            string hints = TempFile("hints.csv");
            using (var http = ProgramStartTests.ServeSite())
            {
                // App.Run starts the program with the site URL as its argument and hands the built
                // dashboard to the callback, where every step below runs.
                App.Run(new[] { http.Url() }, dashboard =>
                {
                    var menu = App.Get<UC_MenuBar>(dashboard, "MenuBar");
                    // links and expected are index-aligned. The hints link leads to the hints
                    // browser, and both the site-pages and the domain-linking links lead to the
                    // link explorer under the Link Profile button.
                    var links = new[] { "lnkOPHints", "lnkSitePages", "lnkDomainLinking" };
                    var expected = new[] { Tuple.Create(menu.cmdOpHints, "panelOptimizationHintsBrowser"), Tuple.Create(menu.cmdLinkProfile, "panelLinkExplorer"), Tuple.Create(menu.cmdLinkProfile, "panelLinkExplorer") };
                    for (int i = 0; i < links.Length; i++)
                    {
                        // Returning to Getting Started first makes each link start from the panel
                        // it lives on, and resets the menu highlight that the next assertion
                        // checks.
                        menu.cmdGettingStarted.PerformClick();
                        // A link label raises LinkClicked for a click on its link, not through OnClick.
                        LinkLabel link = App.Get<LinkLabel>(dashboard, links[i]);
                        typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                        Assert.Equal(new[] { expected[i].Item2 }, VisiblePanels(dashboard));
                        // The selected menu button is the only one with a BackgroundImage.
                        // Comparing with a one-element array checks both that the right button is
                        // marked and that no other button is.
                        Assert.Equal(new[] { expected[i].Item1 }, menu.Controls.OfType<Button>().Where(b => b.BackgroundImage != null));
                    }
                    // Back to Getting Started, which holds the site statistics boxes used next.
                    menu.cmdGettingStarted.PerformClick();

                    TextBox security = App.Get<TextBox>(dashboard, "SiteStats_HintsSecurity");
                    Ui.Click(security);
                    // The issue list is looked up among the open forms after the click; Single
                    // fails if the click opened no list or more than one.
                    ShowIssueList list = Application.OpenForms.OfType<ShowIssueList>().Single();
                    // Searches child controls recursively, counting one lblCategory label per
                    // listed issue.
                    string[] categories = list.Controls.Find("lblCategory", true).Select(c => c.Text).ToArray();
                    list.Close();
                    // The number shown in the box must equal the number of issues listed, e.g. a
                    // box reading 3 needs three category labels. int.Parse throws if the box holds
                    // anything but a number.
                    Assert.Equal(int.Parse(security.Text), categories.Length);
                    Assert.NotEmpty(categories);
                    // The security count covers two categories: every listed issue is under
                    // Security Issues or Server Issues.
                    Assert.All(categories, c => Assert.Matches("^(Security|Server) Issues / ", c));

                    var texts = new List<string>();
                    // Answers are used in order: the save dialog gets the temp path, then the
                    // confirmation message box is answered OK and its text is collected.
                    Ui.WithDialogs(() => Ui.Click(App.Get<Control>(dashboard, "cmdExport")), Ui.FileName(hints), Ui.Answer(DialogResult.OK, texts));
                    // The confirmation must name the exported file.
                    Assert.Contains(hints, texts.Single());
                    // The export holds two lines beyond one per tracked issue, e.g. 12 issues give
                    // 14 lines.
                    Assert.Equal(Program.AppDataStore.SS.IssueTracker.Count + 2, File.ReadAllLines(hints).Length);
                });
            }
            // File.Delete does not throw when the file is absent.
            File.Delete(hints);
        }

        [Fact]
        public void OptimizationHints_FilterListsItsRules_RuleListsItsPages_MoreDetailsShowsReference_ExportWrites()
        {
            string hints = TempFile("hints.csv");
            using (var http = ProgramStartTests.ServeSite())
            {
                App.Run(new[] { http.Url() }, dashboard =>
                {
                    // The scan's own data is the reference that every expectation below is
                    // computed from.
                    SiteStructure ss = Program.AppDataStore.SS;
                    App.Get<UC_MenuBar>(dashboard, "MenuBar").cmdOpHints.PerformClick();
                    var browser = App.Get<UC_OptimizationHints_Browser>(dashboard, "OptimizationHints_Browser");
                    var rules = App.Get<ListView>(dashboard, "listView_IssueList");
                    var pages = App.Get<TextBox>(dashboard, "txtURLList_N_IssueDesc");

                    // Setting SelectedItem alone reloads the rule list; the Security Issues filter
                    // matches issues whose master category is DHTML_Security. Both sides are made
                    // distinct and sorted, so each rule must appear once, and list order is not
                    // checked.
                    Field<ToolStripComboBox>(browser, "menuitem_cboFilterList").SelectedItem = "Security Issues";
                    Assert.Equal(ss.IssueTracker.Where(i => i.MasterCategory == Issue_MasterCategory.DHTML_Security).Select(i => i.RuleId).Distinct().OrderBy(r => r),
                                 rules.Items.Cast<ListViewItem>().Select(r => (Rule_ID)r.Tag).OrderBy(r => r));

                    // Selecting the second row needs at least two security rules in the scanned
                    // site. The refresh item then fills the text box with that rule's pages.
                    rules.Items[1].Selected = true;
                    Field<ToolStripMenuItem>(browser, "menuItem_refreshPageList").PerformClick();
                    Rule_ID rule = (Rule_ID)rules.Items[1].Tag;
                    // One [URL: ...] line per issue of the rule, in IssueTracker order, where
                    // LinkID indexes SiteLinks. The StartsWith filter leaves the box's other lines
                    // out of the comparison.
                    Assert.Equal(ss.IssueTracker.Where(i => i.RuleId == rule).Select(i => "[URL: " + ss.SiteLinks[i.LinkID].URL + "]"),
                                 pages.Lines.Where(l => l.StartsWith("[URL: ")));

                    var texts = new List<string>();
                    // The reference message is cancelled. Its last line must be the technical
                    // reference domain followed by the help page path stored for
                    // Rule_ID.Unassigned.
                    Ui.WithDialogs(() => Field<ToolStripMenuItem>(browser, "menuItem_MoreDetailsTechnicalReference").PerformClick(), Ui.Answer(DialogResult.Cancel, texts));
                    Assert.EndsWith(Environment.NewLine + SSFeatures.TechnicalRefDomain + DS.list_HelpPageURL[Rule_ID.Unassigned], texts.Single());

                    Ui.WithDialogs(() => Field<ToolStripMenuItem>(browser, "menuItem_exportDetails").PerformClick(), Ui.FileName(hints), Ui.Answer(DialogResult.OK));
                    // Although the list is filtered to security rules, the export covers every
                    // tracked issue, plus the same two extra lines.
                    Assert.Equal(ss.IssueTracker.Count + 2, File.ReadAllLines(hints).Length);

                    // Statistics not yet made (as a scan leaves them until it ends) are built afresh for the list.
                    ss.ReportingStatistics = new CReportingStatistics();
                    // Show All lists every distinct rule of the scan, so the rebuilt statistics
                    // must cover all categories, not only security.
                    Field<ToolStripComboBox>(browser, "menuitem_cboFilterList").SelectedItem = "Show All";
                    Assert.Equal(ss.IssueTracker.Select(i => i.RuleId).Distinct().OrderBy(r => r), rules.Items.Cast<ListViewItem>().Select(r => (Rule_ID)r.Tag).OrderBy(r => r));
                });
            }
            File.Delete(hints);
        }

        [Fact]
        public void LinkExplorer_TreeOfFoldersHostsAndResources_NodeLinks_LinkDetails_Sorting_Options()
        {
            using (var http = ProgramStartTests.ServeSite())
            {
                string port = http.Port.ToString();
                // /sub/page carries a script, a stylesheet and an image on 127.0.0.3. It also
                // holds twenty internal links, one link to the unserved /sub/about-gone, two
                // external page links and a mailto link.
                http.Add("/sub/page", "<html><head><title>Sub</title><script src=\"http://127.0.0.3:" + port + "/s.js\"></script><link rel=\"stylesheet\" href=\"http://127.0.0.3:" + port + "/c.css\"></head><body>"
                    + string.Concat(Enumerable.Range(1, 20).Select(i => "<a href=\"/sub/about-" + i + "\">" + i + "</a>")) + "<a href=\"/sub/about-gone\">Gone</a><a href=\"http://127.0.0.9:" + port + "/y\">Y</a>"
                    + "<a href=\"http://127.0.0.3:" + port + "/z\">Z</a><a href=\"mailto:info@site.example\">Mail</a><img src=\"http://127.0.0.3:" + port + "/i.png\"></body></html>");
                // Each about page links on to its own leaf. The sub folder therefore holds 1 page
                // + 20 about + 20 leaf + about-gone = 42 links, the count the tree shows.
                for (int i = 1; i <= 20; i++)
                {
                    http.Add("/sub/about-" + i, "<html><head><title>About " + i + "</title></head><body><a href=\"/sub/leaf-" + i + "\">Leaf</a></body></html>");
                    http.Add("/sub/leaf-" + i, "<html><head><title>Leaf " + i + "</title></head><body>leaf</body></html>");
                }
                App.Run(new[] { http.Url() }, dashboard =>
                {
                    App.Get<UC_MenuBar>(dashboard, "MenuBar").cmdLinkProfile.PerformClick();
                    var explorer = App.Get<UC_LinkExplorer>(dashboard, "LinkExplorer");
                    var tree = App.Get<TreeView>(dashboard, "LinkProfile_tvLinkTree");
                    var list = App.Get<ListView>(dashboard, "LinkProfile_lvLinkListMain");
                    var details = App.Get<TextBox>(dashboard, "LinkProfile_txtLinkDetails");
                    // column(c) reads sub-item c of every row in list order. shown() reads the
                    // details box without its first three lines and without blank lines.
                    Func<int, string[]> column = c => list.Items.Cast<ListViewItem>().Select(r => r.SubItems[c].Text).ToArray();
                    Func<string[]> shown = () => details.Lines.Skip(3).Where(l => l.Length > 0).ToArray();
                    // Clearing the selection first leaves exactly one row selected. Single throws
                    // unless exactly one row has the URL in column 6, and the menu item then acts
                    // on that row.
                    Action<string, string> show = (url, menuItem) =>
                    {
                        list.SelectedItems.Clear();
                        list.Items.Cast<ListViewItem>().Single(r => r.SubItems[6].Text == url).Selected = true;
                        Field<ToolStripMenuItem>(explorer, menuItem).PerformClick();
                    };

                    // Top-level nodes come in a fixed order with counts in brackets. Broken Link
                    // (2) covers /missing and /sub/about-gone, as the broken-link rows below
                    // confirm.
                    Assert.Equal(new[] { "127.0.0.1:" + port + "/", "External Links (4)", "Broken Link (2)", "External Contents - Scripts", "External Contents - Stylesheets",
                                         "External Contents - Images", "Email Address", "File: (0)" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // Child texts for each top-level node: the site's folders, external hosts with
                    // port and count, nothing under Broken Link and File, resource nodes grouped
                    // by bare host, and the mail address.
                    Assert.Equal(new[] { new[] { "sub (42)" }, new[] { "127.0.0.2:" + port + " (1)", "127.0.0.3:" + port + " (1)", "127.0.0.9:" + port + " (1)" }, new string[0],
                                         new[] { "127.0.0.3" }, new[] { "127.0.0.3" }, new[] { "127.0.0.3" }, new[] { "mailto:info@site.example (1)" }, new string[0] },
                                 tree.Nodes.Cast<TreeNode>().Select(n => n.Nodes.Cast<TreeNode>().Select(c => c.Text).ToArray()));

                    // Selecting a node fills the list. The scripts node gives the single script,
                    // shown in column 0 as host, port and path without a scheme.
                    tree.SelectedNode = tree.Nodes[3];
                    Assert.Equal(new[] { "127.0.0.3:" + port + "/s.js" }, column(0));
                    tree.SelectedNode = tree.Nodes[2];
                    // For broken links, column 6 holds the full URL and column 7 its path; the
                    // details box lists the site root URL.
                    Assert.Equal(new[] { http.Url("/missing"), http.Url("/sub/about-gone") }, column(6));
                    Assert.Equal(new[] { "/missing", "/sub/about-gone" }, column(7));
                    Assert.Equal(new[] { http.Url() }, shown());

                    // The display cap counts rows shown, not links or resources scanned.
                    var cap = App.Get<NumericUpDown>(dashboard, "nudMaxLinkToDisplay_UpperSection");
                    cap.Value = 2;
                    // With the cap at 2, the one image row and both broken rows are all still
                    // shown, because neither node has more than two rows.
                    tree.SelectedNode = tree.Nodes[5];
                    Assert.Equal(new[] { "127.0.0.3:" + port + "/i.png" }, column(0));
                    tree.SelectedNode = tree.Nodes[2];
                    Assert.Equal(new[] { http.Url("/missing"), http.Url("/sub/about-gone") }, column(6));
                    // Restored before opening the 42-row folder, which a cap of 2 would cut short.
                    cap.Value = 500;

                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    // All 42 links of the sub folder are listed, and for every row column 7 is the
                    // path part of the URL in column 6.
                    Assert.Equal(42, list.Items.Count);
                    Assert.Equal(column(6).Select(u => new Uri(u).AbsolutePath), column(7));
                    // The reference of about-7 is the one page that links to it.
                    show(http.Url("/sub/about-7"), "menuItem_ShowLinkReference");
                    Assert.Equal(new[] { http.Url("/sub/page") }, shown());
                    show(http.Url("/sub/page"), "menuItem_ShowNestedLinks");
                    // Nested links follow their order in the page source: twenty about links,
                    // about-gone, the two external pages, then mailto. The script, stylesheet and
                    // image are not listed.
                    Assert.Equal(Enumerable.Range(1, 20).Select(i => http.Url("/sub/about-" + i)).Concat(new[] { http.Url("/sub/about-gone"), "http://127.0.0.9:" + port + "/y", "http://127.0.0.3:" + port + "/z", "mailto:info@site.example" }), shown());
                    show(http.Url("/sub/page"), "menuItem_showPageHeader");
                    // The page header view shows the HTTP response headers one per line.
                    Assert.Contains("Content-Type: text/html", details.Lines);

                    // Checking that the column is unsorted first keeps the next assertion from
                    // passing without any sort taking place.
                    Assert.NotEqual(column(4).OrderBy(t => t), column(4));
                    // OnColumnClick is protected, so the header click is raised through
                    // reflection. Column 4 must then read in ascending order by the default string
                    // comparer.
                    typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new ColumnClickEventArgs(4) });
                    Assert.Equal(column(4).OrderBy(t => t), column(4));

                    // After the auto-refresh item is clicked, selecting the broken-links node no
                    // longer fills the details box.
                    Field<ToolStripMenuItem>(explorer, "menuItem_AutoRefreshSourceList").PerformClick();
                    tree.SelectedNode = tree.Nodes[2];
                    Assert.Equal("", details.Text);
                    // The show-link-tree item collapses Panel1 of the main split container.
                    Field<ToolStripMenuItem>(explorer, "menuItem_showLinkTree").PerformClick();
                    Assert.True(Ui.Find<SplitContainer>(explorer, "splitContainerMain").Panel1Collapsed);
                });
            }
        }

        [Fact]
        public void ManageSiteMap_Generates_UploadsKeepingBackup_Submits_RefusesEmptyPathAndUneditedServer()
        {
            string sitemap = TempFile("sitemap.xml");
            // The process-wide default proxy is saved here because the submission steps replace
            // it.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Three loopback servers: the site being scanned, an HTTP server standing in for the
            // search engines, and an FTP server for uploads.
            using (var http = ProgramStartTests.ServeSite())
            using (var engines = new LoopbackHttp())
            using (var ftp = new LoopbackFtp())
            {
                // An existing sitemap.xml gives the upload something to rename into a backup.
                ftp.Put("public_html/sitemap.xml", "old sitemap");
                // Every request without a page of its own gets this body, which the submission
                // reports as success.
                engines.Fallback = new LoopbackHttp.Page { Body = "Sitemap notification received" };
                App.Run(new[] { http.Url() }, dashboard =>
                {
                    App.Get<UC_MenuBar>(dashboard, "MenuBar").cmdManageSiteMap.PerformClick();
                    var texts = new List<string>();
                    // upload expects one message box and collects its text. submit answers the
                    // confirmation Yes, then collects the result message. All messages land in
                    // texts in order, which the final assertion depends on.
                    Action upload = () => Ui.WithDialogs(() => Ui.Click(App.Get<Control>(dashboard, "cmdUploadFile")), Ui.Answer(DialogResult.OK, texts));
                    Action submit = () => Ui.WithDialogs(() => Ui.Click(App.Get<Control>(dashboard, "cmdSubmitSiteMap")), Ui.Answer(DialogResult.Yes), Ui.Answer(DialogResult.OK, texts));

                    // No local file yet, so the upload is refused with the local-path message.
                    upload();
                    // Saving the generated sitemap also fills the local path box that the upload
                    // reads.
                    Ui.WithDialogs(() => Ui.Click(App.Get<Control>(dashboard, "cmdSaveSiteMap")), Ui.FileName(sitemap), Ui.Answer(DialogResult.OK));
                    Assert.Equal(sitemap, App.Get<TextBox>(dashboard, "txtLocalFilePathforFTPUpload").Text);
                    // Each page is one <url><loc> line; the check uses about-us.
                    Assert.Contains("<url><loc>" + http.Url("/about-us") + "</loc></url>", File.ReadAllLines(sitemap));
                    // A file is set but no FTP location has been typed yet, so the upload is
                    // refused with the server-name message.
                    upload();
                    App.Get<TextBox>(dashboard, "txtFTPLocation_for_FileUpload").Text = ftp.Url("/public_html/sitemap.xml");
                    App.Get<TextBox>(dashboard, "txtFTPUserName").Text = LoopbackFtp.User;
                    App.Get<TextBox>(dashboard, "txtFTPPassword").Text = LoopbackFtp.Password;
                    // Upload to a full file URL: the old sitemap.xml is renamed to a backup, and
                    // the new file is written under that name.
                    upload();
                    // Into a folder: the file goes up under the upload-as name, and an existing one of that name is kept as the backup.
                    ftp.Put("public_html/custom.xml", "old custom");
                    // Choosing the file to upload proposes the file's own name as the upload-as
                    // name.
                    Ui.WithDialogs(() => Ui.Click(App.Get<Control>(dashboard, "cmdChooseFileToFTPUpload")), Ui.FileName(sitemap));
                    Assert.Equal(Path.GetFileName(sitemap), App.Get<TextBox>(dashboard, "txtFTPUploadAs_FileName").Text);
                    App.Get<TextBox>(dashboard, "txtFTPUploadAs_FileName").Text = "custom.xml";
                    // With a folder URL ending in a slash, the upload-as name decides the target
                    // file.
                    App.Get<TextBox>(dashboard, "txtFTPLocation_for_FileUpload").Text = ftp.Url("/public_html/");
                    upload();

                    // The sitemap URL is given without a scheme.
                    App.Get<TextBox>(dashboard, "txtSiteMapURL").Text = "www.example.com/sitemap.xml";
                    // The default proxy is process-wide, so the finally puts the saved one back
                    // even when a submission throws.
                    try
                    {
                        // Routing all requests through the engines server makes both engine
                        // notifications succeed locally. A proxy on a free port with nothing
                        // listening then makes both fail.
                        WebRequest.DefaultWebProxy = new WebProxy(engines.Url());
                        submit();
                        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + LoopbackHttp.FreePort() + "/");
                        submit();
                    }
                    finally { WebRequest.DefaultWebProxy = proxy; }

                    // Backups are named after the file plus an underscore suffix and .bkp. Single
                    // requires exactly one backup per name in the FTP root's public_html.
                    Func<string, string> backupOf = name => Path.GetFileName(Directory.GetFiles(Path.Combine(ftp.Root, "public_html"), name + "_*.bkp").Single());
                    string backup = backupOf("sitemap.xml"), customBackup = backupOf("custom.xml");
                    // Six messages in order: the two refusals, the two upload confirmations naming
                    // each backup, and one two-line status per submission, success first and then
                    // failure.
                    Assert.Equal(new[] { "Please enter a valid local file path to upload", "Please enter a valid FTP server name/IP address",
                                         "File has been uploaded on FTP Server and existing file renamed as '" + backup + "'",
                                         "File has been uploaded on FTP Server and existing file renamed as '" + customBackup + "'",
                                         "Google.com Submission Status : Success" + Environment.NewLine + "Bing.com Submission Status : Success",
                                         "Google.com Submission Status : Failed!" + Environment.NewLine + "Bing.com Submission Status : Failed!" }, texts);
                    // Backups keep the old contents, and both uploaded files read the same as the
                    // saved sitemap.
                    Assert.Equal("old sitemap", File.ReadAllText(Path.Combine(ftp.Root, "public_html", backup)));
                    Assert.Equal(File.ReadAllText(sitemap), File.ReadAllText(Path.Combine(ftp.Root, "public_html", "sitemap.xml")));
                    Assert.Equal("old custom", File.ReadAllText(Path.Combine(ftp.Root, "public_html", customBackup)));
                    Assert.Equal(File.ReadAllText(sitemap), File.ReadAllText(Path.Combine(ftp.Root, "public_html", "custom.xml")));
                });
            }
            File.Delete(sitemap);
        }

        [Fact]
        public void MenuBar_EachButtonShowsItsPanel_BrowserButtonOpensBrowser_FtpExplorerListsServer()
        {
            using (var http = ProgramStartTests.ServeSite())
            using (var ftp = new LoopbackFtp())
            {
                // One file and one folder at the FTP root, the two names the explorer must list.
                ftp.Put("readme.txt", "hello");
                ftp.Put("public_html/index.html", "<html></html>");
                App.Run(new[] { http.Url() }, dashboard =>
                {
                    var menu = App.Get<UC_MenuBar>(dashboard, "MenuBar");
                    // Same order as Panels.
                    var buttons = new[] { menu.cmdGettingStarted, menu.cmdLinkProfile, menu.cmdOpHints, menu.cmdFTPExplorer, menu.cmdManageSiteMap, menu.cmdSiteMonitor };
                    // Indexing with i % 6 starts at Link Profile and ends at Getting Started: i =
                    // 1 gives buttons[1] and panelLinkExplorer, and i = 6 gives buttons[0] and
                    // panelGettingStarted.
                    for (int i = 1; i <= buttons.Length; i++)
                    {
                        buttons[i % buttons.Length].PerformClick();
                        Assert.Equal(new[] { Panels[i % buttons.Length] }, VisiblePanels(dashboard));
                    }

                    // The browser opens as a dialog; setting DialogResult on a modal form closes
                    // it.
                    Ui.WithDialogs(() => Field<ToolStripMenuItem>(menu, "menuBrowser").PerformClick(), form =>
                    {
                        Assert.IsType<CPowerBrowser>(form);
                        form.DialogResult = DialogResult.Cancel;
                    });

                    menu.cmdFTPExplorer.PerformClick();
                    var explorer = App.Get<FTP.UC_FTPExplorer>(dashboard, "FTPExplorer");
                    // Items.Find with true searches the explorer's menu at every depth for
                    // Connect. The connection dialog is then filled with the server and its login.
                    Ui.WithDialogs(() => Ui.Find<MenuStrip>(explorer, "menuMain").Items.Find("menuItem_Connect", true).Single().PerformClick(), form =>
                    {
                        Ui.Find<ComboBox>(form, "cboServerPath").Text = ftp.Url();
                        Ui.Find<TextBox>(form, "txtUserName").Text = LoopbackFtp.User;
                        Ui.Find<TextBox>(form, "txtPassword").Text = LoopbackFtp.Password;
                        Ui.Find<Button>(form, "cmdOK").PerformClick();
                    });
                    // Sorted before comparing, so the order in which the server lists entries does
                    // not matter.
                    Assert.Equal(new[] { "public_html", "readme.txt" }, Ui.Find<ListView>(explorer, "lvwRemoteFiles").Items.Cast<ListViewItem>().Select(r => r.Text).OrderBy(n => n));
                });
            }
        }

        [Fact]
        public void Window_MinimisingHidesToTrayWithOneNotice_TrayMenuShowsHidesAndCloses_CloseAsksFirst()
        {
            using (var http = ProgramStartTests.ServeSite())
            {
                App.Run(new[] { http.Url() }, dashboard =>
                {
                    // The tray icon and its context menu items are designer fields, not child
                    // controls, so they are read with Field; item adds the shared prefix to each
                    // name.
                    var tray = Field<NotifyIcon>(dashboard, "notifyIconMain");
                    Func<string, ToolStripMenuItem> item = n => Field<ToolStripMenuItem>(dashboard, "contextMenuItem_SystemTray_" + n);
                    var texts = new List<string>();

                    // The wait runs inside WithDialogs so that the tray notice raised while hiding
                    // is answered OK. WaitFor allows up to 5000 for the window to become hidden.
                    Ui.WithDialogs(() => { Minimise(dashboard); Ui.WaitFor(() => !dashboard.Visible, 5000); }, Ui.Answer(DialogResult.OK, texts));
                    Assert.False(dashboard.Visible);
                    Assert.True(tray.Visible);
                    // Single: minimising gives exactly one notice.
                    Assert.StartsWith("Application will be minimized to System Tray.", texts.Single());

                    // Showing from the tray brings the window back and hides the icon; hiding does
                    // the reverse.
                    item("ShowSiteXposure").PerformClick();
                    Assert.True(dashboard.Visible);
                    Assert.False(tray.Visible);
                    Ui.WithDialogs(() => item("HideSiteXposure").PerformClick());
                    Assert.False(dashboard.Visible);
                    Assert.True(tray.Visible);
                    // Shown again so the close request starts from a visible window.
                    item("ShowSiteXposure").PerformClick();

                    // Answering No to the close question leaves the window open.
                    Ui.WithDialogs(() => item("CloseApp").PerformClick(), Ui.Answer(DialogResult.No, texts));
                    Assert.Equal("Are you sure you want to close application?", texts.Last());
                    Assert.True(dashboard.Visible);
                });
            }
        }
    }
}
