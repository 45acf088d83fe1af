/*
 * Tests the FTP Explorer control and the FTP jobs built on it against a local FTP server. xUnit
 * makes a new instance for each test, so each test gets its own server, local temp folder and
 * shown host form holding the explorer, all torn down in Dispose. The As a user helpers return
 * handlers that fill the connection, input, save and scheduling dialogs as Ui.WithDialogs meets
 * them. A test therefore reads as a sequence of menu clicks and answers. Monitoring and download
 * tests run jobs and wait on results queued from job events, while the Rules tests call listing
 * parsing and snapshot comparison directly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrilaTix.FTP;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// The FTP Explorer, meta files, the server files monitor and scheduled downloads, against a
    /// pyftpdlib server on 127.0.0.1.
    /// </summary>
    public class FtpTests : IDisposable
    {
        /// <summary>
        /// The fields are created anew for each test instance, so servers and folders are not
        /// shared between tests.
        /// </summary>
        readonly LoopbackFtp _ftp = new LoopbackFtp();
        readonly string _local = Path.Combine(Path.GetTempPath(), "ftplocal-" + Guid.NewGuid().ToString("N"));
        readonly Form _host = new Form { Width = 900, Height = 600 };
        readonly UC_FTPExplorer _explorer = new UC_FTPExplorer { Dock = DockStyle.Fill };

        public FtpTests()
        {
            // The folder must exist before the local pane is pointed at it.
            Directory.CreateDirectory(_local);
            _host.Controls.Add(_explorer);
            _host.Show();
            // The local pane's folder is where downloads land and where the scheduled download's
            // folder dialog opens.
            _explorer.ucLocalFolder.Get_LocalContents(_local);
        }

        public void Dispose()
        {
            // The form goes first, then the server; a folder that cannot be deleted is left behind
            // without failing the test.
            _host.Dispose();
            _ftp.Dispose();
            try { Directory.Delete(_local, true); } catch { }
        }

        #region As a user
        /// <summary>Answers Form_FTPConnectionSettings with this server's address and login.</summary>
        Action<Form> Login(string _path = "/", string _password = LoopbackFtp.Password)
        {
            // _path is appended to the server's base URL, e.g. "/" for the root; passing another
            // password tests a refused login.
            return _form =>
            {
                Ui.Find<ComboBox>(_form, "cboServerPath").Text = _ftp.Url(_path);
                Ui.Find<TextBox>(_form, "txtUserName").Text = LoopbackFtp.User;
                Ui.Find<TextBox>(_form, "txtPassword").Text = _password;
                Ui.Find<Button>(_form, "cmdOK").PerformClick();
            };
        }

        /// <summary>Types into Form_InputDialog and presses OK.</summary>
        static Action<Form> Input(string _text)
        {
            return _form =>
            {
                Ui.Find<TextBox>(_form, "txtInput").Text = _text;
                // Presses the dialog's AcceptButton, so the dialog must have one set.
                _form.AcceptButton.PerformClick();
            };
        }

        /// <summary>Enters a file name in Mono's save dialog and presses Save.</summary>
        static Action<Form> SaveAs(string _path)
        {
            return _form =>
            {
                // Mono's save dialog holds several combo boxes. The file name box is taken as the
                // first whose exact type is ComboBox with the editable DropDown style, which skips
                // derived combo classes.
                _form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = _path;
                _form.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
        }

        void Menu(string _item)
        {
            // Finds the item by name at any depth of menuMain. A missing name leaves FindItem
            // returning null, and the click then throws.
            FindItem(Ui.Find<MenuStrip>(_explorer, "menuMain").Items, _item).PerformClick();
        }

        static ToolStripItem FindItem(ToolStripItemCollection _items, string _name)
        {
            // Depth-first search in menu order: an item matching by name is returned as is,
            // otherwise its drop-down items are searched. Select is lazy, so the walk stops at the
            // first hit.
            return _items.Cast<ToolStripItem>().Select(i => i.Name == _name ? i : i is ToolStripMenuItem m ? FindItem(m.DropDownItems, _name) : null).FirstOrDefault(i => i != null);
        }

        ListView RemoteList { get { return Ui.Find<ListView>(_explorer, "lvwRemoteFiles"); } }

        /// <summary>
        /// Sorted so expectations do not depend on the order in which the server lists entries.
        /// </summary>
        string[] RemoteNames { get { return RemoteList.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n).ToArray(); } }

        void Select(params string[] _names)
        {
            // Every row is touched: listed names become selected and all others are deselected, so
            // earlier selections do not carry into a menu action.
            foreach (ListViewItem _item in RemoteList.Items)
                _item.Selected = _names.Contains(_item.Text);
        }

        void OpenRemote(string _name)
        {
            Select(_name);
            // OnDoubleClick is protected, so reflection raises the double-click that opens the
            // selected folder.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(RemoteList, new object[] { EventArgs.Empty });
        }

        /// <summary>FTP Explorer's scheduled download of the server into the local pane's folder, run once today, files kept.</summary>
        CScheduledService ScheduleDownload(string _server)
        {
            CScheduledService _service = null;
            // Handlers in the order the dialogs appear: server and login, the folder dialog, a
            // question answered No, and the scheduler form.
            Ui.WithDialogs(() => _service = _explorer.ScheduleDownloadJob(), _form =>
            {
                Ui.Find<ComboBox>(_form, "cboServerPath").Text = _server;
                Ui.Find<TextBox>(_form, "txtUserName").Text = LoopbackFtp.User;
                Ui.Find<TextBox>(_form, "txtPassword").Text = LoopbackFtp.Password;
                Ui.Find<Button>(_form, "cmdOK").PerformClick();
            },
            // The folder dialog opens on the local pane's folder.
            _form => _form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(),
            Ui.Answer(DialogResult.No),
            _form =>
            {
                Ui.Find<RadioButton>(_form, "rdoOneTimeExecution").Checked = true;
                Ui.Find<DateTimePicker>(_form, "dtpTimeToScheduleEvent").Value = DateTime.Today;
                Ui.Find<Button>(_form, "cmdOK").PerformClick();
            });
            // Callers either add the returned service to a manager or start its job themselves.
            return _service;
        }

        /// <summary>Options, Generate meta file, for the remote folder shown.</summary>
        string GenerateMetaFile(string _excludeFolders)
        {
            // Written into the local folder, so Dispose removes it with the rest.
            string _metaFile = Path.Combine(_local, "meta.xml");
            // The input dialog takes the folder names to exclude, then the save dialog takes the
            // path.
            Ui.WithDialogs(() => Menu("menuItem_GenerateMetaFile"), Input(_excludeFolders), SaveAs(_metaFile));
            return _metaFile;
        }
        #endregion

        [Fact]
        public void Explorer_ListsOpensFolderAndDownloads_WrongPasswordShowsRefusal()
        {
            // A root file, a name with a space and a nested folder exercise escaping and recursive
            // download.
            _ftp.Put("readme.txt", "hello");
            _ftp.Put("docs/a b.txt", "spaced");
            _ftp.Put("docs/deep/c.txt", "deep");

            Ui.WithDialogs(() => Menu("menuItem_Connect"), Login());
            Assert.Equal(new[] { "docs", "readme.txt" }, RemoteNames);

            // Selecting a folder together with a file downloads the folder recursively, down to
            // docs/deep/c.txt.
            Select("readme.txt", "docs");
            Menu("menuItem_Download");
            Assert.Equal("hello", File.ReadAllText(Path.Combine(_local, "readme.txt")));
            Assert.Equal("spaced", File.ReadAllText(Path.Combine(_local, "docs", "a b.txt")));
            Assert.Equal("deep", File.ReadAllText(Path.Combine(_local, "docs", "deep", "c.txt")));
            Assert.Equal("Download completed.", _explorer.Status);

            OpenRemote("docs");
            Assert.Equal(new[] { "a b.txt", "deep" }, RemoteNames);

            // Reconnecting with a wrong password leaves the server's 530 refusal in the status and
            // empties the remote list.
            Ui.WithDialogs(() => Menu("menuItem_Connect"), Login("/", "wrong"));
            Assert.Contains("530", _explorer.Status);
            Assert.Empty(RemoteNames);
        }

        [Fact]
        public void GenerateMetaFile_RecordsEveryFileButExcludedFolders_AndKeepsPassword()
        {
            // Put returns the file's path on the server's disk, which is used to read its real
            // write time.
            string _a = _ftp.Put("a.txt", "12345");
            _ftp.Put("sub dir/b.txt", "b");
            _ftp.Put("cache/c.txt", "c");
            Ui.WithDialogs(() => Menu("menuItem_Connect"), Login());

            // Excluding cache drops c.txt; sub dir stays, and its space is escaped as %20 in the
            // URL.
            string _metaFile = GenerateMetaFile("cache");

            CFSMonitoring_Base _meta = null;
            // A null return is success; _meta is filled through the ref parameter.
            Assert.Null(CFSMonitoring_Base.LoadDataFromMetaFile(_metaFile, ref _meta));
            Assert.Equal(new[] { _ftp.Url("/a.txt"), _ftp.Url("/sub%20dir/b.txt") }, _meta.RootFolder.Files.Select(f => f.URLText).OrderBy(u => u));
            FTPFileSystem _fileA = _meta.RootFolder.Files.First(f => f.Name == "a.txt");
            // "12345" is five bytes.
            Assert.Equal(5, _fileA.Size);
            Assert.Equal("-rw-r--r--", _fileA.Permissions);
            DateTime _written = File.GetLastWriteTimeUtc(_a);
            // The listing gives minutes only, so the expected time is the UTC write time cut to
            // the minute, e.g. 10:42:37 becomes 10:42:00.
            Assert.Equal(new DateTime(_written.Year, _written.Month, _written.Day, _written.Hour, _written.Minute, 0), _fileA.ModifiedTime);
            Assert.Equal(_ftp.Url("/"), _meta.RootFolder.URLText);
            // The baseline time must fall within five minutes of the run.
            Assert.True(_meta.BaseLine_Created_On > DateTime.Now.AddMinutes(-5));
            // The password appears nowhere in the file's text.
            Assert.DoesNotContain(LoopbackFtp.Password, File.ReadAllText(_metaFile));

            // The explorer's own login still works after the file was saved.
            OpenRemote("sub dir");
            Assert.Equal(new[] { "b.txt" }, RemoteNames);
        }

        [Fact]
        public void ServerFilesMonitor_CompletesWhenUnchanged_ReportsEachChange_SuppressFlagsDropTheirKinds()
        {
            // Each file holds its own name, so a.txt is 5 bytes.
            foreach (string _name in new[] { "a.txt", "b.txt", "c.txt", "d.txt" })
                _ftp.Put(_name, _name);
            Ui.WithDialogs(() => Menu("menuItem_Connect"), Login());
            string _metaFile = GenerateMetaFile("");

            var _manager = new CScheduledServicesManager();
            // One queue per suppress setting. Concurrent types are used because job events may
            // arrive off the test thread.
            var _results = new ConcurrentDictionary<bool, ConcurrentQueue<ActionResult>>();
            try
            {
                // Two jobs on the same meta file: one reports every kind of change, and the other
                // has missing-file and new-file notices suppressed.
                foreach (bool _suppress in new[] { false, true })
                {
                    // As the dashboard's Server Files tile does it.
                    var _settingsForm = new Form_MonitoringJob_ServerFiles_Settings();
                    // The settings dialog is shown modally and filled through its public fields
                    // before it is accepted.
                    Ui.WithDialogs(() => _settingsForm.ShowDialog(), _form =>
                    {
                        _settingsForm.txtMetaFilePath.Text = _metaFile;
                        _settingsForm.chkSupressNotificationOfMissingFiles.Checked = _suppress;
                        _settingsForm.chkSupressNotificationOfNewFiles.Checked = _suppress;
                        _form.AcceptButton.PerformClick();
                    });
                    Assert.Equal(DialogResult.OK, _settingsForm.DialogResult);
                    var _jobSettings = new CJob_ServerFiles_Monitoring_Settings
                    {
                        MetaFilePath = _settingsForm.txtMetaFilePath.Text,
                        SupressNotiifcationOfMissingFiles = _settingsForm.chkSupressNotificationOfMissingFiles.Checked,
                        SupressNotificationOfNewFiles = _settingsForm.chkSupressNotificationOfNewFiles.Checked
                    };
                    CFSMonitoring_Base _mData = null;
                    Assert.Null(CFSMonitoring_Base.LoadDataFromMetaFile(_jobSettings.MetaFilePath, ref _mData));

                    // The meta file holds no password, so the connection dialog opens on its
                    // server and user, and the password is typed again.
                    var _ftpForm = new Form_FTPConnectionSettings();
                    _ftpForm.ConnectionSettings = _mData.ConnectionSettings;
                    _ftpForm.ConnectionSettings.FTPServerPath = _mData.RootFolder.URLText;
                    Ui.WithDialogs(() => _ftpForm.ShowDialog(), _form =>
                    {
                        Assert.Equal(_ftp.Url("/"), Ui.Find<ComboBox>(_form, "cboServerPath").Text);
                        Assert.Equal(LoopbackFtp.User, Ui.Find<TextBox>(_form, "txtUserName").Text);
                        Ui.Find<TextBox>(_form, "txtPassword").Text = LoopbackFtp.Password;
                        Ui.Find<Button>(_form, "cmdOK").PerformClick();
                    });
                    _mData.ConnectionSettings = _ftpForm.ConnectionSettings;
                    _mData.ConnectionSettings.KeepAlive = false;
                    _mData.ConnectionSettings.KeepAliveIOOperations = false;

                    // Completion and error events both land in the job's queue, so the waits below
                    // also see a failing run.
                    var _job = new CJob_ServerFiles_Monitoring(_jobSettings) { MetaData = _mData };
                    var _queue = _results.GetOrAdd(_suppress, _ => new ConcurrentQueue<ActionResult>());
                    _job.JobCompleted += (s, e) => _queue.Enqueue(e);
                    _job.JobExecutionError += (s, e) => _queue.Enqueue(e);
                    // Runs many times a day from midnight, once a minute.
                    var _schedule = new CSchedulerConfiguration
                    {
                        SchedulerFrequencyType = CSchedulerConfiguration.SchedulerFrequencyTypes.MultipleExecutionPerDay,
                        TimeToScheduleEvent = DateTime.Today,
                        RepeatJobIntervalInMinutes = 1
                    };
                    Assert.True(_manager.Add(new CScheduledService
                    {
                        ServiceDescription = "Server Files Monitoring: " + _jobSettings.MetaFilePath,
                        ServiceType = ScheduledServiceType.ServerFiles_Monitoring,
                        SchedulerConfiguration = _schedule,
                        ServiceStatus = ScheduledServiceStatus.Enabled,
                        Job = _job
                    }, false));
                }

                // The first runs are against an unchanged server: both jobs must report success,
                // and any failure message shows the result data.
                Assert.True(Ui.WaitFor(() => _results.Values.All(q => q.Count > 0)));
                Assert.All(_results.Values, q => Assert.True(q.First().success, Util.N2S(q.First().resultData)));

                // Only the size of a.txt changes: its time is put back.
                string _a = Path.Combine(_ftp.Root, "a.txt");
                DateTime _aTime = File.GetLastWriteTimeUtc(_a);
                File.AppendAllText(_a, " changed");
                File.SetLastWriteTimeUtc(_a, _aTime);
                File.Delete(Path.Combine(_ftp.Root, "b.txt"));
                _ftp.Put("e.txt", "new");
                // The next run is due once the last one is an interval back.
                var _seen = _results.ToDictionary(r => r.Key, r => r.Value.Count);
                // Moving the last run back one minute matches RepeatJobIntervalInMinutes.
                foreach (CScheduledService _srv in _manager.ScheduledServices.Values)
                    _srv.LastExecutedAt = _srv.LastExecutedAt.AddMinutes(-1);
                // Waits until each queue holds a result beyond those counted before the change.
                Assert.True(Ui.WaitFor(() => _results.All(r => r.Value.Count > _seen[r.Key])));

                string _report = (string)_results[false].Last().resultData;
                Assert.False(_results[false].Last().success);
                // The size grows from 5 to 13 bytes ("a.txt" plus " changed"). Lines are sorted
                // ordinally, so the indented size line comes ahead of the lines starting with
                // capitals.
                Assert.Equal(new[] { "  (Size 5 >> 13)", "Changes identified in file attributes: " + _ftp.Url("/a.txt"),
                                     "File missing on server: " + _ftp.Url("/b.txt"), "New file on server: " + _ftp.Url("/e.txt") },
                             _report.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).OrderBy(l => l, StringComparer.Ordinal));
                // With suppression, the missing and new files are dropped, leaving the change line
                // and its size detail in report order, yet the run still fails.
                string _suppressed = (string)_results[true].Last().resultData;
                Assert.False(_results[true].Last().success);
                Assert.Equal(new[] { "Changes identified in file attributes: " + _ftp.Url("/a.txt"), "  (Size 5 >> 13)" },
                             _suppressed.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));

                // a.txt is put back: only the missing and the new file differ now.
                File.WriteAllText(_a, "a.txt");
                File.SetLastWriteTimeUtc(_a, _aTime);
                _seen = _results.ToDictionary(r => r.Key, r => r.Value.Count);
                foreach (CScheduledService _srv in _manager.ScheduledServices.Values)
                    _srv.LastExecutedAt = _srv.LastExecutedAt.AddMinutes(-1);
                Assert.True(Ui.WaitFor(() => _results.All(r => r.Value.Count > _seen[r.Key])));
                // The unsuppressed job still fails on b.txt missing and e.txt new, while the
                // suppressed job, which ignores those kinds, succeeds.
                Assert.False(_results[false].Last().success);
                Assert.True(_results[true].Last().success, Util.N2S(_results[true].Last().resultData));
            }
            finally
            {
                // Stopped in finally so scheduled runs do not outlive the test.
                _manager.StopServiceMonitoring();
            }
        }

        [Fact]
        public void ImportedServerFilesJob_AsksForPasswordAgain_MissingMetaFileIsReportedNotThrown()
        {
            _ftp.Put("a.txt", "a");
            Ui.WithDialogs(() => Menu("menuItem_Connect"), Login());
            string _metaFile = GenerateMetaFile("");
            CFSMonitoring_Base _mData = null;
            CFSMonitoring_Base.LoadDataFromMetaFile(_metaFile, ref _mData);
            // The password is set on the saved job's meta data before its JobData is taken.
            _mData.ConnectionSettings.Password = LoopbackFtp.Password;
            var _saved = new CJob_ServerFiles_Monitoring(new CJob_ServerFiles_Monitoring_Settings { MetaFilePath = _metaFile }) { MetaData = _mData };

            var _imported = new CJob_ServerFiles_Monitoring();
            // Copying JobData into a new job rebuilds its meta data, and the password does not
            // come across even though the saved job held it.
            _imported.JobData = _saved.JobData;
            // As the dashboard's import does it for a password that was not saved.
            Assert.Equal("?", _imported.MetaData.ConnectionSettings.Password);
            var _ftpForm = new Form_FTPConnectionSettings();
            _ftpForm.ConnectionSettings = _imported.MetaData.ConnectionSettings;
            _ftpForm.ConnectionSettings.FTPServerPath = _imported.MetaData.RootFolder.URLText;
            var _texts = new List<string>();
            Ui.WithDialogs(() => _ftpForm.ShowDialog(), _form =>
            {
                // The password box starts empty, not with the ? placeholder.
                Assert.Equal("", Ui.Find<TextBox>(_form, "txtPassword").Text);
                // OK is posted with BeginInvoke so this handler returns before the password
                // warning opens; the next handler then meets that warning.
                _form.BeginInvoke((Action)(() => Ui.Find<Button>(_form, "cmdOK").PerformClick()));
            }, _warning =>
            {
                Ui.Answer(DialogResult.OK, _texts)(_warning);
                // After the warning is answered, a password is typed and OK is pressed again on
                // the still-open connection form. This is also posted so the message box can close
                // first.
                _ftpForm.BeginInvoke((Action)(() =>
                {
                    Ui.Find<TextBox>(_ftpForm, "txtPassword").Text = "again";
                    Ui.Find<Button>(_ftpForm, "cmdOK").PerformClick();
                }));
            });
            Assert.Contains("password", _texts.Single());
            Assert.Equal("again", _ftpForm.ConnectionSettings.Password);
            // RootURI is derived from the server path set from the meta data.
            Assert.Equal(_ftp.Url("/"), _ftpForm.ConnectionSettings.RootURI.AbsoluteUri);

            _texts.Clear();
            File.Delete(_metaFile);
            // With the meta file gone, setting JobData shows a message instead of throwing, and
            // the OK answer collects that message.
            Ui.WithDialogs(() => new CJob_ServerFiles_Monitoring().JobData = _saved.JobData, Ui.Answer(DialogResult.OK, _texts));
            Assert.Contains("Failed to load meta file", _texts.Single());
        }

        [Fact]
        public void ScheduledDownload_BringsTheTreeAndReturnsToIdle_UnreachableServerFailsAndReturnsToIdle()
        {
            _ftp.Put("top.txt", "top");
            _ftp.Put("folder/inner.txt", "inner");
            var _manager = new CScheduledServicesManager();
            var _completions = new ConcurrentDictionary<string, Tuple<bool, JobStatus>>();
            try
            {
                // An FTP URL on a port with nothing listening, for the failing job.
                string _unreachable = "ftp://127.0.0.1:" + LoopbackHttp.FreePort() + "/";
                foreach (string _server in new[] { _ftp.Url("/"), _unreachable })
                {
                    CScheduledService _service = ScheduleDownload(_server);
                    Assert.Equal("FTP Download: " + _server, _service.ServiceDescription);
                    Assert.Equal(ScheduledServiceType.FTPDownload, _service.ServiceType);
                    // Records the outcome and the job's status as seen from its completion event.
                    _service.Job.JobCompleted += (s, e) => _completions[_server] = Tuple.Create(e.success, s.JobStatus);
                    Assert.True(_manager.Add(_service, false));
                }

                // The wait ends when both one-time jobs have completed.
                Assert.True(Ui.WaitFor(() => _completions.Count == 2));
                Assert.Equal("top", File.ReadAllText(Path.Combine(_local, "top.txt")));
                Assert.Equal("inner", File.ReadAllText(Path.Combine(_local, "folder", "inner.txt")));
                // Success and failure both leave the job Idle.
                Assert.Equal(Tuple.Create(true, JobStatus.Idle), _completions[_ftp.Url("/")]);
                Assert.Equal(Tuple.Create(false, JobStatus.Idle), _completions[_unreachable]);
            }
            finally
            {
                _manager.StopServiceMonitoring();
            }
        }

        [Fact]
        public void DownloadJob_OnItsOwnRepeatingTimer_SucceedsAgainAfterAFailedRun()
        {
            _ftp.Put("top.txt", "top");
            // The job comes from the same dialogs but is not added to a manager.
            CJob_FTPDownload _job = (CJob_FTPDownload)ScheduleDownload(_ftp.Url("/")).Job;
            var _runs = new ConcurrentQueue<bool>();
            _job.JobCompleted += (s, e) => _runs.Enqueue(e.success);
            // The local folder is gone for the first run.
            Directory.Delete(_local, true);
            try
            {
                ((IJobImplementer)_job).StartJob(1);
                Assert.True(Ui.WaitFor(() => _runs.Count > 0));
                Assert.False(_runs.First());
                // Recreating the folder lets a later run of the same job succeed.
                Directory.CreateDirectory(_local);
                Assert.True(Ui.WaitFor(() => _runs.Contains(true)));
                Assert.Equal("top", File.ReadAllText(Path.Combine(_local, "top.txt")));
            }
            finally
            {
                // Stopped in finally so the job does not keep running after the test.
                _job.StopJob();
            }
        }

        [Fact]
        public void SavedServers_NoneStoredFindsNothing_ConnectedServerIsFound()
        {
            // The user's stored server list is kept, then restored and saved, so the test leaves
            // the settings as it found them.
            var _stored = PrilaTix.Properties.Settings.Default.FTPServers;
            try
            {
                // With no stored list, the lookup finds nothing rather than failing.
                PrilaTix.Properties.Settings.Default.FTPServers = null;
                Assert.False(AppSettings.Contains(AppSettings.SettingType.FTPServers, _ftp.Url("/"), false));
                Ui.WithDialogs(() => Menu("menuItem_Connect"), Login());
                // A successful connect adds the server to the stored list.
                Assert.True(AppSettings.Contains(AppSettings.SettingType.FTPServers, _ftp.Url("/"), false));
            }
            finally
            {
                PrilaTix.Properties.Settings.Default.FTPServers = _stored;
                AppSettings.Save();
            }
        }

        #region Rules
        [Theory]
        [InlineData("-rw-r--r--   1 root     root         5000 Mar  3  2020 my file.txt", FTPDirectoryListingStyle.UNIX, "my file.txt", FTPContentType.file, 5000, "2020-03-03 00:00", "ftp://h/d/my%20file.txt")]
        [InlineData("drwxr-xr-x   2 owner    group        4096 Dec 13  2019 sub dir", FTPDirectoryListingStyle.UNIX, "sub dir", FTPContentType.directory, 4096, "2019-12-13 00:00", "ftp://h/d/sub%20dir/")]
        [InlineData("lrwxrwxrwx   1 root     root           10 Jan  5  2021 link.txt -> a file.txt", FTPDirectoryListingStyle.UNIX, "link.txt", FTPContentType.link, 10, "2021-01-05 00:00", "ftp://h/d/link.txt")]
        [InlineData("prw-r--r--   1 root     root            0 Jan  5  2021 fifo", FTPDirectoryListingStyle.UNIX, "fifo", FTPContentType.named_pipe, 0, "2021-01-05 00:00", "ftp://h/d/fifo")]
        [InlineData("12-13-20  11:04PM       <DIR>          my folder", FTPDirectoryListingStyle.IIS, "my folder", FTPContentType.directory, 0, "2020-12-13 23:04", "ftp://h/d/my%20folder/")]
        [InlineData("01-02-2021  09:15AM                 1234 a b.txt", FTPDirectoryListingStyle.IIS, "a b.txt", FTPContentType.file, 1234, "2021-01-02 09:15", "ftp://h/d/a%20b.txt")]
        public void ListingLine_IsParsed(string line, FTPDirectoryListingStyle style, string name, FTPContentType type, int size, string modified, string url)
        {
            FTPFileSystem _entry = FTPFileSystem.Parse(line, new Uri("ftp://h/d"));
            Assert.Equal(style, _entry.DirectoryListingStyle);
            Assert.Equal(name, _entry.Name);
            Assert.Equal(type, _entry.ContentType);
            Assert.Equal(type == FTPContentType.directory, _entry.IsDirectory);
            Assert.Equal(size, _entry.Size);
            Assert.Equal(modified, _entry.ModifiedTime.ToString("yyyy-MM-dd HH:mm"));
            Assert.Equal(url, _entry.URLText);
        }

        [Theory]
        [InlineData("total 12")]
        [InlineData("drwxr-xr-x   2 root     root         4096 Dec 13  2019 ..")]
        public void ListingLine_WithoutEntry_GivesNull(string line)
        {
            // Parse gives null for the total line and for the parent-folder entry, so neither
            // becomes a listed item.
            Assert.Null(FTPFileSystem.Parse(line, new Uri("ftp://h/")));
        }

        [Fact]
        public void ListingLine_WithTimeInsteadOfYear_TakesTheYearThatIsNotInTheFuture()
        {
            // A time instead of a year means a day within the last twelve months. A day a month
            // back keeps the current year, while a day a month ahead belongs to the previous year.
            // Taking the year from the shifted dates keeps this right across the turn of the year.
            DateTime _past = DateTime.Now.AddMonths(-1), _ahead = DateTime.Now.AddMonths(1);
            foreach (var _case in new[] { new { Day = _past, Year = _past.Year }, new { Day = _ahead, Year = _ahead.AddYears(-1).Year } })
            {
                // Invariant culture writes the English month abbreviation that the listing format
                // uses.
                string _line = "-rw-r--r--   1 root root 1 " + _case.Day.ToString("MMM d", System.Globalization.CultureInfo.InvariantCulture) + " 10:30 f";
                Assert.Equal(new DateTime(_case.Year, _case.Day.Month, _case.Day.Day, 10, 30, 0), FTPFileSystem.Parse(_line, new Uri("ftp://h/")).ModifiedTime);
            }
        }

        /// <summary>Files as "name size permissions day;..." under ftp://h/.</summary>
        static CFSMonitoring_Base Snapshot(string _files)
        {
            var _snapshot = new CFSMonitoring_Base();
            foreach (string[] _f in _files.Split(';').Select(f => f.Split(' ')))
                _snapshot.RootFolder.Files.Add(new FTPFileSystem { URLText = "ftp://h/" + _f[0], Name = _f[0], Size = int.Parse(_f[1]), Permissions = _f[2], ModifiedTime = new DateTime(2020, 1, int.Parse(_f[3])) });
            return _snapshot;
        }

        /// <summary>
        /// Cases cover identical files and a name differing only in case, which is not a mismatch.
        /// They also cover size, date and permissions, a file missing from the latest snapshot, a
        /// new one, and a duplicate baseline entry that is still reported once.
        /// </summary>
        [Theory]
        [InlineData("a.txt 5 rw 1", "a.txt 5 rw 1", "")]
        [InlineData("a.txt 5 rw 1", "A.TXT 5 rw 1", "")]
        [InlineData("a.txt 5 rw 1", "a.txt 6 rw 1", "a.txt:size")]
        [InlineData("a.txt 5 rw 1", "a.txt 5 rw 2", "a.txt:date")]
        [InlineData("a.txt 5 rw 1", "a.txt 5 r- 1", "a.txt:permissions")]
        [InlineData("a.txt 5 rw 1;b.txt 1 rw 1", "a.txt 5 rw 1", "b.txt:missing")]
        [InlineData("a.txt 5 rw 1", "a.txt 5 rw 1;c.txt 1 rw 1", "c.txt:new")]
        [InlineData("a.txt 5 rw 1;a.txt 7 rw 1", "a.txt 6 rw 1", "a.txt:size")]
        public void Compare_ReportsEachMismatchOnce(string baseline, string latest, string expected)
        {
            Dictionary<string, CFSMonitoring_Base.FileMismatch_Details> _mismatches;
            // A null return is success, and the mismatches come out keyed by file URL.
            Assert.Null(Snapshot(baseline).Compare(Snapshot(latest), out _mismatches));
            // Each mismatch becomes name:kinds; missing needs the baseline file set, and new needs
            // the latest one set.
            var _found = _mismatches.Select(m => m.Key.Substring("ftp://h/".Length) + ":" + string.Join(",",
                new[] { m.Value.FileAttributesMismatch_Size ? "size" : null, m.Value.FileAttributesMismatch_Date ? "date" : null,
                        m.Value.FileAttributesMismatch_Permissions ? "permissions" : null,
                        m.Value.FileNotFoundIn_NewSnapshot && m.Value.baseFile != null ? "missing" : null,
                        m.Value.FileNotFoundIn_Base && m.Value.newFile != null ? "new" : null }.Where(x => x != null)));
            // Every case expects at most one entry, so dictionary order cannot affect the result.
            Assert.Equal(expected, string.Join(";", _found));
        }
        #endregion
    }
}
