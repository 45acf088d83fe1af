using System.Windows.Forms;
using System.Drawing;
namespace PrilaTix.UserControls
{
    partial class UC_LinkExplorer
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("<Not Available>");
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.LinkProfile_tvLinkTree = new System.Windows.Forms.TreeView();
            this.splitContainerRight = new System.Windows.Forms.SplitContainer();
            this.LinkProfile_lvLinkListMain = new System.Windows.Forms.ListView();
            this.colURL = new System.Windows.Forms.ColumnHeader();
            this.colStatusCode = new System.Windows.Forms.ColumnHeader();
            this.colErrorDesc = new System.Windows.Forms.ColumnHeader();
            this.panelRighthandBelowSection = new System.Windows.Forms.Panel();
            this.LinkProfile_txtLinkDetails = new System.Windows.Forms.TextBox();
            this.panelRighthandMidSection = new System.Windows.Forms.Panel();
            label3 = new System.Windows.Forms.Label();
            this.nudMaxLinkToDisplay_UpperSection = new System.Windows.Forms.NumericUpDown();
            label2 = new System.Windows.Forms.Label();
            this.nudMaxLinkToDisplay_BottomSection = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.menuItem_howItWorks = new System.Windows.Forms.ToolStripMenuItem();
            this.subMenu_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_IncludeSkippedLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_AutoRefreshSourceList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem_showLinkTree = new System.Windows.Forms.ToolStripMenuItem();
            this.browseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_ShowLinkReference = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_ShowNestedLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_showPageHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerRight.Panel1.SuspendLayout();
            this.splitContainerRight.Panel2.SuspendLayout();
            this.splitContainerRight.SuspendLayout();
            this.panelRighthandBelowSection.SuspendLayout();
            this.panelRighthandMidSection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLinkToDisplay_UpperSection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLinkToDisplay_BottomSection)).BeginInit();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 24);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.LinkProfile_tvLinkTree);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerRight);
            this.splitContainerMain.Size = new System.Drawing.Size(1000, 576);
            this.splitContainerMain.SplitterDistance = 314;
            this.splitContainerMain.SplitterWidth = 2;
            this.splitContainerMain.TabIndex = 2;
            // 
            // LinkProfile_tvLinkTree
            // 
            this.LinkProfile_tvLinkTree.BackColor = System.Drawing.Color.LightBlue;
            this.LinkProfile_tvLinkTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LinkProfile_tvLinkTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LinkProfile_tvLinkTree.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinkProfile_tvLinkTree.ForeColor = System.Drawing.Color.Black;
            this.LinkProfile_tvLinkTree.HideSelection = false;
            this.LinkProfile_tvLinkTree.Location = new System.Drawing.Point(0, 0);
            this.LinkProfile_tvLinkTree.Name = "LinkProfile_tvLinkTree";
            treeNode1.ForeColor = System.Drawing.Color.Black;
            treeNode1.Name = "Node0";
            treeNode1.Tag = "*";
            treeNode1.Text = "<Not Available>";
            this.LinkProfile_tvLinkTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.LinkProfile_tvLinkTree.ShowNodeToolTips = true;
            this.LinkProfile_tvLinkTree.Size = new System.Drawing.Size(314, 576);
            this.LinkProfile_tvLinkTree.TabIndex = 0;
            this.LinkProfile_tvLinkTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.LinkProfile_tvLinkTree_AfterSelect);
            // 
            // splitContainerRight
            // 
            this.splitContainerRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRight.Location = new System.Drawing.Point(0, 0);
            this.splitContainerRight.Name = "splitContainerRight";
            this.splitContainerRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerRight.Panel1
            // 
            this.splitContainerRight.Panel1.Controls.Add(this.LinkProfile_lvLinkListMain);
            // 
            // splitContainerRight.Panel2
            // 
            this.splitContainerRight.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerRight.Panel2.Controls.Add(this.panelRighthandBelowSection);
            this.splitContainerRight.Panel2.Controls.Add(this.panelRighthandMidSection);
            this.splitContainerRight.Panel2MinSize = 130;
            this.splitContainerRight.Size = new System.Drawing.Size(684, 576);
            this.splitContainerRight.SplitterDistance = 300;
            this.splitContainerRight.SplitterWidth = 2;
            this.splitContainerRight.TabIndex = 0;
            // 
            // LinkProfile_lvLinkListMain
            // 
            this.LinkProfile_lvLinkListMain.BackColor = System.Drawing.Color.White;
            this.LinkProfile_lvLinkListMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LinkProfile_lvLinkListMain.CausesValidation = false;
            this.LinkProfile_lvLinkListMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colURL,
            this.colStatusCode,
            this.colErrorDesc});
            this.LinkProfile_lvLinkListMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LinkProfile_lvLinkListMain.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinkProfile_lvLinkListMain.FullRowSelect = true;
            this.LinkProfile_lvLinkListMain.HideSelection = false;
            this.LinkProfile_lvLinkListMain.Location = new System.Drawing.Point(0, 0);
            this.LinkProfile_lvLinkListMain.Name = "LinkProfile_lvLinkListMain";
            this.LinkProfile_lvLinkListMain.Size = new System.Drawing.Size(684, 300);
            this.LinkProfile_lvLinkListMain.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.LinkProfile_lvLinkListMain.TabIndex = 0;
            this.LinkProfile_lvLinkListMain.UseCompatibleStateImageBehavior = false;
            this.LinkProfile_lvLinkListMain.View = System.Windows.Forms.View.Details;
            this.LinkProfile_lvLinkListMain.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LinkProfile_lvLinkListMain_ColumnClick);
            this.LinkProfile_lvLinkListMain.SelectedIndexChanged += new System.EventHandler(this.LinkProfile_lvLinkListMain_SelectedIndexChanged);
            this.LinkProfile_lvLinkListMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LinkProfile_lvLinkListMain_KeyPress);
            // 
            // colURL
            // 
            this.colURL.Text = "      URL";
            this.colURL.Width = 429;
            // 
            // colStatusCode
            // 
            this.colStatusCode.Text = "Status Code";
            this.colStatusCode.Width = 80;
            // 
            // colErrorDesc
            // 
            this.colErrorDesc.Text = "Request Error";
            this.colErrorDesc.Width = 155;
            // 
            // panelRighthandBelowSection
            // 
            this.panelRighthandBelowSection.BackgroundImage = global::PrilaTix.Properties.Resources.BlueBarLong;
            this.panelRighthandBelowSection.Controls.Add(this.LinkProfile_txtLinkDetails);
            this.panelRighthandBelowSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRighthandBelowSection.Location = new System.Drawing.Point(0, 32);
            this.panelRighthandBelowSection.Name = "panelRighthandBelowSection";
            this.panelRighthandBelowSection.Size = new System.Drawing.Size(684, 242);
            this.panelRighthandBelowSection.TabIndex = 2;
            // 
            // LinkProfile_txtLinkDetails
            // 
            this.LinkProfile_txtLinkDetails.AcceptsReturn = true;
            this.LinkProfile_txtLinkDetails.AcceptsTab = true;
            this.LinkProfile_txtLinkDetails.BackColor = System.Drawing.Color.White;
            this.LinkProfile_txtLinkDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LinkProfile_txtLinkDetails.CausesValidation = false;
            this.LinkProfile_txtLinkDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LinkProfile_txtLinkDetails.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinkProfile_txtLinkDetails.HideSelection = false;
            this.LinkProfile_txtLinkDetails.Location = new System.Drawing.Point(0, 0);
            this.LinkProfile_txtLinkDetails.MaxLength = 327679999;
            this.LinkProfile_txtLinkDetails.Multiline = true;
            this.LinkProfile_txtLinkDetails.Name = "LinkProfile_txtLinkDetails";
            this.LinkProfile_txtLinkDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.LinkProfile_txtLinkDetails.Size = new System.Drawing.Size(684, 242);
            this.LinkProfile_txtLinkDetails.TabIndex = 0;
            // 
            // panelRighthandMidSection
            // 
            this.panelRighthandMidSection.BackgroundImage = global::PrilaTix.Properties.Resources.BlueBarLong;
            this.panelRighthandMidSection.Controls.Add(label1);
            this.panelRighthandMidSection.Controls.Add(this.nudMaxLinkToDisplay_UpperSection);
            this.panelRighthandMidSection.Controls.Add(label2);
            this.panelRighthandMidSection.Controls.Add(this.nudMaxLinkToDisplay_BottomSection);
            this.panelRighthandMidSection.Controls.Add(label3);
            this.panelRighthandMidSection.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRighthandMidSection.Location = new System.Drawing.Point(0, 0);
            this.panelRighthandMidSection.Name = "panelRighthandMidSection";
            this.panelRighthandMidSection.Size = new System.Drawing.Size(684, 32);
            this.panelRighthandMidSection.TabIndex = 1;
            // 
            // label3
            // 
            label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.ForeColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(517, 10);
            label3.Name = "label1";
            label3.Size = new System.Drawing.Size(87, 14);
            label3.TabIndex = 3;
            label3.Text = "Below section:";
            // 
            // nudMaxLinkToDisplay_UpperSection
            // 
            this.nudMaxLinkToDisplay_UpperSection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMaxLinkToDisplay_UpperSection.BackColor = System.Drawing.Color.White;
            this.nudMaxLinkToDisplay_UpperSection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudMaxLinkToDisplay_UpperSection.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudMaxLinkToDisplay_UpperSection.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudMaxLinkToDisplay_UpperSection.Location = new System.Drawing.Point(439, 8);
            this.nudMaxLinkToDisplay_UpperSection.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.nudMaxLinkToDisplay_UpperSection.Name = "nudMaxLinkToDisplay_UpperSection";
            this.nudMaxLinkToDisplay_UpperSection.Size = new System.Drawing.Size(67, 18);
            this.nudMaxLinkToDisplay_UpperSection.TabIndex = 6;
            this.nudMaxLinkToDisplay_UpperSection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMaxLinkToDisplay_UpperSection.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // label2
            // 
            label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(349, 10);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(86, 14);
            label2.TabIndex = 5;
            label2.Text = "Upper section:";
            // 
            // nudMaxLinkToDisplay_BottomSection
            // 
            this.nudMaxLinkToDisplay_BottomSection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMaxLinkToDisplay_BottomSection.BackColor = System.Drawing.Color.White;
            this.nudMaxLinkToDisplay_BottomSection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudMaxLinkToDisplay_BottomSection.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudMaxLinkToDisplay_BottomSection.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudMaxLinkToDisplay_BottomSection.Location = new System.Drawing.Point(604, 8);
            this.nudMaxLinkToDisplay_BottomSection.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.nudMaxLinkToDisplay_BottomSection.Name = "nudMaxLinkToDisplay_BottomSection";
            this.nudMaxLinkToDisplay_BottomSection.Size = new System.Drawing.Size(67, 18);
            this.nudMaxLinkToDisplay_BottomSection.TabIndex = 4;
            this.nudMaxLinkToDisplay_BottomSection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMaxLinkToDisplay_BottomSection.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // label1
            // 
            label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(135, 10);
            label1.Name = "label3";
            label1.Size = new System.Drawing.Size(180, 14);
            label1.TabIndex = 7;
            label1.Text = "Maximum items to display in >>";
            // 
            // menuMain
            // 
            this.menuMain.BackgroundImage = global::PrilaTix.Properties.Resources.MenuBarItemBG;
            this.menuMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_howItWorks,
            this.subMenu_Settings,
            this.browseToolStripMenuItem,
            this.menuItem_ShowLinkReference,
            this.menuItem_ShowNestedLinks,
            this.menuItem_showPageHeader});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(1000, 24);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "menuMain";
            // 
            // menuItem_howItWorks
            // 
            this.menuItem_howItWorks.Image = global::PrilaTix.Properties.Resources.Help;
            this.menuItem_howItWorks.Name = "menuItem_howItWorks";
            this.menuItem_howItWorks.Size = new System.Drawing.Size(103, 20);
            this.menuItem_howItWorks.Text = "How it Works?";
            this.menuItem_howItWorks.Click += new System.EventHandler(this.menuItem_howItWorks_Click);
            // 
            // subMenu_Settings
            // 
            this.subMenu_Settings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.subMenu_Settings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_IncludeSkippedLinks,
            this.menuItem_AutoRefreshSourceList,
            this.toolStripSeparator1,
            this.menuItem_showLinkTree});
            this.subMenu_Settings.Image = global::PrilaTix.Properties.Resources.GotoShortcutsHS;
            this.subMenu_Settings.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.subMenu_Settings.Name = "subMenu_Settings";
            this.subMenu_Settings.Size = new System.Drawing.Size(72, 20);
            this.subMenu_Settings.Text = "Options";
            // 
            // menuItem_IncludeSkippedLinks
            // 
            this.menuItem_IncludeSkippedLinks.Checked = true;
            this.menuItem_IncludeSkippedLinks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItem_IncludeSkippedLinks.Name = "menuItem_IncludeSkippedLinks";
            this.menuItem_IncludeSkippedLinks.Size = new System.Drawing.Size(228, 22);
            this.menuItem_IncludeSkippedLinks.Text = "Include Skipped/Ignored Links";
            this.menuItem_IncludeSkippedLinks.Click += new System.EventHandler(this.menuItem_IncludeSkippedLinks_Click);
            // 
            // menuItem_AutoRefreshSourceList
            // 
            this.menuItem_AutoRefreshSourceList.Name = "menuItem_AutoRefreshSourceList";
            this.menuItem_AutoRefreshSourceList.Size = new System.Drawing.Size(228, 22);
            this.menuItem_AutoRefreshSourceList.Text = "Auto Refresh - Reference List";
            this.menuItem_AutoRefreshSourceList.Click += new System.EventHandler(this.menuItem_AutoRefreshSourceList_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(225, 6);
            // 
            // menuItem_showLinkTree
            // 
            this.menuItem_showLinkTree.Checked = true;
            this.menuItem_showLinkTree.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItem_showLinkTree.Name = "menuItem_showLinkTree";
            this.menuItem_showLinkTree.Size = new System.Drawing.Size(228, 22);
            this.menuItem_showLinkTree.Text = "Show Link Tree";
            this.menuItem_showLinkTree.Click += new System.EventHandler(this.menuItem_showLinkTree_Click);
            // 
            // browseToolStripMenuItem
            // 
            this.browseToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.browseToolStripMenuItem.Image = global::PrilaTix.Properties.Resources.OpenInBrowser;
            this.browseToolStripMenuItem.Name = "browseToolStripMenuItem";
            this.browseToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.browseToolStripMenuItem.Text = "Browse";
            this.browseToolStripMenuItem.Visible = false;
            // 
            // menuItem_ShowLinkReference
            // 
            this.menuItem_ShowLinkReference.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.menuItem_ShowLinkReference.Image = global::PrilaTix.Properties.Resources.arrows_nav;
            this.menuItem_ShowLinkReference.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuItem_ShowLinkReference.Name = "menuItem_ShowLinkReference";
            this.menuItem_ShowLinkReference.Size = new System.Drawing.Size(133, 20);
            this.menuItem_ShowLinkReference.Text = "Show Link Reference |";
            this.menuItem_ShowLinkReference.Click += new System.EventHandler(this.menuItem_ShowLinkReference_Click);
            // 
            // menuItem_ShowNestedLinks
            // 
            this.menuItem_ShowNestedLinks.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.menuItem_ShowNestedLinks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuItem_ShowNestedLinks.Image = global::PrilaTix.Properties.Resources.arrows_nav;
            this.menuItem_ShowNestedLinks.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuItem_ShowNestedLinks.Name = "menuItem_ShowNestedLinks";
            this.menuItem_ShowNestedLinks.Size = new System.Drawing.Size(122, 20);
            this.menuItem_ShowNestedLinks.Text = "Show Nested Links |";
            this.menuItem_ShowNestedLinks.Click += new System.EventHandler(this.menuItem_ShowNestedLinks_Click);
            // 
            // menuItem_showPageHeader
            // 
            this.menuItem_showPageHeader.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.menuItem_showPageHeader.Image = global::PrilaTix.Properties.Resources.arrows_nav;
            this.menuItem_showPageHeader.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuItem_showPageHeader.Name = "menuItem_showPageHeader";
            this.menuItem_showPageHeader.Size = new System.Drawing.Size(147, 20);
            this.menuItem_showPageHeader.Text = "Show Response Header |";
            this.menuItem_showPageHeader.Click += new System.EventHandler(this.menuItem_showPageHeader_Click);
            // 
            // UC_LinkExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.menuMain);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UC_LinkExplorer";
            this.Size = new System.Drawing.Size(1000, 600);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerRight.Panel1.ResumeLayout(false);
            this.splitContainerRight.Panel2.ResumeLayout(false);
            this.splitContainerRight.ResumeLayout(false);
            this.panelRighthandBelowSection.ResumeLayout(false);
            this.panelRighthandBelowSection.PerformLayout();
            this.panelRighthandMidSection.ResumeLayout(false);
            this.panelRighthandMidSection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLinkToDisplay_UpperSection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLinkToDisplay_BottomSection)).EndInit();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuMain;
        private SplitContainer splitContainerMain;
        private TreeView LinkProfile_tvLinkTree;
        private SplitContainer splitContainerRight;
        private ListView LinkProfile_lvLinkListMain;
        private ColumnHeader colURL;
        private ColumnHeader colStatusCode;
        private ColumnHeader colErrorDesc;
        private TextBox LinkProfile_txtLinkDetails;
        private ToolStripMenuItem menuItem_showPageHeader;
        private ToolStripMenuItem menuItem_ShowNestedLinks;
        private ToolStripMenuItem menuItem_ShowLinkReference;
        private ToolStripMenuItem subMenu_Settings;
        private ToolStripMenuItem menuItem_IncludeSkippedLinks;
        private ToolStripMenuItem menuItem_AutoRefreshSourceList;
        private ToolStripMenuItem menuItem_howItWorks;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuItem_showLinkTree;
        private ToolStripMenuItem browseToolStripMenuItem;

        private Panel panelRighthandMidSection;
        private NumericUpDown nudMaxLinkToDisplay_BottomSection;
        private NumericUpDown nudMaxLinkToDisplay_UpperSection;
        private Panel panelRighthandBelowSection;
       
    }
}
