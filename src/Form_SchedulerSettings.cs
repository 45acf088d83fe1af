using System.Windows.Forms;

namespace PrilaTix
{
    /// <summary>
    /// Asks for a job's schedule. The configuration given is edited in place when the user ends
    /// with OK; callers read the form's DialogResult and keep using their own instance.
    /// </summary>
    public partial class Form_SchedulerSettings : Form
    {
        public Form_SchedulerSettings(CSchedulerConfiguration _schedulerConfiguration)
        {
            InitializeComponent();
            ucSchedulerConfiguration.SchedulerConfiguration = _schedulerConfiguration;
        }
    }
}
