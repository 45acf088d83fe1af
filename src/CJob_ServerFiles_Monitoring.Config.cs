/*
 * Holds a flat copy of the monitoring job's settings for display, filled by the
 * JobConfiguration_DataView getter of the same class. The Category, ReadOnly and Description
 * attributes from System.ComponentModel tell a property browser how to group, label and lock each
 * field. Every field here is marked editable, but the paired setter discards any object it is
 * given, so edits do not reach the job.
 */
using System.Windows.Forms;
using System.Timers;
using System.Web;

using System.Threading;
using System.ComponentModel;
using System.Drawing.Design;

using PrilaTix.FTP;

namespace PrilaTix
{
    // This part is for configuration data view which is visibile when user click on a job to see the configurtion details
    partial class CJob_ServerFiles_Monitoring : IJobImplementer   
    {
        // This part is for configuration data view which is visibile when user click on a job to see the configurtion details
        private class CJob_CofigDataView_FileMonitoring
        {
            [CategoryAttribute("Settings")]
            [ReadOnlyAttribute(false), Description("Job Instance ID")]
            public int JobInstanceID { get; set; }

            /// <summary>
            /// Filled from the original string of the connection URI, not from the root URI.
            /// </summary>
            [ReadOnlyAttribute(false), CategoryAttribute("Settings"), Description("The FTP URI that would be used to download directory contents")]
            public string FTPPath { get; set; }

            [ReadOnlyAttribute(false), Description("The meta data file that contains the original directory structure details and to compare with current FTP directory structure")]
            [CategoryAttribute("Settings")]
            public string MetaFilePath { get; set; }

            /// <summary>
            /// Copied from the job settings rather than from the meta data; when true, ExecuteJob
            /// adds no detail line for such files.
            /// </summary>
            [ReadOnlyAttribute(false)]
            [CategoryAttribute("Settings"), Description("Supress notification alert if found new files on FTP server that does not existing in Meta data?")]
            public bool SupressNotificationOfNewFiles { get; set; }

            [CategoryAttribute("Settings")]
            [ReadOnlyAttribute(false), Description("Supress notification alert if a file not found on FTP server but that is existing in Meta data?")]
            public bool SupressNotiifcationOfMissingFiles { get; set; }

            [CategoryAttribute("Connection Settings")]
            [ReadOnlyAttribute(false), Description("Annonymous Login?")]
            public bool AnnonymousLogin { get; set; }
            
            [ReadOnlyAttribute(false), CategoryAttribute("Connection Settings"), Description("User Name")]
            public string UserName { get; set; }
            
            /// <summary>
            /// Shown in seconds when the stored value is 1000 or more (30000 becomes 30); smaller
            /// stored values are shown unchanged.
            /// </summary>
            [CategoryAttribute("Connection Settings")]
            [ReadOnlyAttribute(false), Description("Request Timeout")]
            public int RequestTimeout { get; set; }
            
            [CategoryAttribute("Connection Settings")]
            [Description("Use Passive Mode?"),ReadOnlyAttribute(false)]
            public bool PassiveMode { get; set; }
        }
    }
}
