/*
 * Drives the in-app browser against two locally served pages as a user would, checking what it
 * pulls out of the first page: title, page links, cookie, tag list, form names and hidden fields.
 * It then follows a link, reads the second page's text and outer HTML, and opens the converter
 * window. Controls are found by their designer names through Ui.Find. Each check that comes after
 * a navigation waits with Ui.WaitFor instead of reading the control at once.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// The in-app browser (CPowerBrowser) on pages served on 127.0.0.1, through the engine
    /// stand-in, used as a user clicks it.
    /// </summary>
    public class PowerBrowserTests
    {
        [Fact]
        public void Browser_ShowsPageDetails_FollowsPageLink_ShowsTextView_OpensConverter()
        {
            using (var http = new LoopbackHttp())
            {
                // The start page holds one ordinary link, one javascript: link and a form with two
                // hidden fields, one with a value and one empty. The Set-Cookie header on this
                // response is what the cookie list check reads.
                http.Add("/start", "<html><head><title>Start Page</title></head><body><div id=\"main\">Hello</div>"
                    + "<a href=\"/next\">Next</a><a href=\"javascript:void(0)\">Script</a><form name=\"login\" action=\"/login\">"
                    + "<input type=\"hidden\" name=\"token\" value=\"t1\"><input type=\"hidden\" name=\"empty1\" value=\"\"></form></body></html>")
                    .Headers["Set-Cookie"] = "session=abc123; path=/";
                http.Add("/next", "<html><head><title>Next Page</title></head><body><p>Second page text</p></body></html>");

                Ui.WithDialogs(() =>
                {
                    using (var browser = new CPowerBrowser(http.Url("/start")))
                    {
                        browser.Show();
                        Assert.True(Ui.WaitFor(() => browser.Text == "Start Page"));
                        var pageLinks = Ui.Find<ComboBox>(browser, "cboPageLinks");
                        // After the placeholder first item, only the /next link is listed, as an
                        // absolute URL. The javascript: href is left out.
                        Assert.Equal(new[] { "<Links found on Webpage>", http.Url("/next") }, pageLinks.Items.Cast<string>());
                        Assert.Contains("[session: abc123]", Ui.Find<TextBox>(browser, "txtCookieList").Text);
                        // Tags are listed as upper-case name, " : ", then id.
                        Assert.Contains("DIV : main", Ui.Find<ListBox>(browser, "InsiderView_listbxHTMLTags").Items.Cast<string>());
                        Assert.Equal(new[] { "login" }, Ui.Find<ComboBox>(browser, "cboFormList").Items.Cast<string>());

                        var tabs = Ui.Find<TabControl>(browser, "tabMain");
                        tabs.SelectedTab = Ui.Find<TabPage>(browser, "tabPage_InsideView");
                        Ui.Find<Button>(browser, "cmdShowAll").PerformClick();
                        string hidden = Ui.Find<TextBox>(browser, "txtHiddenFields").Text;
                        // Assert.Single proves each hidden field is listed exactly once. The empty
                        // one still appears as its name followed by ": ".
                        Assert.Single(Regex.Matches(hidden, "token: t1"));
                        Assert.Single(Regex.Matches(hidden, "empty1: "));

                        // Index 1 is the /next URL, because index 0 is the placeholder text.
                        pageLinks.SelectedIndex = 1;
                        Ui.Find<Button>(browser, "cmdLoadURLFromPageLinks").PerformClick();
                        Assert.True(Ui.WaitFor(() => browser.Text == "Next Page"));

                        var text = Ui.Find<RichTextBox>(browser, "txtHTMLSource");
                        tabs.SelectedTab = Ui.Find<TabPage>(browser, "tabPage_TextView");
                        Assert.True(Ui.WaitFor(() => text.Text.Contains("Second page text")));
                        Ui.Find<Button>(browser, "cmdHTMLTag_ShowOuterHTML").PerformClick();
                        Assert.Contains("<p>Second page text</p>", text.Text);

                        // The converter button is hidden and disabled by the designer; its click
                        // is raised directly.
                        typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(Ui.Find<Button>(browser, "cmdOpenConverterForm"), new object[] { EventArgs.Empty });
                        // Single fails if no Form1 or more than one is open. Closing it keeps it
                        // from outliving the test.
                        Form converter = Application.OpenForms.OfType<Form1>().Single();
                        Assert.True(converter.Visible);
                        converter.Close();
                    }
                });
            }
        }
    }
}
