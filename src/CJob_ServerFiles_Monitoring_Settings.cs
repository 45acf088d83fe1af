/*
 * Plain settings holder: a file path, empty by default, and two notification flags, both false by
 * default.
 */
using System.Windows.Forms;

namespace PrilaTix
{
    public class CJob_ServerFiles_Monitoring_Settings
    {
        public string MetaFilePath = string.Empty;
        public bool SupressNotiifcationOfMissingFiles = false;
        public bool SupressNotificationOfNewFiles = false;
    }
}
