using System;
using System.IO;
using System.Windows.Forms;

namespace PrilaTix
{
    /// <summary>
    /// The program's start and the state its windows share.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The scanned site and the scheduled services of the running program.
        /// </summary>
        public static CAppDataState AppDataStore;

        /// <summary>
        /// Scans the site or opens the saved site profile named by the first argument (else asked
        /// for), then shows the dashboard; with none it opens on the Site Monitor.
        /// </summary>
        [STAThread]
        static void Main(string[] _args)
        {
            Application.EnableVisualStyles();
            AppDataStore = new CAppDataState();

            string _site = _args.Length > 0 ? _args[0].Trim() : "";
            if (_args.Length == 0)
                Util.ShowInputDialog("Please enter the URL of the site to scan, or the file path of a saved site profile:", "", out _site, true);

            if (File.Exists(_site))
            {
                Exception _loadError = new PersistentSiteMap().Load_FromFile(_site, ref AppDataStore.SS);
                if (_loadError != null)
                    Util.ShowError("Load Site Profile: " + _site, _loadError);
            }
            else if (_site.Length > 0)
            {
                AppDataStore.SS.BuildSiteMap(_site, SSFeatures.ScanLimits_MaxLinkDepth, SSFeatures.ScanLimits_MaxLinksToCrawl, SSFeatures.ScanLimits_MaxInstanceOfSameURL);
                AppSettings.Add(AppSettings.SettingType.SiteProfile, _site);
            }
            else
                AppDataStore.JumpToMonitoringDashboard = true;

            Application.Run(new Form_Dashboard());
        }
    }
}
