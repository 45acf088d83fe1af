namespace PrilaTix.FTP
{
    partial class UC_FTPExplorer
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
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.menuItem_Connect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_Download = new System.Windows.Forms.ToolStripMenuItem();
            this.subMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_GenerateMetaFile = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.lvwRemoteFiles = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnSize = new System.Windows.Forms.ColumnHeader();
            this.columnModified = new System.Windows.Forms.ColumnHeader();
            this.columnPermissions = new System.Windows.Forms.ColumnHeader();
            this.lblRemoteFolder = new System.Windows.Forms.Label();
            this.ucLocalFolder = new PrilaTix.FTP.UC_DirectoryList();
            this.lblStatus = new System.Windows.Forms.Label();
            this.menuMain.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.BackgroundImage = global::PrilaTix.Properties.Resources.MenuBarItemBG;
            this.menuMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Connect,
            this.menuItem_Download,
            this.subMenu_Options});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(800, 24);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "menuMain";
            // 
            // menuItem_Connect
            // 
            this.menuItem_Connect.Image = global::PrilaTix.Properties.Resources.arrows_nav;
            this.menuItem_Connect.Name = "menuItem_Connect";
            this.menuItem_Connect.Size = new System.Drawing.Size(80, 20);
            this.menuItem_Connect.Text = "Connect...";
            this.menuItem_Connect.Click += new System.EventHandler(this.menuItem_Connect_Click);
            // 
            // menuItem_Download
            // 
            this.menuItem_Download.Image = global::PrilaTix.Properties.Resources.arrows_nav;
            this.menuItem_Download.Name = "menuItem_Download";
            this.menuItem_Download.Size = new System.Drawing.Size(80, 20);
            this.menuItem_Download.Text = "Download";
            this.menuItem_Download.Click += new System.EventHandler(this.menuItem_Download_Click);
            // 
            // subMenu_Options
            // 
            this.subMenu_Options.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.subMenu_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_GenerateMetaFile});
            this.subMenu_Options.Image = global::PrilaTix.Properties.Resources.GotoShortcutsHS;
            this.subMenu_Options.Name = "subMenu_Options";
            this.subMenu_Options.Size = new System.Drawing.Size(72, 20);
            this.subMenu_Options.Text = "Options";
            // 
            // menuItem_GenerateMetaFile
            // 
            this.menuItem_GenerateMetaFile.Name = "menuItem_GenerateMetaFile";
            this.menuItem_GenerateMetaFile.Size = new System.Drawing.Size(180, 22);
            this.menuItem_GenerateMetaFile.Text = "Generate meta file";
            this.menuItem_GenerateMetaFile.Click += new System.EventHandler(this.menuItem_GenerateMetaFile_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 24);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.lvwRemoteFiles);
            this.splitContainer.Panel1.Controls.Add(this.lblRemoteFolder);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.ucLocalFolder);
            this.splitContainer.Size = new System.Drawing.Size(800, 456);
            this.splitContainer.SplitterDistance = 420;
            this.splitContainer.TabIndex = 1;
            // 
            // lvwRemoteFiles
            // 
            this.lvwRemoteFiles.BackColor = System.Drawing.Color.White;
            this.lvwRemoteFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnSize,
            this.columnModified,
            this.columnPermissions});
            this.lvwRemoteFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwRemoteFiles.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwRemoteFiles.FullRowSelect = true;
            this.lvwRemoteFiles.HideSelection = false;
            this.lvwRemoteFiles.Location = new System.Drawing.Point(0, 20);
            this.lvwRemoteFiles.Name = "lvwRemoteFiles";
            this.lvwRemoteFiles.Size = new System.Drawing.Size(420, 436);
            this.lvwRemoteFiles.TabIndex = 1;
            this.lvwRemoteFiles.UseCompatibleStateImageBehavior = false;
            this.lvwRemoteFiles.View = System.Windows.Forms.View.Details;
            this.lvwRemoteFiles.DoubleClick += new System.EventHandler(this.lvwRemoteFiles_DoubleClick);
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 140;
            // 
            // columnSize
            // 
            this.columnSize.Text = "Size";
            this.columnSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnSize.Width = 70;
            // 
            // columnModified
            // 
            this.columnModified.Text = "Date Modified";
            this.columnModified.Width = 130;
            // 
            // columnPermissions
            // 
            this.columnPermissions.Text = "Permissions";
            this.columnPermissions.Width = 76;
            // 
            // lblRemoteFolder
            // 
            this.lblRemoteFolder.BackColor = System.Drawing.Color.Lavender;
            this.lblRemoteFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRemoteFolder.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemoteFolder.Location = new System.Drawing.Point(0, 0);
            this.lblRemoteFolder.Name = "lblRemoteFolder";
            this.lblRemoteFolder.Size = new System.Drawing.Size(420, 20);
            this.lblRemoteFolder.TabIndex = 0;
            this.lblRemoteFolder.Text = "Not connected";
            this.lblRemoteFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucLocalFolder
            // 
            this.ucLocalFolder.BackColor = System.Drawing.Color.Transparent;
            this.ucLocalFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLocalFolder.HideSystemFiles = true;
            this.ucLocalFolder.Location = new System.Drawing.Point(0, 0);
            this.ucLocalFolder.Name = "ucLocalFolder";
            this.ucLocalFolder.ShowFileListView = true;
            this.ucLocalFolder.Size = new System.Drawing.Size(376, 456);
            this.ucLocalFolder.TabIndex = 0;
            this.ucLocalFolder.NodeSelectedToProcess += new System.EventHandler<System.Windows.Forms.TreeViewEventArgs>(this.ucLocalFolder_NodeSelectedToProcess);
            this.ucLocalFolder.NavigationRequestToParentFolder += new System.EventHandler<PrilaTix.SimpleTextEventArgs>(this.ucLocalFolder_NavigationRequestToParentFolder);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Lavender;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatus.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(0, 480);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(800, 20);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_FTPExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.menuMain);
            this.Name = "UC_FTPExplorer";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.UC_FTPExplorer_Load);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Connect;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Download;
        private System.Windows.Forms.ToolStripMenuItem subMenu_Options;
        private System.Windows.Forms.ToolStripMenuItem menuItem_GenerateMetaFile;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ListView lvwRemoteFiles;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnSize;
        private System.Windows.Forms.ColumnHeader columnModified;
        private System.Windows.Forms.ColumnHeader columnPermissions;
        private System.Windows.Forms.Label lblRemoteFolder;
        private System.Windows.Forms.Label lblStatus;
        public PrilaTix.FTP.UC_DirectoryList ucLocalFolder;
    }
}
