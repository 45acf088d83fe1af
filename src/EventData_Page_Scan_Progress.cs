/*
 * Carries one report of page-scan progress: the total number of links, the position of the link in
 * hand and its URL. All three are set by the constructor and stay as public fields that can be
 * written.
 */
namespace PrilaTix
{
    public class EventData_Page_Scan_Progress
    {
        public int TotalLinksToProcess;
        public int CurrentLinkToProcess;
        public string URL_ToProcess;

        public EventData_Page_Scan_Progress(int _totalLinksToProcess, int _currentLinkToProcess, string _url_ToProcess)
        {
            this.TotalLinksToProcess = _totalLinksToProcess;
            this.CurrentLinkToProcess = _currentLinkToProcess;
            this.URL_ToProcess = _url_ToProcess;
        }
    }
}
