using System.Linq;
using System.Net;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// TGooglePR's page-rank lookup, with the toolbar service's host reached through a loopback
    /// stand-in set as the proxy.
    /// </summary>
    public class PageRankTests
    {
        const string Service = "GET http://toolbarqueries.google.com/search?client=navclient-auto&ie=UTF-8&oe=UTF-8&features=Rank:&q=info:";

        [Fact]
        public void ReturnPageRank_SendsUrlAndChecksum_ReadsRank_ZeroOnFailure()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            using (var http = new LoopbackHttp())
            {
                var answer = http.Add("/search", "Rank_1:1:4\n");
                WebRequest.DefaultWebProxy = new WebProxy(http.Url());
                try
                {
                    var pageRank = new TGooglePR();
                    Assert.Equal("4", pageRank.ReturnPageRank("http://www.example.com/"));

                    // A second lookup on the same instance asks for the second page only.
                    answer.Body = "Rank_1:1:10";
                    Assert.Equal("10", pageRank.ReturnPageRank("http://www.example.org/a?b=1&c=2"));
                    Assert.Equal(new[]
                    {
                        Service + "http://www.example.com/&ch=" + pageRank.URLHash("http://www.example.com/"),
                        Service + "http://www.example.org/a?b=1&ch=" + pageRank.URLHash("http://www.example.org/a?b=1")
                    }, http.Requests.ToArray());

                    // The service out of reach (nothing listens at the proxy address).
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + LoopbackHttp.FreePort() + "/");
                    Assert.Equal("0", pageRank.ReturnPageRank("http://www.example.com/"));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
        }
    }
}
