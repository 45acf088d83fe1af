/*
 * Holds shared application state: three flags for window display, demo mode and dashboard jumping,
 * plus one SiteStructure and one CScheduledServicesManager, both created with the object.
 */
namespace PrilaTix
{
    public class CAppDataState
    {
        public bool ShowMainWindow;
        public bool DemoMode;
        public bool JumpToMonitoringDashboard;

        public SiteStructure SS = new SiteStructure();
        public CScheduledServicesManager ScheduledServicesManager = new CScheduledServicesManager();
    }

}
