using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        [Fact]
        public void SaveProfile_IntoMissingFolder_ShowsTheFileError()
        {
            var site = new SiteStructure { SiteDomain = "http://127.0.0.1:8080/" };
            site.SiteLinks.Add(0, new LinkTree(0, site.SiteDomain, -1, "", 0, ""));
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "site.xml");
            var messages = new List<string>();

            Ui.WithDialogs(site.SaveSiteStructureToFile, Ui.FileName(path), Ui.Answer(DialogResult.OK, messages));

            Assert.Contains(path, messages.Single());
        }
    }
}
