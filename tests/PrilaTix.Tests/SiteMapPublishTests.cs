using System;
using System.IO;
using System.Net;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// Publishing a sitemap: the ping to the search engines (their hosts reached through a
    /// loopback stand-in set as the proxy) and the FTP upload Manage Site Map makes.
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

        [Fact]
        public void FtpUpload_RenamesExistingFileToBackupThenUploads()
        {
            using (var ftp = new LoopbackFtp())
            {
                ftp.Put("public_html/sitemap.xml", "old sitemap");
                string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
                File.WriteAllText(local, "<urlset>new</urlset>");
                try
                {
                    // As Manage Site Map does: destination is the full remote file path, the
                    // backup name is the remote name plus the date.
                    string destination = ftp.Url("/public_html/sitemap.xml");
                    string backup = "sitemap.xml_" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + ".bkp";
                    Exception error;

                    Assert.Equal(FtpStatusCode.FileActionOK, Util.FTPFileRename(destination, backup, LoopbackFtp.User, LoopbackFtp.Password, out error));
                    Assert.Equal(FtpStatusCode.ClosingData, Util.FTPUpload(local, destination, LoopbackFtp.User, LoopbackFtp.Password, out error, 900000));

                    Assert.Null(error);
                    Assert.Equal("<urlset>new</urlset>", File.ReadAllText(Path.Combine(ftp.Root, "public_html/sitemap.xml")));
                    Assert.Equal("old sitemap", File.ReadAllText(Path.Combine(ftp.Root, "public_html", backup)));
                }
                finally
                {
                    File.Delete(local);
                }
            }
        }
    }
}
