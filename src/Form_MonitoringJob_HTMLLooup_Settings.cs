/*
 * Dialog that edits an HTML lookup job's settings by hosting a configuration user control. The
 * HTMLLookup_Configuration property reads and writes the control's configuration directly, so a
 * value assigned before showing replaces the designer defaults.
 */
using System.Windows.Forms;

namespace PrilaTix
{
    public partial class Form_MonitoringJob_HTMLLooup_Settings : Form
    {
        public CJob_HTMLLookup_Configuration HTMLLookup_Configuration
        {
            get
            {
                return ucHTMLLookup_Configuration.HTMLLookup_Configuration;
            }
            set
            {
                ucHTMLLookup_Configuration.HTMLLookup_Configuration = value;
            }
        }

        public Form_MonitoringJob_HTMLLooup_Settings()
        {
            InitializeComponent();
        }

        private void Form_MonitoringJob_HTMLLooup_Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
