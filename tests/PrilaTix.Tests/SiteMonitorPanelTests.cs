/*
 * Drives the real dashboard: App.Run starts the program without a site and hands the Site Monitor
 * to each test. The tests then act as a user would, through tile menus, forms and the job list.
 * Dialogs are answered through Ui.WithDialogs, in the order they appear, by small Action<Form>
 * builders such as Schedule, Input and Login. Run stops every tile's scheduler once the test body
 * ends, even after a failure, and Dispose deletes the temporary files and folders collected by
 * TempPath. The tests cover each monitor kind, the controls for the chosen job and for whole
 * monitors, export and import, and the tray balloons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PrilaTix.FTP;
using PrilaTix.UserControls;
using Xunit;

namespace PrilaTix.Tests
{
    /// <summary>
    /// The Site Monitor panel of the running program: monitors made with its tiles, run on their
    /// schedule, watched and controlled in the job list, exported and imported, and tray alerts.
    /// </summary>
    public class SiteMonitorPanelTests : IDisposable
    {
        /// <summary>
        /// Control names of the five tiles. Run stops each of them, and the pause-all and import
        /// tests check each one.
        /// </summary>
        static readonly string[] TileNames = { "Monitoring_HTTPLookup", "Monitoring_ServerFiles", "Monitoring_Ping", "Monitoring_ExternalProgramExecution", "Monitoring_FTPDownloads" };
        readonly List<string> _files = new List<string>();

        public void Dispose()
        {
            // Download targets are folders and are deleted with their contents, while every other
            // path is deleted as a file.
            foreach (string _file in _files)
            {
                if (Directory.Exists(_file)) Directory.Delete(_file, true);
                else File.Delete(_file);
            }
        }

        /// <summary>
        /// Only reserves and registers a unique path; it does not create the file or folder.
        /// </summary>
        string TempPath(string _suffix)
        {
            string _path = Path.Combine(Path.GetTempPath(), "g-panel-" + Guid.NewGuid().ToString("N") + _suffix);
            _files.Add(_path);
            return _path;
        }

        #region As a user
        /// <summary>
        /// Starts the program without a site (Cancel in the input dialog opens the Site Monitor),
        /// runs the test there, and stops the monitors as leaving the program would.
        /// </summary>
        static void Run(Action<Form_Dashboard> _test)
        {
            // Besides the test body, two answers are given in order: Cancel for the site input
            // dialog, and then OK for the dialog that follows it.
            App.Run(new string[0], _dashboard =>
            {
                try { _test(_dashboard); }
                finally
                {
                    // Every tile's scheduler is stopped even if the test threw, so no job keeps
                    // running while the program closes.
                    foreach (string _name in TileNames) Tile(_dashboard, _name).ScheduledServicesManager.StopServiceMonitoring();
                }
            }, _form => _form.CancelButton.PerformClick(), Ui.Answer(DialogResult.OK));
        }

        static UC_MonitoringJobSummary Tile(Form_Dashboard _dashboard, string _name)
        {
            return App.Get<UC_MonitoringJobSummary>(_dashboard, _name);
        }

        /// <summary>A menu item of any menu bar below the control.</summary>
        static ToolStripMenuItem Item(Control _parent, string _name)
        {
            // Searches every MenuStrip named "menuMain" below the control, however deep, and
            // returns the first match. First throws if no menu bar holds the item.
            return _parent.Controls.Find("menuMain", true).OfType<MenuStrip>().Select(m => Find(m.Items, _name)).First(i => i != null);
        }

        static ToolStripMenuItem Find(ToolStripItemCollection _items, string _name)
        {
            // Depth-first search through the drop-downs. It returns the first item with the name,
            // or null when no branch holds it.
            return _items.OfType<ToolStripMenuItem>().Select(i => i.Name == _name ? i : Find(i.DropDownItems, _name)).FirstOrDefault(i => i != null);
        }

        /// <summary>The tile's New, with its dialogs answered in turn.</summary>
        static void New(Form_Dashboard _dashboard, string _tile, params Action<Form>[] _dialogs)
        {
            Ui.WithDialogs(() => Item(Tile(_dashboard, _tile), "menuItemAddNew").PerformClick(), _dialogs);
        }

        /// <summary>
        /// Answers the schedule form: once, or every minute, from midnight today (so due at the
        /// scheduler's next tick).
        /// </summary>
        static Action<Form> Schedule(bool _repeating = false)
        {
            return _form =>
            {
                Ui.Find<RadioButton>(_form, _repeating ? "rdoMultipleExecutionPerDay" : "rdoOneTimeExecution").Checked = true;
                // The interval is set to 1 even for a one-time run; only the chosen radio button
                // decides which kind of schedule it is.
                Ui.Find<NumericUpDown>(_form, "nudRepeatJobIntervalInMinutes").Value = 1;
                Ui.Find<DateTimePicker>(_form, "dtpTimeToScheduleEvent").Value = DateTime.Today;
                Ui.Find<Button>(_form, "cmdOK").PerformClick();
            };
        }

        static Action<Form> Input(string _text)
        {
            return _form =>
            {
                // The dialog is accepted through its AcceptButton, as pressing Enter would do.
                Ui.Find<TextBox>(_form, "txtInput").Text = _text;
                _form.AcceptButton.PerformClick();
            };
        }

        /// <summary>Answers the FTP connection form; keeps the password it showed.</summary>
        static Action<Form> Login(LoopbackFtp _ftp, List<string> _shownPasswords = null)
        {
            return _form =>
            {
                // When passwords are collected, the password the form showed is recorded before
                // the known one is typed in, and the server path is left as the form filled it.
                // Otherwise the loopback server's root is entered as the path.
                if (_shownPasswords != null) _shownPasswords.Add(Ui.Find<TextBox>(_form, "txtPassword").Text);
                else Ui.Find<ComboBox>(_form, "cboServerPath").Text = _ftp.Url("/");
                Ui.Find<TextBox>(_form, "txtUserName").Text = LoopbackFtp.User;
                Ui.Find<TextBox>(_form, "txtPassword").Text = LoopbackFtp.Password;
                Ui.Find<Button>(_form, "cmdOK").PerformClick();
            };
        }

        static string Count(Form_Dashboard _dashboard, string _tile, string _box)
        {
            // Tile counts are compared as the text of their boxes, for example "1".
            return Ui.Find<TextBox>(Tile(_dashboard, _tile), _box).Text;
        }

        /// <summary>Chooses the job list row that starts with the text.</summary>
        static void Choose(Form_Dashboard _dashboard, string _row)
        {
            ComboBox _list = App.Get<ComboBox>(_dashboard, "cboJobList");
            // FindIndex gives -1 when no row matches, and a SelectedIndex of -1 leaves the job
            // list with no row chosen.
            _list.SelectedIndex = _list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(_row));
        }

        static string Log(Form_Dashboard _dashboard)
        {
            return App.Get<RichTextBox>(_dashboard, "txtExecutionLog").Text;
        }

        static string[] Row(ListViewItem _item)
        {
            return _item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>Whether the control lies wholly inside each of its parents, so it can be seen and clicked.</summary>
        static bool Inside(Control _control)
        {
            // Bounds are in the parent's client coordinates. A button at x = 380 with width 100,
            // in a parent whose client width is 420, ends at 480 and fails the check.
            for (; _control.Parent != null; _control = _control.Parent)
                if (!_control.Parent.ClientRectangle.Contains(_control.Bounds)) return false;
            return true;
        }

        static CScheduledService Service(Form_Dashboard _dashboard, string _tile)
        {
            // Single throws unless the tile holds exactly one service.
            return Tile(_dashboard, _tile).ScheduledServicesManager.ScheduledServices.Values.Single();
        }

        /// <summary>As if the repeating job's interval had passed since its last run.</summary>
        static void IntervalPassed(CScheduledService _srv)
        {
            // Moves the last run back one minute, so the next tick starts the repeating job again.
            _srv.LastExecutedAt = _srv.LastExecutedAt.AddMinutes(-1);
        }

        [DllImport("libX11")] static extern IntPtr XInternAtom(IntPtr _display, string _name, bool _onlyIfExists);
        [DllImport("libX11")] static extern int XChangeProperty(IntPtr _display, IntPtr _window, IntPtr _property, IntPtr _type, int _format, int _mode, IntPtr[] _data, int _count);
        [DllImport("libX11")] static extern int XFlush(IntPtr _display);

        /// <summary>
        /// Minimises the window as a window manager does (Xvfb runs none): marks it hidden in
        /// _NET_WM_STATE, which Mono reads as Minimized and answers with a Resize.
        /// </summary>
        static void Minimise(Form _form)
        {
            Assembly _winForms = typeof(Form).Assembly;
            IntPtr _display = (IntPtr)_winForms.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Type _hwnd = _winForms.GetType("System.Windows.Forms.Hwnd");
            object _window = _hwnd.GetMethod("ObjectFromHandle", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { _form.Handle });
            IntPtr _frame = (IntPtr)_hwnd.GetField("whole_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_window);
            // Replaces (mode 0) the frame window's _NET_WM_STATE with the single atom
            // _NET_WM_STATE_HIDDEN, in 32-bit format. XFlush then sends the request to the X
            // server straight away.
            XChangeProperty(_display, _frame, XInternAtom(_display, "_NET_WM_STATE", false), XInternAtom(_display, "ATOM", false), 32, 0, new[] { XInternAtom(_display, "_NET_WM_STATE_HIDDEN", false) }, 1);
            XFlush(_display);
            // Waits up to five seconds for Mono to report the new state.
            Ui.WaitFor(() => _form.WindowState == FormWindowState.Minimized, 5000);
        }

        /// <summary>
        /// A server files monitor as a user makes it: connect in the FTP Explorer, generate the meta
        /// file there, then the tile's New with the meta file, the password and a repeating
        /// schedule. Returns the meta file.
        /// </summary>
        string NewServerFilesMonitor(Form_Dashboard _dashboard, LoopbackFtp _ftp, List<string> _shownPasswords)
        {
            // Steps in order: connect in the explorer, generate the meta file there, then make the
            // monitor. The New call relies on the meta file already existing.
            UC_FTPExplorer _explorer = _dashboard.MonitoringDashboard.FTPExplorer;
            string _metaFile = TempPath(".xml");
            Ui.WithDialogs(() => Item(_explorer, "menuItem_Connect").PerformClick(), Login(_ftp));
            // The input dialog is answered with empty text, and the save dialog is given the
            // temporary meta file path.
            Ui.WithDialogs(() => Item(_explorer, "menuItem_GenerateMetaFile").PerformClick(), Input(""), Ui.FileName(_metaFile));
            New(_dashboard, "Monitoring_ServerFiles", _form =>
            {
                Ui.Find<TextBox>(_form, "txtMetaFilePath").Text = _metaFile;
                _form.AcceptButton.PerformClick();
            }, Login(_ftp, _shownPasswords), Schedule(true));
            return _metaFile;
        }

        /// <summary>
        /// A scheduled download into the FTP Explorer's local folder: connection, the folder
        /// offered, no overwrite, once.
        /// </summary>
        string NewDownload(Form_Dashboard _dashboard, LoopbackFtp _ftp)
        {
            string _local = TempPath("");
            Directory.CreateDirectory(_local);
            // Points the explorer's local folder at the new directory, which the download form
            // offers as its target.
            _dashboard.MonitoringDashboard.FTPExplorer.ucLocalFolder.Get_LocalContents(_local);
            New(_dashboard, "Monitoring_FTPDownloads", Login(_ftp),
                _form => _form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(),
                Ui.Answer(DialogResult.No), Schedule());
            return _local;
        }
        #endregion

        [Fact]
        public void NewWebpageMonitor_RunsOnSchedule_TileJobListLogAndAlertLogShowIt()
        {
            using (var http = new LoopbackHttp())
            {
                http.Add("/shop", "<html><body>Welcome to the shop</body></html>");
                // Records, for each page, whether the Continue button lay inside the settings form
                // when it was clicked.
                var reachable = new List<bool>();
                Run(dashboard =>
                {
                    foreach (string page in new[] { "/shop", "/gone" })
                        New(dashboard, "Monitoring_HTTPLookup", settings =>
                        {
                            Ui.Find<TextBox>(settings, "txtURL").Text = http.Url(page);
                            Ui.Find<TextBox>(settings, "txtSuccessCriteria_FilterResponseText").Text = "welcome";
                            var next = Ui.Find<UC_CommandButton>(settings, "cmdContinue");
                            reachable.Add(Inside(next));
                            // Ui.Click is used rather than PerformClick, so the button is clicked
                            // as a user would click it.
                            Ui.Click(next);
                        }, Schedule());

                    // The shop page completes and the missing page fails, which gives one
                    // completed run and one error on the tile.
                    Assert.True(Ui.WaitFor(() => Count(dashboard, "Monitoring_HTTPLookup", "txtJobCompleted") == "1" && Count(dashboard, "Monitoring_HTTPLookup", "txtErrors") == "1"));
                    Assert.Equal("2", Count(dashboard, "Monitoring_HTTPLookup", "txtTotalInstance"));
                    // Choosing a row in the job list shows that job's execution log.
                    Choose(dashboard, "Webpage Monitor: " + http.Url("/shop"));
                    Assert.Contains("Execution Result: Success", Log(dashboard));
                    Choose(dashboard, "Webpage Monitor: " + http.Url("/gone"));
                    Assert.Contains("Execution Result: Failed", Log(dashboard));
                    // The tab title carries the alert count.
                    Assert.Equal("Alert Log [1]", App.Get<TabPage>(dashboard, "tabPage_AlertLog").Text);
                    string[] alert = Row(App.Get<ListView>(dashboard, "AlertLogReport_ListView").Items.Cast<ListViewItem>().Single());
                    // After the first column, the alert row holds the category "Webpage
                    // Monitoring" and then the URL of the failing page.
                    Assert.Equal(new[] { "Webpage Monitoring", http.Url("/gone") }, alert.Skip(1).Take(2));
                    Assert.StartsWith("Web page request failed", alert[3]);
                });
                // The settings form's Continue is inside the form, where a user can press it.
                Assert.Equal(new[] { true, true }, reachable);
            }
        }

        [Fact]
        public void NewPingMonitor_PingsLoopbackOnSchedule()
        {
            Run(dashboard =>
            {
                New(dashboard, "Monitoring_Ping", Input("127.0.0.1"), Schedule());
                // Waits with Ui.WaitFor's default timeout until the first scheduled ping
                // completes.
                Assert.True(Ui.WaitFor(() => Count(dashboard, "Monitoring_Ping", "txtJobCompleted") == "1"));
                Choose(dashboard, "Ping: 127.0.0.1");
                Assert.Contains("Status: Success", Log(dashboard));
                Assert.Equal("0", Count(dashboard, "Monitoring_Ping", "txtErrors"));
            });
        }

        [Fact]
        public void NewCustomProgramMonitor_RunsTheScriptOnSchedule()
        {
            string script = TempPath(".sh");
            // The script only echoes a line that contains the success text.
            File.WriteAllText(script, "#!/bin/sh\necho 'backup all good'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            Run(dashboard =>
            {
                New(dashboard, "Monitoring_ExternalProgramExecution", form =>
                {
                    Ui.Find<TextBox>(form, "txtShellCommandOrProgramFilePath").Text = script;
                    Ui.Find<TextBox>(form, "txtSuccessCriteria_FilterResponseText").Text = "all good";
                    Ui.Find<Button>(form, "cmdContinue").PerformClick();
                }, Schedule());
                Assert.True(Ui.WaitFor(() => Count(dashboard, "Monitoring_ExternalProgramExecution", "txtJobCompleted") == "1"));
                // The job list names the job after its program path.
                Choose(dashboard, "Custom Program: " + script);
                Assert.Contains("backup all good", Log(dashboard));
            });
        }

        [Fact]
        public void NewServerFilesMonitor_AsksThePassword_ChangedFileRaisesAnAlert()
        {
            using (var ftp = new LoopbackFtp())
            {
                // Put is given the server path and contents, and returns the local file behind
                // "index.html", which the test later changes directly.
                string index = ftp.Put("index.html", "v1");
                ftp.Put("config.php", "conf");
                var shownPasswords = new List<string>();
                Run(dashboard =>
                {
                    string metaFile = NewServerFilesMonitor(dashboard, ftp, shownPasswords);
                    // The first run completes and sets the baseline against which later runs
                    // compare the files.
                    Assert.True(Ui.WaitFor(() => Count(dashboard, "Monitoring_ServerFiles", "txtJobCompleted") == "1"));

                    // Only index.html changes; config.php stays as it was.
                    File.AppendAllText(index, " changed");
                    IntervalPassed(Service(dashboard, "Monitoring_ServerFiles"));
                    // The next run, started by moving the last run back, finds the change and logs
                    // one error.
                    Assert.True(Ui.WaitFor(() => Count(dashboard, "Monitoring_ServerFiles", "txtErrors") == "1"));
                    Choose(dashboard, "Server Files Monitoring: " + metaFile);
                    string[] alert = Row(App.Get<ListView>(dashboard, "AlertLogReport_ListView").Items.Cast<ListViewItem>().Single());
                    // The full alert text in sub-item 5 names the changed file's URL and leaves
                    // out the unchanged file.
                    Assert.Contains("Changes identified in file attributes: " + ftp.Url("/index.html"), alert[5]);
                    Assert.DoesNotContain("config.php", alert[5]);
                });
                // The meta file keeps no password, so the connection form asks for it.
                Assert.Equal(new[] { "" }, shownPasswords);
            }
        }

        [Fact]
        public void NewScheduledDownload_BringsTheFiles()
        {
            using (var ftp = new LoopbackFtp())
            {
                ftp.Put("top.txt", "top");
                // The nested file checks that subfolders are downloaded too, keeping their
                // structure.
                ftp.Put("folder/inner.txt", "inner");
                Run(dashboard =>
                {
                    string local = NewDownload(dashboard, ftp);
                    Assert.True(Ui.WaitFor(() => Count(dashboard, "Monitoring_FTPDownloads", "txtJobCompleted") == "1"));
                    Assert.Equal("top", File.ReadAllText(Path.Combine(local, "top.txt")));
                    Assert.Equal("inner", File.ReadAllText(Path.Combine(local, "folder", "inner.txt")));
                });
            }
        }

        [Fact]
        public void ChosenJob_ShowsLogScheduleConfigAndAlerts_JobTileAndAllMonitorControlsAct_SummaryListsCategory()
        {
            const string badHost = "no-such-host.invalid";
            Run(dashboard =>
            {
                // Both pings repeat every minute, so the good host and the bad host each have one
                // run before the controls are tried.
                foreach (string host in new[] { "127.0.0.1", badHost })
                    New(dashboard, "Monitoring_Ping", Input(host), Schedule(true));
                Assert.True(Ui.WaitFor(() => Count(dashboard, "Monitoring_Ping", "txtJobCompleted") == "1" && Count(dashboard, "Monitoring_Ping", "txtErrors") == "1"));
                // The failing service is taken by its short description, which is the host name.
                CScheduledService bad = Tile(dashboard, "Monitoring_Ping").ScheduledServicesManager.ScheduledServices.Values.Single(s => s.ServiceDescriptionShort == badHost);
                var list = App.Get<ComboBox>(dashboard, "cboJobList");

                Choose(dashboard, "Ping: " + badHost);
                // The log starts with a line break and then a header that names the job.
                Assert.StartsWith(Environment.NewLine + "Execution log for : Ping: " + badHost, Log(dashboard));
                Assert.Contains("Execution Result: Failed", Log(dashboard));
                Assert.Equal("Alert Log [1]", App.Get<TabPage>(dashboard, "tabPage_AlertLog").Text);
                // The property grid shows the job's configuration object, and its HostOrIP
                // property is read through TypeDescriptor.
                object config = App.Get<UC_MonitoringJob_Configuration_Editor>(dashboard, "JobConfiguration_Editor").pgJobConfig.SelectedObject;
                Assert.Equal(badHost, TypeDescriptor.GetProperties(config)["HostOrIP"].GetValue(config));
                // The schedule is shown as chosen, and cannot be edited there.
                var schedule = App.Get<UC_SchedulerConfiguration>(dashboard, "JobConfiguration_SchedulerSettings");
                // The schedule control shows the service's own configuration object, not a copy.
                Assert.Same(bad.SchedulerConfiguration, schedule.SchedulerConfiguration);
                Assert.True(Ui.Find<RadioButton>(schedule, "rdoMultipleExecutionPerDay").Checked);
                Assert.Equal(DateTime.Today, Ui.Find<DateTimePicker>(schedule, "dtpTimeToScheduleEvent").Value);
                Assert.False(Ui.Find<Button>(schedule, "cmdOK").Enabled);

                // Pause toggles: the first click sets Paused, adds "(paused)" to the job list row
                // and turns the label into Resume. The second click reverses all three.
                var pause = App.Get<UC_CommandButton>(dashboard, "cmdPauseJob");
                Ui.Click(pause);
                Assert.Equal(ScheduledServiceStatus.Paused, bad.ServiceStatus);
                Assert.EndsWith("(paused)", list.Text);
                Assert.Equal("Resume", pause.LabelText);
                Ui.Click(pause);
                Assert.Equal(ScheduledServiceStatus.Enabled, bad.ServiceStatus);
                Assert.Equal("Pause", pause.LabelText);

                // After a Yes to the confirmation, the shown log and the job's own log are
                // emptied, while the alert list is kept.
                Ui.WithDialogs(() => Ui.Click(App.Get<UC_CommandButton>(dashboard, "cmdClearExecutionLog")), Ui.Answer(DialogResult.Yes));
                Assert.Equal("", Log(dashboard));
                Assert.Equal(0, bad.Job.ExecutionLog.Length);
                Assert.Single(bad.Job.ReportManager.ReportData_AlertLog.LineItems);

                // Terminating, after confirming, disables the service and marks its row
                // "(disabled)".
                Ui.WithDialogs(() => Ui.Click(App.Get<UC_CommandButton>(dashboard, "cmdTerminateJob")), Ui.Answer(DialogResult.Yes));
                Assert.Equal(ScheduledServiceStatus.Disabled, bad.ServiceStatus);
                Assert.EndsWith("(disabled)", list.Text);

                UC_MonitoringJobSummary ping = Tile(dashboard, "Monitoring_Ping");
                // Disabling the monitor, after confirming, pauses the tile's manager and shows its
                // disabled title colour. Starting it again asks nothing.
                Ui.WithDialogs(() => Item(ping, "menuItemDisableMonitor").PerformClick(), Ui.Answer(DialogResult.Yes));
                Assert.True(ping.ScheduledServicesManager.ServiceManagerJobPaused);
                Assert.Equal(ping.TitleColor_MonitorDisabled, ping.lblTitle.ForeColor);
                Item(ping, "menuItemStartMonitor").PerformClick();
                Assert.False(ping.ScheduledServicesManager.ServiceManagerJobPaused);

                ToolStripMenuItem disableAll = Item(dashboard.MonitoringDashboard, "menuItem_PauseOrResumeServices");
                // This item toggles between pausing and resuming all five tiles, and it is
                // confirmed each time.
                Ui.WithDialogs(() => disableAll.PerformClick(), Ui.Answer(DialogResult.Yes));
                Assert.All(TileNames, t => Assert.True(Tile(dashboard, t).ScheduledServicesManager.ServiceManagerJobPaused));
                Assert.True(disableAll.Checked);
                Ui.WithDialogs(() => disableAll.PerformClick(), Ui.Answer(DialogResult.Yes));
                Assert.All(TileNames, t => Assert.False(Tile(dashboard, t).ScheduledServicesManager.ServiceManagerJobPaused));

                var category = App.Get<ComboBox>(dashboard, "ExecutionSummary_cboMonitorCategory");
                category.SelectedIndex = category.FindStringExact("Ping Monitor");
                Ui.Click(App.Get<UC_CommandButton>(dashboard, "ExecutionSummary_cmdRefresh"));
                var rows = App.Get<ListView>(dashboard, "ExecutionSummary_lvwReport").Items.Cast<ListViewItem>().Select(i => Row(i).Take(5)).ToList();
                // The counts are still 1 for each host, because the interval has not passed again.
                // The bad host shows Disabled after it was terminated above.
                Assert.Equal(new[] { new[] { "127.0.0.1", "Enabled", "1", "1", "0" }, new[] { badHost, "Disabled", "1", "0", "1" } }, rows);
            });
        }

        [Fact]
        public void ExportThenImport_BringsBackTheMonitors_AskingThePasswordAgain_NonExportFileGivesTheError()
        {
            using (var ftp = new LoopbackFtp())
            {
                ftp.Put("index.html", "v1");
                string export = TempPath(".xml"), metaFile = null;
                var texts = new List<string>();
                var shownPasswords = new List<string>();
                Run(dashboard =>
                {
                    New(dashboard, "Monitoring_Ping", Input("127.0.0.1"), Schedule(true));
                    metaFile = NewServerFilesMonitor(dashboard, ftp, shownPasswords);
                    NewDownload(dashboard, ftp);
                    // The export message is answered with OK and its text is recorded, and the
                    // save dialog gets the export path.
                    Ui.WithDialogs(() => Item(dashboard.MonitoringDashboard, "menuItem_ExportCurrentConfiguration").PerformClick(),
                                   Ui.Answer(DialogResult.OK, texts), Ui.FileName(export));
                });
                // One message says that the FTP download job was left out of the export.
                Assert.Contains("FTP Download job(s) configuration would not be exported", texts.Single());

                texts.Clear();
                shownPasswords.Clear();
                // A second, fresh run of the program imports the file written by the first one.
                Run(dashboard =>
                {
                    ToolStripMenuItem import = Item(dashboard.MonitoringDashboard, "menuItem_ImportConfiguration");
                    // The import asks for the server files monitor's password through the
                    // connection form, and then shows its result message.
                    Ui.WithDialogs(() => import.PerformClick(), Ui.FileName(export), Login(ftp, shownPasswords), Ui.Answer(DialogResult.OK, texts));
                    // Ping and server files come back, while the download job, which was never
                    // exported, does not.
                    Assert.Equal(new[] { "1", "1", "0" }, new[] { "Monitoring_Ping", "Monitoring_ServerFiles", "Monitoring_FTPDownloads" }.Select(t => Count(dashboard, t, "txtTotalInstance")));
                    CScheduledService ping = Service(dashboard, "Monitoring_Ping");
                    Assert.Equal("Ping: 127.0.0.1", ping.ServiceDescription);
                    Assert.Equal(CSchedulerConfiguration.SchedulerFrequencyTypes.MultipleExecutionPerDay, ping.SchedulerConfiguration.SchedulerFrequencyType);
                    Assert.Equal(DateTime.Today, ping.SchedulerConfiguration.TimeToScheduleEvent);
                    var files = (CJob_ServerFiles_Monitoring)Service(dashboard, "Monitoring_ServerFiles").Job;
                    // The password typed into the import's connection form is the one the restored
                    // job uses.
                    Assert.Equal(LoopbackFtp.Password, files.MetaData.ConnectionSettings.Password);
                    Choose(dashboard, "Server Files Monitoring: " + metaFile);
                    Assert.Equal("Server Files Monitoring: " + metaFile, App.Get<ComboBox>(dashboard, "cboJobList").Text);

                    // A meta file is not an export. It gives an error message, and the existing
                    // ping monitor stays as it was.
                    Ui.WithDialogs(() => import.PerformClick(), Ui.FileName(metaFile), Ui.Answer(DialogResult.OK, texts));
                    Assert.Equal("1", Count(dashboard, "Monitoring_Ping", "txtTotalInstance"));
                });
                // The import's only connection form showed an empty password, because the export
                // did not keep it.
                Assert.Equal(new[] { "" }, shownPasswords);
                Assert.Equal("Monitors configuration loaded successfully.", texts[0]);
                Assert.Contains("MonitoringDashboard::Import_Job_Config_Data", texts[1]);
            }
        }

        [Fact]
        public void Import_KeepsTheWebpageWordScans_AndAFailedImportLeavesTheMonitorsRunning()
        {
            using (var http = new LoopbackHttp())
            {
                http.Add("/shop", "<html><body>Welcome to the shop</body></html>");
                string export = TempPath(".xml"), unknownJob = TempPath(".xml");
                var texts = new List<string>();
                Run(dashboard =>
                {
                    New(dashboard, "Monitoring_HTTPLookup", settings =>
                    {
                        Ui.Find<TextBox>(settings, "txtURL").Text = http.Url("/shop");
                        Ui.Find<CheckBox>(settings, "chkScanAbusingWords").Checked = true;
                        Ui.Find<CheckBox>(settings, "chkScanSpamWords").Checked = true;
                        Ui.Click(Ui.Find<UC_CommandButton>(settings, "cmdContinue"));
                    }, Schedule());
                    Ui.WithDialogs(() => Item(dashboard.MonitoringDashboard, "menuItem_ExportCurrentConfiguration").PerformClick(), Ui.FileName(export));
                    ToolStripMenuItem import = Item(dashboard.MonitoringDashboard, "menuItem_ImportConfiguration");

                    Ui.WithDialogs(() => import.PerformClick(), Ui.FileName(export), Ui.Answer(DialogResult.OK, texts));
                    // The service last in the tile's list is read as the one the import added.
                    var imported = ((CJob_HTMLLookup)Tile(dashboard, "Monitoring_HTTPLookup").ScheduledServicesManager.ScheduledServices.Values.Last().Job).HTMLLookup_Configuration;
                    Assert.Equal(http.Url("/shop"), imported.URL);
                    Assert.True(imported.FailureCriteria_ScanForAbusingWords);
                    Assert.True(imported.FailureCriteria_ScanForSpamWords);

                    // A saved monitor of a kind the program does not know.
                    File.WriteAllText(unknownJob, File.ReadAllText(export).Replace(">PrilaTix.CJob_HTMLLookup<", ">PrilaTix.CJob_Unknown<"));
                    Ui.WithDialogs(() => import.PerformClick(), Ui.FileName(unknownJob), Ui.Answer(DialogResult.OK, texts));
                    // After the failed import, no tile's manager is left paused.
                    Assert.All(TileNames, t => Assert.False(Tile(dashboard, t).ScheduledServicesManager.ServiceManagerJobPaused));
                });
                Assert.Equal("Monitors configuration loaded successfully.", texts[0]);
                Assert.Contains("MonitoringDashboard::Import_Job_Config_Data", texts[1]);
            }
        }

        [Fact]
        public void FailingMonitor_WhileInTheTray_ShowsABalloon_OnlyWithNotificationsEnabled()
        {
            const string badHost = "no-such-host.invalid";
            Run(dashboard =>
            {
                // The tray icon is a private field of the dashboard and is read by reflection.
                var tray = (NotifyIcon)typeof(Form_Dashboard).GetField("notifyIconMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dashboard);
                New(dashboard, "Monitoring_Ping", Input(badHost), Schedule(true));
                CScheduledService ping = Service(dashboard, "Monitoring_Ping");
                Assert.True(Ui.WaitFor(() => Count(dashboard, "Monitoring_Ping", "txtErrors") == "1"));
                // The window is shown: no balloon; one shown anyway hides the icon again once it closes.
                Assert.Equal("", tray.BalloonTipText);
                // A balloon shown while the window is visible makes the icon visible until the
                // balloon closes.
                dashboard.Display_SystemTrayNotification("Shown", "Title");
                Assert.True(tray.Visible);
                CloseBalloon();
                Assert.False(tray.Visible);
                // The text is cleared, so the check further down can see whether a new balloon was
                // shown.
                tray.BalloonTipText = "";

                var texts = new List<string>();
                // Minimising hides the window into the tray, and the message about it is answered
                // with OK and recorded.
                Ui.WithDialogs(() => Minimise(dashboard), Ui.Answer(DialogResult.OK, texts));
                Assert.Contains("minimized to System Tray", texts.Single());
                Assert.False(dashboard.Visible);
                IntervalPassed(ping);
                // The next failing run counts a second error, which is raised while the window is
                // hidden.
                Assert.True(Ui.WaitFor(() => Count(dashboard, "Monitoring_Ping", "txtErrors") == "2"));
                // Allows up to two seconds for the balloon to show after the error count changes.
                Assert.True(Ui.WaitFor(() => tray.BalloonTipText != "", 2000));
                Assert.Equal("Ping failed to " + badHost, tray.BalloonTipText);
                // The balloon window belongs to the UI thread: one made on the job's timer thread
                // leaves Mono's later network requests stalling.
                Assert.False(Balloon().InvokeRequired);
                // Once the balloon closes, the icon stays: it is the only way back to the hidden window.
                CloseBalloon();
                Assert.True(tray.Visible);

                tray.BalloonTipText = "";
                // Toggles the tray's notification option, which is expected to turn notifications
                // off, because the next failure must show no balloon.
                tray.ContextMenuStrip.Items["contextMenuItem_SystemTray_EnableNotifications"].PerformClick();
                IntervalPassed(ping);
                Assert.True(Ui.WaitFor(() => Count(dashboard, "Monitoring_Ping", "txtErrors") == "3"));
                // Gives a balloon half a second to appear before the check that none was shown.
                Ui.WaitFor(() => false, 500);
                Assert.Equal("", tray.BalloonTipText);
            });
        }

        static Form Balloon()
        {
            // Single throws unless exactly one balloon window is open.
            return Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "BalloonWindow");
        }

        /// <summary>Closes the tray balloon as its timeout does, raising BalloonTipClosed.</summary>
        static void CloseBalloon()
        {
            Form _balloon = Balloon();
            // DeclaredOnly picks the Close declared on the balloon window's own type, not the one
            // inherited from Form.
            _balloon.GetType().GetMethod("Close", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(_balloon, null);
        }
    }
}
