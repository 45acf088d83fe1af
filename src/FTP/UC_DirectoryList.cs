/*
 * Shows a folder's subfolders in a tree and, optionally, its files in a details list below it, and
 * passes user actions on them to the host as events. Get_LocalContents reads a local directory,
 * fills both views and stores ParentFolderPath. Later, the open, rename and delete handlers join
 * that path with a list item's displayed name to find the file. The tree handlers do not navigate
 * themselves: Enter or double-click raises NodeSelectedToProcess and Backspace raises
 * NavigationRequestToParentFolder, so the host decides what to load next. Most failures are caught
 * and kept in LastError; some are also shown in message boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace PrilaTix.FTP
{
    public partial class UC_DirectoryList : UserControl
    {
        /// <summary>
        /// Holds the exception from the most recent failing operation. Each public operation resets
        /// it to null at its start, so read it right after the call whose outcome you need.
        /// </summary>
        public System.Exception LastError = null;

        /// <summary>
        /// The folder whose contents are shown now. It is the base path for every file action on
        /// the list view, and those actions return without doing anything while it is empty.
        /// </summary>
        public string ParentFolderPath = "";

        public event EventHandler<TreeViewEventArgs> NodeSelectionChange;
        public event EventHandler<NodeLabelEditEventArgs> LabelEdit;
        public event EventHandler RefreshComplete;
        public event EventHandler<TreeViewEventArgs> NodeSelectedToProcess;
        public event EventHandler<SimpleTextEventArgs> NavigationRequestToParentFolder;

        /// <summary>
        /// Index into imageList; the designer gives position 5 the key "ListFolder.png". It is used
        /// for every folder node added here.
        /// </summary>
        const int ImageIndex_FolderDefault = 5;

        private bool _hideSystemFiles = true;

        public UC_DirectoryList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter only replaces the field. The control that InitializeComponent placed in
        /// splitContainer stays in the layout and keeps its event handlers.
        /// </summary>
        public System.Windows.Forms.TreeView Tree
        {
            get { return this.dirTree; }
            set { this.dirTree = value; }
        }

        public System.Windows.Forms.ListView FilesListView
        {
            get { return this.fileListView; }
            set { this.fileListView = value; }
        }

        public System.Windows.Forms.TreeNode SelectedNode
        {
            get { return this.Tree.SelectedNode; }
        }

        /// <summary>
        /// Mirrors the selected tree node's label: reads give "" when nothing is selected, and
        /// writes are dropped in that case.
        /// </summary>
        public override string Text
        {
            get
            {
                if (Tree.Nodes.Count > 0 && Tree.SelectedNode != null)
                {
                    return Tree.SelectedNode.Text;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (Tree.Nodes.Count > 0 && Tree.SelectedNode != null)
                {
                    Tree.SelectedNode.Text = Util.N2S(value);
                }
            }
        }


        /// <summary>
        /// Each On... method raises its event only when it has subscribers, so raising with no
        /// listeners is a no-op.
        /// </summary>
        protected virtual void OnNavigationRequestToParentFolder(object sender, SimpleTextEventArgs e) { if (NavigationRequestToParentFolder != null) NavigationRequestToParentFolder(sender, e); }

        protected virtual void OnNodeSelectedToProcess(object sender, System.Windows.Forms.TreeViewEventArgs e) { if (NodeSelectedToProcess != null) NodeSelectedToProcess(sender, e); }

        protected virtual void OnRefreshComplete(object sender, EventArgs e)
        {
            if (RefreshComplete != null) RefreshComplete(sender, e);
        }

        private void dirTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.OnNodeSelectionChange(sender, e);
        }


        protected virtual void OnNodeSelectionChange(object sender, TreeViewEventArgs e)
        {
            if (NodeSelectionChange != null) NodeSelectionChange(sender, e);
        }


        protected virtual void OnLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (LabelEdit != null) LabelEdit(sender, e);
        }

        private void dirTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            OnLabelEdit(sender, e);
        }

        /// <summary>
        /// True while the lower split panel is expanded. Get_LocalContents reads this to decide
        /// whether to list files at all.
        /// </summary>
        public bool ShowFileListView
        {
            get { return !this.splitContainer.Panel2Collapsed; }
            set 
            {
                this.splitContainer.Panel2Collapsed = !value;
            }
        }

        /// <summary>
        /// The same flag decides two things in Get_LocalContents: whether system and hidden files
        /// are skipped, and whether the Attributes column is shown.
        /// </summary>
        public bool HideSystemFiles
        {
            get { return this._hideSystemFiles; }
            set { this._hideSystemFiles = value; }
        }



        /// <summary>
        /// Replaces every root node with one node per dictionary entry. The key becomes the node's
        /// Name and Tag, and the entry's Name becomes its label. It also empties the file list and
        /// raises RefreshComplete. It returns false and sets LastError on failure, for example when
        /// an entry's value is null.
        /// </summary>
        private bool Refresh_Root(Dictionary<string, IDirectory> _directoryList, string _parentFolderPath = "")
        {
            LastError = null;
            try
            {
                ParentFolderPath = _parentFolderPath;
                this.dirTree.BeginUpdate();
                this.dirTree.Nodes.Clear();

                fileListView.Items.Clear();
                fileListView.Columns.Clear();
                fileListView.View = View.LargeIcon;

                IDirectory directory = null;
                foreach (string key in _directoryList.Keys)
                {
                    // The key comes from the same dictionary, so this lookup always finds its
                    // value.
                    _directoryList.TryGetValue(key, out directory);
                    dirTree.Nodes.Add(key, directory.Name, UC_DirectoryList.ImageIndex_FolderDefault).Tag = key;
                }

                OnRefreshComplete(this, new EventArgs());
                return true;
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
                LastError = ex;
                return false;
            }
            finally
            {
                // Runs on success and failure alike, so the tree never stays with its painting
                // suspended.
                this.dirTree.EndUpdate();
            }
        }

        /// <summary>
        /// Like Refresh_Root but replaces only _parentNode's children and, when _expandNode is
        /// true, expands it and scrolls it into view. It does not raise RefreshComplete.
        /// </summary>
        private bool Refresh_Children(Dictionary<string, IDirectory> _directoryList, TreeNode _parentNode, bool _expandNode = true, string _parentFolderPath = "")
        {
            LastError = null;
            try
            {
                ParentFolderPath = _parentFolderPath;
                fileListView.Items.Clear();
                fileListView.Columns.Clear();
                fileListView.View = View.LargeIcon;

                this.dirTree.BeginUpdate();
                _parentNode.Nodes.Clear();

                IDirectory directory = null;
                foreach (string key in _directoryList.Keys)
                {
                    _directoryList.TryGetValue(key, out directory);
                    _parentNode.Nodes.Add(key, directory.Name, UC_DirectoryList.ImageIndex_FolderDefault).Tag = key;
                }
                if (_expandNode)
                {
                    _parentNode.Expand();
                    _parentNode.EnsureVisible();
                }

                return true;
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
                LastError = ex;
                return false;
            }
            finally
            {
                this.dirTree.EndUpdate();
            }
        }


        /// <summary>
        /// Lists _localFilePath into both views and returns true, or returns false after showing a
        /// warning when the folder itself cannot be read. Failures on single files are caught
        /// inside the loop, so LastError can be non-null even when the result is true.
        /// </summary>
        public bool Get_LocalContents(string _localFilePath)
        {
            LastError = null;
            string[] paths;
            try
            {
                // Read before anything is cleared or ParentFolderPath changes, so a bad path
                // leaves the old view in place apart from the finally block.
                paths = Directory.GetDirectories(_localFilePath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                ParentFolderPath = _localFilePath;

                dirTree.BeginUpdate();
                dirTree.Nodes.Clear();

                fileListView.BeginUpdate();
                fileListView.Items.Clear();
                fileListView.Columns.Clear();

                foreach (string folder in paths)
                {
                    // The node's label and Tag are both the full path returned by GetDirectories,
                    // not just the folder name.
                    TreeNode folderNode = dirTree.Nodes.Add(folder);
                    folderNode.ImageIndex = UC_DirectoryList.ImageIndex_FolderDefault;
                    folderNode.Tag = folder;
                }

                // With the file panel collapsed, the list stays empty and without columns, and no
                // node is preselected.
                if (!ShowFileListView)
                {
                    OnRefreshComplete(this, new EventArgs());
                    return true;
                }

                fileListView.View = View.Details;
                fileListView.Columns.Add("Name", 200, HorizontalAlignment.Left);
                fileListView.Columns.Add("Size", 80, HorizontalAlignment.Right);
                fileListView.Columns.Add("Date Modified", 100, HorizontalAlignment.Right);
                // The Attributes column and its sub-item further down use the same condition, so
                // the column count always matches each row's sub-items.
                if (!_hideSystemFiles)
                {
                    fileListView.Columns.Add("Attributes", 100, HorizontalAlignment.Left);
                }

                paths = Directory.GetFiles(_localFilePath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                foreach (string file in paths)
                {
                    try
                    {
                        FileInfo fileInfo = new FileInfo(file);
                        if (HideSystemFiles)
                        {
                            // Works on the enum's text form, so a file is skipped if any of its
                            // flags is System or Hidden, for example "Hidden, Archive".
                            if (fileInfo.Attributes.ToString().ToLowerInvariant().Contains("system") || fileInfo.Attributes.ToString().ToLowerInvariant().Contains("hidden"))
                                continue;
                        }

                        ListViewItem item = new ListViewItem(fileInfo.Name);
                        item.Tag = fileInfo.FullName;

                        // Integer division truncates: 1,572,864 bytes shows as "1 MB", 2,047 bytes
                        // as "1 KB" and 1,023 bytes as "1023 bytes".
                        if (fileInfo.Length >= (1024 * 1024))
                        {
                            item.SubItems.Add((fileInfo.Length / (1024 * 1024)).ToString() + " MB");
                        }
                        else if (fileInfo.Length >= 1024)
                        {
                            item.SubItems.Add((fileInfo.Length / 1024).ToString() + " KB");
                        }
                        else
                        {
                            item.SubItems.Add((fileInfo.Length).ToString() + " bytes");
                        }
                        // Day-month-year with no zero padding, built from the local last-write
                        // time.
                        item.SubItems.Add(fileInfo.LastWriteTime.Day.ToString() + "-" + fileInfo.LastWriteTime.Month.ToString() + "-" + fileInfo.LastWriteTime.Year.ToString());
                        if (!_hideSystemFiles)
                        {
                            item.SubItems.Add(fileInfo.Attributes.ToString());
                        }
                        fileListView.Items.Add(item);
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be read is left out and the rest are still listed.
                        Util.Assert(ex);
                        LastError = ex;
                        continue;
                    }
                }


                // Selecting the first node raises AfterSelect, and through it NodeSelectionChange,
                // before RefreshComplete.
                if (dirTree.Nodes.Count > 0)
                {
                    dirTree.SelectedNode = dirTree.Nodes[0];
                }

                OnRefreshComplete(this, new EventArgs());

                return true;
            }
            catch (Exception ex)
            {
                Util.ShowWarning(ex.Message, "Error...");
                LastError = ex;
                return false;
            }
            finally
            {
                dirTree.EndUpdate();
                // Gives keyboard focus back to the tree, so Enter and Backspace work at once after
                // a refresh.
                dirTree.Focus();

                fileListView.EndUpdate();
            }
        }

        private void dirTree_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter hands the selected node to the host rather than opening it here.
            if (e.KeyChar == '\r') //ENTER
            {
                SendMessage_NodeSelectedToProcess(TreeViewAction.ByKeyboard);
                return;
            }

            // Keys.Back converts to the backspace character. Unlike the list view handler, this
            // raises the event even when ParentFolderPath is empty.
            if (e.KeyChar == Convert.ToChar(Keys.Back)) 
            {
                OnNavigationRequestToParentFolder(this, new SimpleTextEventArgs(Util.N2S(ParentFolderPath)));
                return;
            }
        }

        /// <summary>
        /// Raises NodeSelectedToProcess for the current selection, tagged with how it was
        /// triggered. Nothing is raised when no node is selected. Exceptions from handlers are
        /// caught into LastError.
        /// </summary>
        private void SendMessage_NodeSelectedToProcess(TreeViewAction _modeOfAction)
        {
            try
            {
                LastError = null;
                TreeNode selectedNode = this.dirTree.SelectedNode;
                if (selectedNode != null)
                {
                    OnNodeSelectedToProcess(this, new TreeViewEventArgs(selectedNode, _modeOfAction));
                }
            }
            catch (Exception ex)
            {
                LastError = ex;
                Util.Assert(ex);
            }
        }

        private void dirTree_DoubleClick(object sender, EventArgs e)
        {
            SendMessage_NodeSelectedToProcess(TreeViewAction.ByMouse);
        }

        private void fileListView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(Keys.Back))//BACK
                {

                    // At an empty path there is no folder to go up from, so Backspace does
                    // nothing.
                    if (!string.IsNullOrEmpty(ParentFolderPath))
                    {
                        OnNavigationRequestToParentFolder(this, new SimpleTextEventArgs(Util.N2S(ParentFolderPath)));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        private void fileListView_DoubleClick(object sender, EventArgs e)
        {
            OpenSelectedFileWithDefaultOSProgram();
        }

        /// <summary>
        /// Builds the path from ParentFolderPath and the item's displayed Text, not its Tag. A
        /// separator is added only when needed: "C:\Data" gives "C:\Data\a.txt", while "C:\" gives
        /// "C:\a.txt". Launch errors come back as a returned exception and are shown in a message
        /// box.
        /// </summary>
        public void OpenSelectedFileWithDefaultOSProgram()
        {
            try
            {
                if(fileListView.SelectedItems.Count<1) return;

                string filePath = Util.N2S(ParentFolderPath);
                if (filePath.Length == 0) return;
                if (filePath.EndsWith("\\"))
                {
                    filePath += fileListView.SelectedItems[0].Text;
                }
                else
                {
                    filePath += "\\" + fileListView.SelectedItems[0].Text;
                }

                Exception launchError = Util.Launch_LocalFile_WithDefaultProgram(filePath);
                if (launchError != null)
                {
                    MessageBox.Show(launchError.Message, "Error...");
                }
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        private void fileListView_KeyUp(object sender, KeyEventArgs e)
        {
            // Both keys act only on a selected file. Only the first selected item is used even
            // when several are selected.
            if (fileListView.SelectedItems == null || fileListView.SelectedItems.Count < 1) return;

            if (e.KeyCode == Keys.F2)//rename
            {
                // Starts in-place editing; fileListView_AfterLabelEdit completes the rename on
                // disk.
                fileListView.SelectedItems[0].BeginEdit();
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedFile_OnDeleteKeyPress();
                return;
            }
        }

        private void fileListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            RenameSelectedFile_OnLabelEdit(e);
        }

        /// <summary>
        /// Moves the file on disk to the edited name and stores the new full path in the item's
        /// Tag. A null Label means the edit produced no new text, so nothing is moved.
        /// </summary>
        public void RenameSelectedFile_OnLabelEdit(LabelEditEventArgs e)//call this
        {
            try
            {
                if (fileListView.SelectedItems.Count < 1) return;
                if (e.Label == null) return;
                string filePath = Util.N2S(ParentFolderPath);
                if (filePath.Length == 0) return;
                string newFilePath = filePath;
                if (filePath.EndsWith("\\"))
                {
                    filePath += fileListView.SelectedItems[0].Text;
                    newFilePath += e.Label;
                }
                else
                {
                    filePath += "\\" + fileListView.SelectedItems[0].Text;
                    newFilePath += "\\" + e.Label;
                }

                // During AfterLabelEdit the item still shows its old name, so filePath is the old path
                // and newFilePath the new one.
                System.IO.File.Move(filePath, newFilePath);
                fileListView.SelectedItems[0].Tag = newFilePath;
            }
            catch (Exception ex)
            {
                Util.ShowError(ex.Message);
                // Cancelling the edit makes the item show its old name again, so the list still
                // matches the file on disk after a failed move.
                e.CancelEdit = true;
                return;
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the file and removes its row. The row is removed
        /// only after File.Delete returns, so a failed delete leaves the list unchanged.
        /// </summary>
        public void DeleteSelectedFile_OnDeleteKeyPress()//call this
        {
            try
            {
                if (fileListView.SelectedItems.Count < 1) return;
                string filePath = Util.N2S(ParentFolderPath);
                if (filePath.Length == 0) return;
                if (filePath.EndsWith("\\"))
                {
                    filePath += fileListView.SelectedItems[0].Text;
                }
                else
                {
                    filePath += "\\" + fileListView.SelectedItems[0].Text;
                }

                string msg = "Are you sure you want to delete file: " + filePath + " ?";
                if (System.Windows.Forms.MessageBox.Show(msg, "Confirm file delete...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                    != System.Windows.Forms.DialogResult.OK) return;

                System.IO.File.Delete(filePath);
                fileListView.SelectedItems[0].Remove();
            }
            catch (Exception ex)
            {
                Util.ShowError(ex.Message);
                return;
            }
        }

    }//class UC_DirectoryList
}//namespace
