using System;
using System.Windows.Forms;

namespace PrilaTix.FTP
{
    /// <summary>
    /// Edits an FTPConnectionSettings in place: the controls are filled from it when the form
    /// shows, and OK writes them back into the same object.
    /// </summary>
    public partial class Form_FTPConnectionSettings : Form
    {
        private FTPConnectionSettings _connectionSettings = new FTPConnectionSettings();

        /// <summary>
        /// The object the form edits (not a copy); fields without a control, such as RootURI and
        /// Domain, are left as they are.
        /// </summary>
        public FTPConnectionSettings ConnectionSettings
        {
            get { return this._connectionSettings; }
            set { this._connectionSettings = value; }
        }

        public Form_FTPConnectionSettings()
        {
            InitializeComponent();
        }

        private void Form_FTPConnectionSettings_Load(object sender, EventArgs e)
        {
            // Recently used servers are offered in the server path list.
            if (AppSettings.FTPServers != null)
            {
                foreach (string _server in AppSettings.FTPServers)
                    cboServerPath.Items.Add(_server);
            }

            cboServerPath.Text = ConnectionSettings.FTPServerPath;
            txtUserName.Text = ConnectionSettings.UserName;
            // An imported job keeps only a "?" in place of its password, so it is asked for again.
            txtPassword.Text = ConnectionSettings.Password == "?" ? "" : ConnectionSettings.Password;
            chkAnonymousLogin.Checked = ConnectionSettings.AnnonymousLogin;
            chkPassiveMode.Checked = ConnectionSettings.PassiveMode;
            chkBinaryMode.Checked = ConnectionSettings.UseBinary;
            chkEnableSSL.Checked = ConnectionSettings.EnableSSL;
            // The timeouts are held in milliseconds and shown in seconds.
            nudRequestTimeout.Value = Math.Min(nudRequestTimeout.Maximum, ConnectionSettings.RequestTimeout / 1000);
            nudReadWriteTimeout.Value = Math.Min(nudReadWriteTimeout.Maximum, ConnectionSettings.RequestTimeout_ReadWrite / 1000);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The values are checked on a copy first, so a refused OK followed by Cancel leaves
            // the object unchanged.
            FTPConnectionSettings _edited = ConnectionSettings.GetCopy();
            WriteControlsTo(_edited);
            if (!_edited.SettingsAreValid)
            {
                Util.ShowWarning("Please enter the FTP server path, and a user name and password unless the login is anonymous.", "FTP Connection Settings");
                return;
            }

            WriteControlsTo(ConnectionSettings);
            this.DialogResult = DialogResult.OK;
        }

        private void WriteControlsTo(FTPConnectionSettings _settings)
        {
            _settings.FTPServerPath = cboServerPath.Text.Trim();
            _settings.UserName = txtUserName.Text;
            _settings.Password = txtPassword.Text;
            _settings.AnnonymousLogin = chkAnonymousLogin.Checked;
            _settings.PassiveMode = chkPassiveMode.Checked;
            _settings.UseBinary = chkBinaryMode.Checked;
            _settings.EnableSSL = chkEnableSSL.Checked;
            _settings.RequestTimeout = (int)nudRequestTimeout.Value * 1000;
            _settings.RequestTimeout_ReadWrite = (int)nudReadWriteTimeout.Value * 1000;
        }
    }
}
