/*
 * Shows a remote FTP folder next to a local folder, downloads selected remote entries into the
 * local folder, builds a baseline meta file for a server files monitor, and assembles scheduled
 * download services. Connecting creates _connectionSettings and _ftpClient, and browsing,
 * downloading and meta file generation all depend on them. The remote folder shown is held in
 * RootURI of the settings, and listing results come back through the client's
 * RequestCompleted_DirectoryList event, matched by a request Guid. Errors raised by either client
 * go into _errorCount and _lastError, which ResetErrors clears before each operation and the
 * completion code reads to pick the status text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PrilaTix.FTP
{
    /// <summary>
    /// The FTP Explorer: a remote folder of an FTP server next to a local folder, with download
    /// of the selected remote items, meta file generation for the server files monitor and the
    /// setup of scheduled downloads. Nothing connects until the user does.
    /// </summary>
    public partial class UC_FTPExplorer : UserControl
    {
        /// <summary>
        /// Null until the user has connected; RootURI is the remote folder shown.
        /// </summary>
        FTPConnectionSettings _connectionSettings = null;
        /// <summary>
        /// Null until the first successful connect, and replaced on each later one; the download
        /// and meta file menus check it before doing anything.
        /// </summary>
        FTPClientManager _ftpClient = null;
        /// <summary>
        /// Identifies the listing the remote list waits for.
        /// </summary>
        Guid _listingRequestId = Guid.Empty;
        /// <summary>
        /// Number of ErrorOccurred events since the last ResetErrors, from the explorer client or
        /// the meta file client; 0 means the current operation has had no error so far.
        /// </summary>
        int _errorCount = 0;
        string _lastError = "";

        public UC_FTPExplorer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text of the status line.
        /// </summary>
        public string Status
        {
            get { return lblStatus.Text; }
            set { lblStatus.Text = value; }
        }

        private void UC_FTPExplorer_Load(object sender, EventArgs e)
        {
            // The local pane starts in the user's Documents folder; nothing remote is touched at
            // load.
            ucLocalFolder.Get_LocalContents(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
        }

        #region Remote folder
        private void menuItem_Connect_Click(object sender, EventArgs e)
        {
            try
            {
                // A copy is edited, so a cancelled dialog leaves the current connection alone.
                Form_FTPConnectionSettings _ftpForm = new Form_FTPConnectionSettings();
                // The first connect starts from default settings; later ones start from a copy of
                // the current settings.
                _ftpForm.ConnectionSettings = _connectionSettings == null ? new FTPConnectionSettings() : _connectionSettings.GetCopy();
                if (_ftpForm.ShowDialog() != DialogResult.OK)
                    return;

                _connectionSettings = _ftpForm.ConnectionSettings;
                // Server paths are remembered with their case, as FTP paths are case-sensitive.
                AppSettings.Add(AppSettings.SettingType.FTPServers, _connectionSettings.FTPServerPath, false);

                // Each connect builds a new client on the same settings object that
                // OpenRemoteFolder later changes.
                _ftpClient = new FTPClientManager(_connectionSettings);
                _ftpClient.ErrorOccurred += new EventHandler<ErrorEventArgs>(ftpClient_ErrorOccurred);
                _ftpClient.AllFilesDownloadCompleted += new EventHandler(ftpClient_AllFilesDownloadCompleted);
                _ftpClient.RequestCompleted_DirectoryList += new EventHandler<RequestCompleted_DirectoryListArgs>(ftpClient_RequestCompleted_DirectoryList);

                // The first listing is of the server path's URI as set in the dialog.
                OpenRemoteFolder(_connectionSettings.URI);
            }
            catch (Exception exc)
            {
                Util.ShowError(exc.Message);
            }
        }

        void OpenRemoteFolder(Uri _folderUri)
        {
            ResetErrors();
            // No folder is passed to the client, so RootURI is set on the shared settings before
            // listing; the completion handler also shows RootURI as the folder label.
            _connectionSettings.RootURI = _folderUri;
            Status = "Listing " + Util.N2S(_folderUri) + " ...";
            // A fresh Guid for every listing: if the user opens folder A and then B before A's
            // reply arrives, only B's reply matches and A's is ignored.
            _listingRequestId = Guid.NewGuid();
            _ftpClient.GetSubDirectoriesAndFiles(_listingRequestId, false, true);
        }

        void ftpClient_RequestCompleted_DirectoryList(object sender, RequestCompleted_DirectoryListArgs e)
        {
            // Stale replies are dropped here so they cannot overwrite the list of the folder now
            // open.
            if (e.RequestIdentifier != _listingRequestId)
                return;

            lblRemoteFolder.Text = Util.N2S(_connectionSettings.RootURI);
            lvwRemoteFiles.BeginUpdate();
            lvwRemoteFiles.Items.Clear();
            foreach (FTPFileSystem _entry in e.FTPFileSystemList)
            {
                ListViewItem _item = new ListViewItem(_entry.Name);
                _item.Tag = _entry;
                // Folders show "<DIR>" in the Size column; the Tag keeps the entry for
                // double-click and download.
                _item.SubItems.Add(_entry.IsDirectory ? "<DIR>" : _entry.Size.ToString());
                _item.SubItems.Add(_entry.ModifiedTime.ToString());
                _item.SubItems.Add(_entry.Permissions);
                lvwRemoteFiles.Items.Add(_item);
            }
            lvwRemoteFiles.EndUpdate();

            // A failed listing leaves its error in the status line.
            if (_errorCount == 0)
                Status = e.FTPFileSystemList.Count.ToString() + " item(s) in " + lblRemoteFolder.Text;
        }

        private void lvwRemoteFiles_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty space leaves no selection.
            if (lvwRemoteFiles.SelectedItems.Count < 1)
                return;
            FTPFileSystem _entry = (FTPFileSystem)lvwRemoteFiles.SelectedItems[0].Tag;
            // Only folders are opened; double-clicking a file does nothing.
            if (_entry.IsDirectory)
                OpenRemoteFolder(_entry.Url);
        }

        void ftpClient_ErrorOccurred(object sender, ErrorEventArgs e)
        {
            // Each error bumps the count and shows at once, so the status reflects the latest
            // failure even while an operation continues.
            _errorCount++;
            _lastError = e.ErrorException.Message;
            Status = "Error: " + _lastError;
        }

        void ResetErrors()
        {
            _errorCount = 0;
            _lastError = "";
        }
        #endregion

        #region Download
        private void menuItem_Download_Click(object sender, EventArgs e)
        {
            // Needs a connection and at least one selected remote item.
            if (_ftpClient == null || lvwRemoteFiles.SelectedItems.Count < 1)
            {
                Util.ShowWarning("Please connect and select the files or folders to download.", "FTP Explorer");
                return;
            }

            // Entries come from the items' Tags, set when the listing was shown.
            List<FTPFileSystem> _entries = new List<FTPFileSystem>();
            foreach (ListViewItem _item in lvwRemoteFiles.SelectedItems)
                _entries.Add((FTPFileSystem)_item.Tag);

            ResetErrors();
            Status = "Downloading into " + ucLocalFolder.ParentFolderPath + " ...";
            // Cleared so a stop requested during an earlier operation does not end this download.
            _ftpClient.StopCurrentOperation = false;
            // Files go into the folder the local pane shows; the end is reported by
            // AllFilesDownloadCompleted.
            _ftpClient.DownloadDirectoriesAndFiles(_entries, ucLocalFolder.ParentFolderPath, false, false);
        }

        void ftpClient_AllFilesDownloadCompleted(object sender, EventArgs e)
        {
            // Reloads the local folder so the new files appear; with 2 errors the status reads
            // "Download completed with 2 error(s), the last: " followed by the last message.
            ucLocalFolder.Get_LocalContents(ucLocalFolder.ParentFolderPath);
            Status = _errorCount == 0 ? "Download completed." : "Download completed with " + _errorCount.ToString() + " error(s), the last: " + _lastError;
        }
        #endregion

        #region Local folder
        private void ucLocalFolder_NodeSelectedToProcess(object sender, TreeViewEventArgs e)
        {
            // The tree node's Tag is taken as the folder path.
            ucLocalFolder.Get_LocalContents(Util.N2S(e.Node.Tag));
        }

        private void ucLocalFolder_NavigationRequestToParentFolder(object sender, SimpleTextEventArgs e)
        {
            // The trailing separator is trimmed because GetParent of "C:\Data\" gives "C:\Data"
            // itself; trimmed, it gives "C:\". When GetParent returns null, the view stays as it
            // is.
            DirectoryInfo _parent = Directory.GetParent(e.EventData.TrimEnd(Path.DirectorySeparatorChar));
            if (_parent != null)
                ucLocalFolder.Get_LocalContents(_parent.FullName);
        }
        #endregion

        #region Meta file
        /// <summary>
        /// Records every file and folder below the remote folder shown (leaving out the folders
        /// the user names) and saves it as the baseline meta file of a server files monitor.
        /// </summary>
        private void menuItem_GenerateMetaFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ftpClient == null)
                {
                    Util.ShowWarning("Please connect to the FTP server first.", "Generate meta file");
                    return;
                }

                // An empty answer leaves no folder out.
                Form_InputDialog _excludeForm = new Form_InputDialog("Folders to leave out of the meta file, separated by ';' (*name* leaves out every folder whose name contains it):", "");
                if (_excludeForm.ShowDialog() != DialogResult.OK)
                    return;

                // A second client in meta generator mode reads the whole tree, leaving the
                // explorer's listing state alone; it shares _connectionSettings, so its root is
                // the folder shown.
                FTPClientManager _metaGenerator = new FTPClientManager(_connectionSettings);
                _metaGenerator.MetaGeneratorMode = true;
                _metaGenerator.FSMonitoring_Base.ConnectionSettings = _connectionSettings;
                _metaGenerator.FSMonitoring_Base.RootFolder.URLText = _connectionSettings.RootURI.AbsoluteUri;
                // For example "tmp; *cache*;" gives "tmp" and "*cache*": the empty piece after the
                // last ';' is dropped and spaces are trimmed.
                foreach (string _folder in _excludeForm.txtInput.Text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    _metaGenerator.FSMonitoring_Base.Exclude_Folders.Add(_folder.Trim());
                _metaGenerator.FSMonitoring_Base.BaseLine_Created_On = DateTime.Now;
                // Its errors feed the same counters as the explorer's client, which the check
                // after the read relies on.
                _metaGenerator.ErrorOccurred += new EventHandler<ErrorEventArgs>(ftpClient_ErrorOccurred);

                ResetErrors();
                Status = "Reading " + _metaGenerator.FSMonitoring_Base.RootFolder.URLText + " ...";
                // Guid.Empty is passed because this list is used as returned, not through the
                // listing event that _listingRequestId guards.
                List<FTPFileSystem> _entries = _metaGenerator.GetSubDirectoriesAndFiles(Guid.Empty, _metaGenerator.MetaGeneratorMode, false);
                // No local folder is given; in meta generator mode the entries are recorded into
                // FSMonitoring_Base.
                _metaGenerator.DownloadDirectoriesAndFiles(_entries, "", false, _metaGenerator.MetaGeneratorMode);

                // A baseline with missing parts would raise false alerts, so it is not saved.
                if (_errorCount > 0)
                {
                    Status = "Meta file not generated: " + _lastError;
                    return;
                }

                // The saved message appears only when the save reports success.
                if (_metaGenerator.FSMonitoring_Base.SaveDataToLocalFile())
                    Status = "Meta file saved with " + _metaGenerator.FSMonitoring_Base.RootFolder.Files.Count.ToString() + " file(s).";
            }
            catch (Exception exc)
            {
                Util.ShowError(exc.Message);
            }
        }
        #endregion

        #region Scheduled download
        /// <summary>
        /// Sets up a scheduled download as the user chooses: connection, local folder, overwrite or
        /// not, and schedule.
        /// </summary>
        /// <returns>The new service, not yet added to any manager, or null when the user cancels.</returns>
        public CScheduledService ScheduleDownloadJob()
        {
            try
            {
                Form_FTPConnectionSettings _ftpForm = new Form_FTPConnectionSettings();
                // As in Connect, the dialog edits a copy, so cancelling leaves the explorer's
                // settings unchanged.
                _ftpForm.ConnectionSettings = _connectionSettings == null ? new FTPConnectionSettings() : _connectionSettings.GetCopy();
                if (_ftpForm.ShowDialog() != DialogResult.OK)
                    return null;

                string _localFolder;
                // The browser opens on the folder the local pane shows; cancelling returns null.
                if (Util.Show_BrowserDialog(ucLocalFolder.ParentFolderPath, out _localFolder, "Select the folder to download into...") != DialogResult.OK)
                    return null;

                // Answering No sets overwrite to false.
                bool _overwrite = MessageBox.Show("Overwrite files that already exist in " + _localFolder + "?", "FTP Download", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

                CSchedulerConfiguration _schedulerSettings = new CSchedulerConfiguration();
                // The form is given _schedulerSettings, the same object that is placed on the
                // service below.
                Form_SchedulerSettings _frmSchedule = new Form_SchedulerSettings(_schedulerSettings);
                if (_frmSchedule.ShowDialog() != DialogResult.OK)
                    return null;

                CJob_FTPDownload _job = new CJob_FTPDownload();
                // The job gets its own copy, so changing the KeepAlive flags does not touch the
                // dialog's settings.
                _job.ConnectionSettings = _ftpForm.ConnectionSettings.GetCopy();
                // The background job opens its own sessions; a kept-alive session of the explorer
                // could make the server refuse them.
                _job.ConnectionSettings.KeepAlive = false;
                _job.ConnectionSettings.KeepAliveIOOperations = false;
                _job.JobData_DownloadAtLocalFolderPath = _localFolder;
                _job.JobData_OverWriteExistingFiles_Download = _overwrite;

                CScheduledService _srv = new CScheduledService();
                _srv.ServiceDescription = "FTP Download: " + _job.ConnectionSettings.FTPServerPath;
                _srv.ServiceDescriptionShort = _job.ConnectionSettings.FTPServerPath;
                _srv.ServiceType = ScheduledServiceType.FTPDownload;
                _srv.SchedulerConfiguration = _schedulerSettings;
                // The service is built enabled; adding it to a manager is left to the caller.
                _srv.ServiceStatus = ScheduledServiceStatus.Enabled;
                _srv.Job = _job;
                return _srv;
            }
            catch (Exception exc)
            {
                Util.ShowError(exc.Message);
                return null;
            }
        }
        #endregion
    }
}
