using System;
using System.Net;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// Publishing a sitemap: the ping to the search engines (their hosts reached through a
    /// loopback stand-in set as the proxy). The FTP upload is tested through Manage Site Map
    /// (DashboardTests).
    /// </summary>
    public class SiteMapPublishTests
    {
        [Fact]
        public void SubmitSiteMap_PingsGoogleAndBingWithEscapedUrl_SuccessOrFailed()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            using (var http = new LoopbackHttp())
            {
                http.Fallback = new LoopbackHttp.Page { Body = "Sitemap notification received" };
                WebRequest.DefaultWebProxy = new WebProxy(http.Url());
                try
                {
                    var site = new SiteStructure();
                    string status = site.SubmitSiteMaptoSearchEngines("www.example.com/sitemap.xml?v=1&x=2");

                    string escaped = Uri.EscapeDataString("http://www.example.com/sitemap.xml?v=1&x=2");
                    Assert.Contains("GET http://www.google.com/webmasters/tools/ping?sitemap=" + escaped, http.Requests);
                    Assert.Contains("GET http://www.bing.com/webmaster/ping.aspx?siteMap=" + escaped, http.Requests);
                    Assert.Equal(new[] { "Google.com Submission Status : Success", "Bing.com Submission Status : Success" },
                                 status.Split(new[] { Environment.NewLine }, StringSplitOptions.None));

                    // A scheme-less address of seven characters gets "http://" too.
                    site.SubmitSiteMaptoSearchEngines("ab.c/sm", true, false);
                    Assert.Contains("GET http://www.google.com/webmasters/tools/ping?sitemap=" + Uri.EscapeDataString("http://ab.c/sm"), http.Requests);

                    http.Fallback.Status = 500;
                    status = site.SubmitSiteMaptoSearchEngines("www.example.com/sitemap.xml", true, false);
                    Assert.Equal("Google.com Submission Status : Failed!", status);
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
        }
    }
}
