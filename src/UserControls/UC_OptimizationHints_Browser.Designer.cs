using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PrilaTix.UserControls
  {
  partial class UC_OptimizationHints_Browser
    {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.MenuStrip menuMain;
    private System.Windows.Forms.ToolStripComboBox menuitem_cboFilterList;
    private System.Windows.Forms.SplitContainer splitContainerMain;
    private System.Windows.Forms.Panel panel_Bottom_OPHintsSupportCommands;
    private ListView listView_IssueList;
    private System.Windows.Forms.NumericUpDown nudMaxPageListToDisplay;
    private System.Windows.Forms.TextBox txtURLList_N_IssueDesc;
    private ToolStripMenuItem menuItem_HowItWorks;
    private PictureBox pictureBox1;
    private ToolStripMenuItem menuItem_refreshPageList;
    private ToolStripMenuItem menuItem_exportDetails;
    private ToolStripMenuItem menuItem_MoreDetailsTechnicalReference;
    private ToolStripMenuItem optioToolStripMenuItem;
    private ToolStripMenuItem menuItem_AutoRefreshDetailsView;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose (bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent ()
    {
      this.menuMain = new System.Windows.Forms.MenuStrip ();
      this.menuItem_HowItWorks = new System.Windows.Forms.ToolStripMenuItem ();
      this.optioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
      this.menuItem_AutoRefreshDetailsView = new System.Windows.Forms.ToolStripMenuItem ();
      this.menuItem_MoreDetailsTechnicalReference = new System.Windows.Forms.ToolStripMenuItem ();
      this.menuItem_exportDetails = new System.Windows.Forms.ToolStripMenuItem ();
      this.menuitem_cboFilterList = new System.Windows.Forms.ToolStripComboBox ();
      this.menuItem_refreshPageList = new System.Windows.Forms.ToolStripMenuItem ();
      this.splitContainerMain = new System.Windows.Forms.SplitContainer ();
      this.listView_IssueList = new System.Windows.Forms.ListView ();
      this.panel_Bottom_OPHintsSupportCommands = new System.Windows.Forms.Panel ();
      this.pictureBox1 = new System.Windows.Forms.PictureBox ();
      this.nudMaxPageListToDisplay = new System.Windows.Forms.NumericUpDown ();
      this.txtURLList_N_IssueDesc = new System.Windows.Forms.TextBox ();
      System.Windows.Forms.Label label1 = new System.Windows.Forms.Label ();
      this.menuMain.SuspendLayout ();
      this.splitContainerMain.Panel1.SuspendLayout ();
      this.splitContainerMain.Panel2.SuspendLayout ();
      this.splitContainerMain.SuspendLayout ();
      this.panel_Bottom_OPHintsSupportCommands.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize)(this.nudMaxPageListToDisplay)).BeginInit ();
      this.SuspendLayout ();
      // 
      // label1
      // 
      label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      label1.AutoSize = true;
      label1.BackColor = System.Drawing.Color.Transparent;
      label1.ForeColor = System.Drawing.Color.White;
      label1.Location = new System.Drawing.Point (606, 15);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size (313, 14);
      label1.TabIndex = 0;
      label1.Text = "Maximum number  of webpages to list in below section:";
      // 
      // menuMain
      // 
      this.menuMain.BackgroundImage = global::PrilaTix.Properties.Resources.MenuBarItemBG;
      this.menuMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.menuMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
      this.menuMain.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_HowItWorks,
            this.optioToolStripMenuItem,
            this.menuItem_MoreDetailsTechnicalReference,
            this.menuItem_exportDetails,
            this.menuitem_cboFilterList,
            this.menuItem_refreshPageList});
      this.menuMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.menuMain.Location = new System.Drawing.Point (0, 0);
      this.menuMain.Name = "menuMain";
      this.menuMain.Size = new System.Drawing.Size (1000, 26);
      this.menuMain.TabIndex = 0;
      this.menuMain.Text = "Filter Optimization Hints";
      // 
      // menuItem_HowItWorks
      // 
      this.menuItem_HowItWorks.BackColor = System.Drawing.Color.Transparent;
      this.menuItem_HowItWorks.Image = global::PrilaTix.Properties.Resources.Help;
      this.menuItem_HowItWorks.Name = "menuItem_HowItWorks";
      this.menuItem_HowItWorks.Size = new System.Drawing.Size (101, 22);
      this.menuItem_HowItWorks.Text = "How it works?";
      this.menuItem_HowItWorks.Click += new System.EventHandler (this.menuItem_HowItWorks_Click);
      // 
      // optioToolStripMenuItem
      // 
      this.optioToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.optioToolStripMenuItem.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_AutoRefreshDetailsView});
      this.optioToolStripMenuItem.Image = global::PrilaTix.Properties.Resources.GotoShortcutsHS;
      this.optioToolStripMenuItem.Name = "optioToolStripMenuItem";
      this.optioToolStripMenuItem.Size = new System.Drawing.Size (72, 22);
      this.optioToolStripMenuItem.Text = "Options";
      // 
      // menuItem_AutoRefreshDetailsView
      // 
      this.menuItem_AutoRefreshDetailsView.Checked = true;
      this.menuItem_AutoRefreshDetailsView.CheckState = System.Windows.Forms.CheckState.Checked;
      this.menuItem_AutoRefreshDetailsView.Name = "menuItem_AutoRefreshDetailsView";
      this.menuItem_AutoRefreshDetailsView.Size = new System.Drawing.Size (209, 22);
      this.menuItem_AutoRefreshDetailsView.Text = "Auto Refresh Details View";
      this.menuItem_AutoRefreshDetailsView.Click += new System.EventHandler (this.menuItem_AutoRefreshDetailsView_Click);
      // 
      // menuItem_MoreDetailsTechnicalReference
      // 
      this.menuItem_MoreDetailsTechnicalReference.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.menuItem_MoreDetailsTechnicalReference.Image = global::PrilaTix.Properties.Resources.arrows_nav;
      this.menuItem_MoreDetailsTechnicalReference.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuItem_MoreDetailsTechnicalReference.Name = "menuItem_MoreDetailsTechnicalReference";
      this.menuItem_MoreDetailsTechnicalReference.Size = new System.Drawing.Size (193, 22);
      this.menuItem_MoreDetailsTechnicalReference.Text = "More Details (Technical Reference)";
      this.menuItem_MoreDetailsTechnicalReference.Click += new System.EventHandler (this.menuItem_MoreDetailsTechnicalReference_Click);
      // 
      // menuItem_exportDetails
      // 
      this.menuItem_exportDetails.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.menuItem_exportDetails.Image = global::PrilaTix.Properties.Resources.arrows_nav;
      this.menuItem_exportDetails.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuItem_exportDetails.Name = "menuItem_exportDetails";
      this.menuItem_exportDetails.Size = new System.Drawing.Size (100, 22);
      this.menuItem_exportDetails.Text = "Export Details |";
      this.menuItem_exportDetails.Click += new System.EventHandler (this.menuItem_exportDetails_Click);
      // 
      // menuitem_cboFilterList
      // 
      this.menuitem_cboFilterList.AutoToolTip = true;
      this.menuitem_cboFilterList.BackColor = System.Drawing.Color.Lavender;
      this.menuitem_cboFilterList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.menuitem_cboFilterList.Font = new System.Drawing.Font ("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.menuitem_cboFilterList.Items.AddRange (new object[] {
            "Server Issues",
            "Security Issues",
            "Performance & SEO",
            "Others",
            "Remove Filter"});
      this.menuitem_cboFilterList.Margin = new System.Windows.Forms.Padding (1, 0, 4, 0);
      this.menuitem_cboFilterList.Name = "menuitem_cboFilterList";
      this.menuitem_cboFilterList.Size = new System.Drawing.Size (300, 22);
      this.menuitem_cboFilterList.Text = "Filter by Category:";
      this.menuitem_cboFilterList.ToolTipText = "Select Optimization Hints/Issue Category to Filter Items in Listview";
      this.menuitem_cboFilterList.SelectedIndexChanged += new System.EventHandler (this.menuitem_cboFilterList_SelectedIndexChanged);
      // 
      // menuItem_refreshPageList
      // 
      this.menuItem_refreshPageList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.menuItem_refreshPageList.Image = global::PrilaTix.Properties.Resources.arrows_nav;
      this.menuItem_refreshPageList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.menuItem_refreshPageList.Name = "menuItem_refreshPageList";
      this.menuItem_refreshPageList.ShowShortcutKeys = false;
      this.menuItem_refreshPageList.Size = new System.Drawing.Size (105, 22);
      this.menuItem_refreshPageList.Text = "Refresh URL List";
      this.menuItem_refreshPageList.Click += new System.EventHandler (this.menuItem_refreshPageList_Click);
      // 
      // splitContainerMain
      // 
      this.splitContainerMain.BackColor = System.Drawing.Color.SkyBlue;
      this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerMain.Location = new System.Drawing.Point (0, 26);
      this.splitContainerMain.Name = "splitContainerMain";
      this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainerMain.Panel1
      // 
      this.splitContainerMain.Panel1.Controls.Add (this.listView_IssueList);
      this.splitContainerMain.Panel1.Controls.Add (this.panel_Bottom_OPHintsSupportCommands);
      // 
      // splitContainerMain.Panel2
      // 
      this.splitContainerMain.Panel2.Controls.Add (this.txtURLList_N_IssueDesc);
      this.splitContainerMain.Size = new System.Drawing.Size (1000, 574);
      this.splitContainerMain.SplitterDistance = 339;
      this.splitContainerMain.TabIndex = 1;
      // 
      // listView_IssueList
      // 
      this.listView_IssueList.Activation = System.Windows.Forms.ItemActivation.OneClick;
      this.listView_IssueList.BackColor = System.Drawing.Color.White;
      this.listView_IssueList.BackgroundImageTiled = true;
      this.listView_IssueList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.listView_IssueList.Cursor = System.Windows.Forms.Cursors.Default;
      this.listView_IssueList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listView_IssueList.Font = new System.Drawing.Font ("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.listView_IssueList.FullRowSelect = true;
      this.listView_IssueList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.listView_IssueList.HideSelection = false;
      this.listView_IssueList.Location = new System.Drawing.Point (0, 0);
      this.listView_IssueList.MultiSelect = false;
      this.listView_IssueList.Name = "listView_IssueList";
      this.listView_IssueList.Size = new System.Drawing.Size (1000, 299);
      this.listView_IssueList.TabIndex = 0;
      this.listView_IssueList.UseCompatibleStateImageBehavior = false;
      this.listView_IssueList.View = System.Windows.Forms.View.Details;
      this.listView_IssueList.SelectedIndexChanged += new System.EventHandler (this.listView_IssueList_SelectedIndexChanged);
      this.listView_IssueList.KeyPress += new System.Windows.Forms.KeyPressEventHandler (this.listView_IssueList_KeyPress);
      // 
      // panel_Bottom_OPHintsSupportCommands
      // 
      this.panel_Bottom_OPHintsSupportCommands.BackColor = System.Drawing.Color.Transparent;
      this.panel_Bottom_OPHintsSupportCommands.BackgroundImage = global::PrilaTix.Properties.Resources.BlueBarLong;
      this.panel_Bottom_OPHintsSupportCommands.Controls.Add (this.pictureBox1);
      this.panel_Bottom_OPHintsSupportCommands.Controls.Add (this.nudMaxPageListToDisplay);
      this.panel_Bottom_OPHintsSupportCommands.Controls.Add (label1);
      this.panel_Bottom_OPHintsSupportCommands.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel_Bottom_OPHintsSupportCommands.ForeColor = System.Drawing.Color.White;
      this.panel_Bottom_OPHintsSupportCommands.Location = new System.Drawing.Point (0, 299);
      this.panel_Bottom_OPHintsSupportCommands.Name = "panel_Bottom_OPHintsSupportCommands";
      this.panel_Bottom_OPHintsSupportCommands.Size = new System.Drawing.Size (1000, 40);
      this.panel_Bottom_OPHintsSupportCommands.TabIndex = 1;
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.SkyBlue;
      this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.pictureBox1.Location = new System.Drawing.Point (0, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size (1000, 4);
      this.pictureBox1.TabIndex = 89;
      this.pictureBox1.TabStop = false;
      // 
      // nudMaxPageListToDisplay
      // 
      this.nudMaxPageListToDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nudMaxPageListToDisplay.BackColor = System.Drawing.Color.White;
      this.nudMaxPageListToDisplay.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.nudMaxPageListToDisplay.Increment = new decimal (new int[] {
            50,
            0,
            0,
            0});
      this.nudMaxPageListToDisplay.Location = new System.Drawing.Point (921, 13);
      this.nudMaxPageListToDisplay.Maximum = new decimal (new int[] {
            5000,
            0,
            0,
            0});
      this.nudMaxPageListToDisplay.Name = "nudMaxPageListToDisplay";
      this.nudMaxPageListToDisplay.Size = new System.Drawing.Size (67, 18);
      this.nudMaxPageListToDisplay.TabIndex = 2;
      this.nudMaxPageListToDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nudMaxPageListToDisplay.Value = new decimal (new int[] {
            100,
            0,
            0,
            0});
      // 
      // txtURLList_N_IssueDesc
      // 
      this.txtURLList_N_IssueDesc.BackColor = System.Drawing.Color.WhiteSmoke;
      this.txtURLList_N_IssueDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtURLList_N_IssueDesc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtURLList_N_IssueDesc.Location = new System.Drawing.Point (0, 0);
      this.txtURLList_N_IssueDesc.Multiline = true;
      this.txtURLList_N_IssueDesc.Name = "txtURLList_N_IssueDesc";
      this.txtURLList_N_IssueDesc.ReadOnly = true;
      this.txtURLList_N_IssueDesc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.txtURLList_N_IssueDesc.Size = new System.Drawing.Size (1000, 231);
      this.txtURLList_N_IssueDesc.TabIndex = 3;
      // 
      // UC_OptimizationHints_Browser
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add (this.splitContainerMain);
      this.Controls.Add (this.menuMain);
      this.Font = new System.Drawing.Font ("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "UC_OptimizationHints_Browser";
      this.Size = new System.Drawing.Size (1000, 600);
      this.menuMain.ResumeLayout (false);
      this.menuMain.PerformLayout ();
      this.splitContainerMain.Panel1.ResumeLayout (false);
      this.splitContainerMain.Panel2.ResumeLayout (false);
      this.splitContainerMain.Panel2.PerformLayout ();
      this.splitContainerMain.ResumeLayout (false);
      this.panel_Bottom_OPHintsSupportCommands.ResumeLayout (false);
      this.panel_Bottom_OPHintsSupportCommands.PerformLayout ();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit ();
      ((System.ComponentModel.ISupportInitialize)(this.nudMaxPageListToDisplay)).EndInit ();
      this.ResumeLayout (false);
      this.PerformLayout ();

    }

    #endregion
    }
  }
