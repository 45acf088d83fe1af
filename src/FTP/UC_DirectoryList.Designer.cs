namespace PrilaTix.FTP
{
    partial class UC_DirectoryList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_DirectoryList));
            this.dirTree = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem_HideSystemFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.fileListView = new System.Windows.Forms.ListView();
            this.contextMenu.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // dirTree
            // 
            this.dirTree.BackColor = System.Drawing.Color.Lavender;
            this.dirTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dirTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dirTree.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dirTree.HideSelection = false;
            this.dirTree.ImageIndex = 0;
            this.dirTree.ImageList = this.imageList;
            this.dirTree.Location = new System.Drawing.Point(0, 0);
            this.dirTree.Name = "dirTree";
            this.dirTree.SelectedImageIndex = 0;
            this.dirTree.ShowRootLines = false;
            this.dirTree.Size = new System.Drawing.Size(478, 181);
            this.dirTree.TabIndex = 0;
            this.dirTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.dirTree_AfterLabelEdit);
            this.dirTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.dirTree_AfterSelect);
            this.dirTree.DoubleClick += new System.EventHandler(this.dirTree_DoubleClick);
            this.dirTree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dirTree_KeyPress);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Folder.ico");
            this.imageList.Images.SetKeyName(1, "folder");
            this.imageList.Images.SetKeyName(2, "Computer");
            this.imageList.Images.SetKeyName(3, "Disk_Drive");
            this.imageList.Images.SetKeyName(4, "folder_open");
            this.imageList.Images.SetKeyName(5, "ListFolder.png");
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_HideSystemFiles});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(169, 26);
            // 
            // menuItem_HideSystemFiles
            // 
            this.menuItem_HideSystemFiles.Checked = true;
            this.menuItem_HideSystemFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItem_HideSystemFiles.Name = "menuItem_HideSystemFiles";
            this.menuItem_HideSystemFiles.Size = new System.Drawing.Size(168, 22);
            this.menuItem_HideSystemFiles.Text = "Hide System Files";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.dirTree);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.fileListView);
            this.splitContainer.Size = new System.Drawing.Size(478, 480);
            this.splitContainer.SplitterDistance = 181;
            this.splitContainer.TabIndex = 1;
            // 
            // fileListView
            // 
            this.fileListView.BackColor = System.Drawing.Color.White;
            this.fileListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fileListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileListView.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileListView.FullRowSelect = true;
            this.fileListView.HideSelection = false;
            this.fileListView.LabelEdit = true;
            this.fileListView.Location = new System.Drawing.Point(0, 0);
            this.fileListView.Name = "fileListView";
            this.fileListView.ShowGroups = false;
            this.fileListView.ShowItemToolTips = true;
            this.fileListView.Size = new System.Drawing.Size(478, 295);
            this.fileListView.TabIndex = 0;
            this.fileListView.UseCompatibleStateImageBehavior = false;
            this.fileListView.View = System.Windows.Forms.View.Details;
            this.fileListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.fileListView_AfterLabelEdit);
            this.fileListView.DoubleClick += new System.EventHandler(this.fileListView_DoubleClick);
            this.fileListView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fileListView_KeyPress);
            this.fileListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fileListView_KeyUp);
            // 
            // UC_DirectoryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainer);
            this.Name = "UC_DirectoryList";
            this.Size = new System.Drawing.Size(478, 480);
            this.contextMenu.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ImageList imageList;
        public System.Windows.Forms.TreeView dirTree;
        public System.Windows.Forms.SplitContainer splitContainer;
        public System.Windows.Forms.ListView fileListView;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuItem_HideSystemFiles;
    }
}
