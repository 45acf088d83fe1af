/*
 * Static settings: monitor-count caps, user IDs, scan and hint limits, feature switches, post and
 * blog IDs, service URLs, expiry dates and the product code name. Every field is static readonly,
 * so each value is set once when the class initializes and can't be reassigned afterwards. The
 * class has no access modifier, so it is internal, and its public fields are reachable only within
 * the same assembly.
 */
using System;

namespace PrilaTix
{
    static class SSFeatures
    {
        /// <summary>
        /// Monitor-count caps: 50 across all monitors together and 10 for a single monitor.
        /// </summary>
        static internal readonly int Max_MonitorCount_ForAllMonitors = 50;
        static internal readonly int Max_MonitorCount_PerMonitor = 10;

        static internal readonly string UserDetails_SGBetaRegistration_UserID = "<beta-registration-user-id>";
        static internal readonly string UserDetails_SGBetaRegistration_Password = "";              //No Password Required

        static internal readonly string UserDetails_SGGuestPost_UserID = "<guest-post-user-id>";
        static internal readonly string UserDetails_SGGuestPost_Password = "";                        //No Password Required

        


        
        public static readonly bool Completely_Ignore_ContentType_Image_gravatar = true;

        /// <summary>
        /// The minimum link count (5000) is one tenth of the maximum (50000). The overall hint cap
        /// of 5000 is 25 times the per-rule cap of 200, so no fewer than 25 rules can fill it.
        /// </summary>
        public static readonly int ScanLimits_MaxInstanceOfSameURL = 10000;
        public static readonly int ScanLimits_MaxLinkDepth = 10;
        public static readonly int ScanLimits_MaxLinksToCrawl = 50000;
        public static readonly int ScanLimits_MinLinksToCrawl = 5000;
        public static readonly int ScanLimits_MaxOptimizationHintsOverall = 5000;
        public static readonly int ScanLimits_MaxOptimizationHintsPerRule = 200;

        public static readonly int LinkProfiler_NoItemDisplayIfRootFolderSelected_ExternalResources = 1500;
        /// <summary>
        /// Feature switches: the optimization profiler is on and monitoring services are off. Since
        /// the fields are readonly, the only way to change them is to edit them here.
        /// </summary>
        public static readonly bool Available_OptmizationProfiler = true;

        public static readonly bool Available_MonitoringServices = false;                            //For The Upcoming Version - WebSite_Profiler_Optimizer_Monitor
        public static readonly int PostID_ProductEventsCapturePage = 956;
        public static readonly int PostID_BetaProductRegistration = 968;

        public static readonly int BlogID_CalveNor = 1;

        public static readonly string URL_XML_RPC = @"http://www.vendor.example/xmlrpc.php";
        public static readonly string URL_ProductLicenseVerification = @"http://www.vendor.example/sg-code-check/";
        public static readonly string URL_ProductHomePage = @"http://www.vendor.example/siteXposure-home/";
        public static readonly string URL_ProductDisclaimer_Beta = @"http://www.vendor.example/sg-disclaimer-beta/";
        public static readonly string URL_ProductPrivacyStatement = @"http://www.vendor.example/product-privacy-statement/";

        /// <summary>
        /// The four bug-report fields hold the same string, and so do the three feature-request
        /// fields. Each is a separate field, so editing one leaves its siblings unchanged.
        /// </summary>
        public static readonly string URL_BugReport = @"http://www.vendor.example/siteXposure-bug-report/";
        public static readonly string URL_BugReport_WebSite_Profiler_09_Beta = @"http://www.vendor.example/siteXposure-bug-report/";
        public static readonly string URL_BugReport_WebSite_Profiler_Optimizer_09_Beta = @"http://www.vendor.example/siteXposure-bug-report/";
        public static readonly string URL_BugReport_WebSite_Profiler_Optimizer_Monitor_09_Beta = @"http://www.vendor.example/siteXposure-bug-report/";
        public static readonly string URL_FeatureRequest_WebSite_Profiler_09_Beta = @"http://www.vendor.example/siteXposure-feature-request/";
        public static readonly string URL_FeatureRequest_WebSite_Profiler_Optimizer_09_Beta = @"http://www.vendor.example/siteXposure-feature-request/";
        public static readonly string URL_FeatureRequest_WebSite_Profiler_Optimizer_Monitor_09_Beta = @"http://www.vendor.example/siteXposure-feature-request/";

        /// <summary>
        /// The three expiry fields hold the same date. It is built from year, month and day only,
        /// so its time of day is midnight.
        /// </summary>
        public static readonly DateTime ProductExpiryDate_WebSite_Profiler_Beta = new DateTime(2013, 3, 31);
        public static readonly DateTime ProductExpiryDate_WebSite_Profiler_Optimizer_09_Beta = new DateTime(2013, 3, 31);
        public static readonly DateTime ProductExpiryDate_WebSite_Profiler_Optimizer_Monitor_09_Beta = new DateTime(2013, 3, 31);

        // PRODUCT ACCESS ================================ ========== ========== ==========
        
        public static readonly Product_Versions CodeName = Product_Versions.WebSite_Profiler_Optimizer_Monitor_09_Beta;
        

        /// <summary>
        /// Scheme and host only: the common prefix shared by every URL field above.
        /// </summary>
        public static readonly string TechnicalRefDomain = @"http://www.vendor.example";


    }
}
