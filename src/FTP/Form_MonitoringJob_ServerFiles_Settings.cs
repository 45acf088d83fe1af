using System;
using System.Windows.Forms;

namespace PrilaTix.FTP
{
    /// <summary>
    /// Asks for the meta file of a server files monitor and which notices to suppress; the
    /// caller reads the controls after OK.
    /// </summary>
    public partial class Form_MonitoringJob_ServerFiles_Settings : Form
    {
        public Form_MonitoringJob_ServerFiles_Settings()
        {
            InitializeComponent();
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            // Cancelling the file dialog leaves the path as it was.
            string _metaFilePath = Util.GetOpen_FileName("", "xml", "Select meta file...", "XML Configuration File|*.xml", 1);
            if (_metaFilePath.Length > 0)
                txtMetaFilePath.Text = _metaFilePath;
        }
    }
}
