/*
 * A menu bar control with six flat buttons. Each button's Click handler calls
 * SelectedMenuItemChanged with the button and its enum value. That method restyles the buttons so
 * only the chosen one looks selected, records the choice, and raises MenuItemSelected so the host
 * can switch views. The Tools menu item opens a browser dialog instead of raising the event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PrilaTix.UserControls
{
	public class UC_MenuBar : UserControl
	{
		#region Private Members
		public event EventHandler<MenuBarEventArgs> MenuItemSelected;
		/// <summary>
		/// Starts at the enum's zero value, GettingStarted, which matches the designer drawing
		/// cmdGettingStarted as selected. So a first click on "Scan Statistics" changes nothing and
		/// raises no event.
		/// </summary>
		private MenuBar_ItemSelectionType currentItemSelected;

		private System.ComponentModel.IContainer components;
		private Panel panelLowerBar;
		public Button cmdLinkProfile;
		public Button cmdOpHints;
		public Button cmdFTPExplorer;
		public Button cmdSiteMonitor;
		public Button cmdGettingStarted;
		public Button cmdManageSiteMap;
		private MenuStrip menuTools;
		private ToolStripMenuItem menuBrowser;
		#endregion

		#region Constructor
		public UC_MenuBar()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Raises the event only when at least one handler is attached.
		/// </summary>
		protected virtual void OnMenuItemSelected(MenuBarEventArgs e)
		{
			if(MenuItemSelected != null)
			{
				MenuItemSelected(this, e);
			}
		}
		#endregion

		#region Event Handlers

		public void SelectedMenuItemChanged(Button _selectedButton, MenuBar_ItemSelectionType _itemSelected)
		{
			try
			{
				// Clicking the already selected item returns here, so there is no restyling and no
				// repeated event.
				if (currentItemSelected == _itemSelected) return;
				currentItemSelected = _itemSelected;

				Button objButton;
				// This resets only direct children whose exact runtime type is Button. The Tools
				// menu and the lower panel keep their look.
				foreach (Control c in Controls)
				{
					if (c.GetType() == typeof(Button))
					{
						objButton = (Button)c;
						objButton.ForeColor = Color.White;
						objButton.FlatAppearance.BorderSize = 0;
						objButton.BackgroundImage = null;
					}
				}

				// These three settings are the "selected" look. The designer gives the same border
				// size and background image to cmdGettingStarted at start-up.
				_selectedButton.FlatAppearance.BorderSize = 2;
				_selectedButton.BackgroundImage = Properties.Resources.MenuBarItemBG;
				_selectedButton.ForeColor = Color.Black;

				MenuBarEventArgs objE = new MenuBarEventArgs();
				objE.ItemSelected = _itemSelected;
				// The event is raised after restyling, so handlers already see the new selection
				// on screen.
				OnMenuItemSelected(objE);
			}
			catch (Exception objException)
			{
				Util.Assert(true, objException.Message);
			}
		}

		private void cmdLinkProfile_Click(object sender, EventArgs e)
		{
			SelectedMenuItemChanged(cmdLinkProfile, MenuBar_ItemSelectionType.LinkExplorer);
		}

		private void cmdOpHints_Click(object sender, EventArgs e)
		{
			SelectedMenuItemChanged(cmdOpHints, MenuBar_ItemSelectionType.OPHints);
		}

		private void cmdFTPExplorer_Click(object sender, EventArgs e)
		{
			SelectedMenuItemChanged(cmdFTPExplorer, MenuBar_ItemSelectionType.FTPExplorer);
		}

		private void cmdSiteMonitor_Click(object sender, EventArgs e)
		{
			SelectedMenuItemChanged(cmdSiteMonitor, MenuBar_ItemSelectionType.SiteMonitor);
		}

		private void cmdGettingStarted_Click(object sender, EventArgs e)
		{
			SelectedMenuItemChanged(cmdGettingStarted, MenuBar_ItemSelectionType.GettingStarted);
		}

		private void cmdManageSiteMap_Click(object sender, EventArgs e)
		{
			SelectedMenuItemChanged(cmdManageSiteMap, MenuBar_ItemSelectionType.ManageSiteMap);
		}

		private void menuBrowser_Click(object sender, EventArgs e)
		{
			try
			{
				CPowerBrowser objBrowser = new CPowerBrowser();
				objBrowser.ShowInTaskbar = false;
				objBrowser.ShowDialog(this);
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here.
				objBrowser.Dispose();
			}
			catch (Exception objException)
			{
				Util.Assert(objException);
			}
		}
		#endregion

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panelLowerBar = new System.Windows.Forms.Panel();
			this.cmdLinkProfile = new System.Windows.Forms.Button();
			this.cmdOpHints = new System.Windows.Forms.Button();
			this.cmdFTPExplorer = new System.Windows.Forms.Button();
			this.cmdSiteMonitor = new System.Windows.Forms.Button();
			this.cmdGettingStarted = new System.Windows.Forms.Button();
			this.cmdManageSiteMap = new System.Windows.Forms.Button();
			this.menuTools = new System.Windows.Forms.MenuStrip();
			this.menuBrowser = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTools.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelLowerBar
			// 
			this.panelLowerBar.BackgroundImage = Properties.Resources.SkyBlueLine;
			this.panelLowerBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelLowerBar.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelLowerBar.Location = new System.Drawing.Point(0, 27);
			this.panelLowerBar.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.panelLowerBar.Name = "panelLowerBar";
			this.panelLowerBar.Size = new System.Drawing.Size(969, 3);
			this.panelLowerBar.TabIndex = 2;
			// 
			// cmdLinkProfile
			// 
			this.cmdLinkProfile.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cmdLinkProfile.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
			this.cmdLinkProfile.FlatAppearance.BorderSize = 0;
			this.cmdLinkProfile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.cmdLinkProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdLinkProfile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdLinkProfile.ForeColor = System.Drawing.Color.White;
			this.cmdLinkProfile.Image = Properties.Resources.arrows_nav;
			this.cmdLinkProfile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdLinkProfile.Location = new System.Drawing.Point(134, 1);
			this.cmdLinkProfile.Name = "cmdLinkProfile";
			this.cmdLinkProfile.Size = new System.Drawing.Size(100, 26);
			this.cmdLinkProfile.TabIndex = 1;
			this.cmdLinkProfile.Text = "  Link Explorer";
			this.cmdLinkProfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdLinkProfile.UseVisualStyleBackColor = true;
			this.cmdLinkProfile.Click += new System.EventHandler(this.cmdLinkProfile_Click);
			// 
			// cmdOpHints
			// 
			this.cmdOpHints.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cmdOpHints.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
			this.cmdOpHints.FlatAppearance.BorderSize = 0;
			this.cmdOpHints.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.cmdOpHints.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdOpHints.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdOpHints.ForeColor = System.Drawing.Color.White;
			this.cmdOpHints.Image = Properties.Resources.arrows_nav;
			this.cmdOpHints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdOpHints.Location = new System.Drawing.Point(241, 1);
			this.cmdOpHints.Name = "cmdOpHints";
			this.cmdOpHints.Size = new System.Drawing.Size(128, 26);
			this.cmdOpHints.TabIndex = 2;
			this.cmdOpHints.Text = "  Optimization Hints";
			this.cmdOpHints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdOpHints.UseVisualStyleBackColor = true;
			this.cmdOpHints.Click += new System.EventHandler(this.cmdOpHints_Click);
			// 
			// cmdFTPExplorer
			// 
			this.cmdFTPExplorer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cmdFTPExplorer.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
			this.cmdFTPExplorer.FlatAppearance.BorderSize = 0;
			this.cmdFTPExplorer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.cmdFTPExplorer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdFTPExplorer.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdFTPExplorer.ForeColor = System.Drawing.Color.White;
			this.cmdFTPExplorer.Image = Properties.Resources.arrows_nav;
			this.cmdFTPExplorer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdFTPExplorer.Location = new System.Drawing.Point(374, 1);
			this.cmdFTPExplorer.Name = "cmdFTPExplorer";
			this.cmdFTPExplorer.Size = new System.Drawing.Size(96, 26);
			this.cmdFTPExplorer.TabIndex = 3;
			this.cmdFTPExplorer.Text = "  FTP Explorer";
			this.cmdFTPExplorer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdFTPExplorer.UseVisualStyleBackColor = true;
			this.cmdFTPExplorer.Click += new System.EventHandler(this.cmdFTPExplorer_Click);
			// 
			// cmdSiteMonitor
			// 
			this.cmdSiteMonitor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cmdSiteMonitor.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
			this.cmdSiteMonitor.FlatAppearance.BorderSize = 0;
			this.cmdSiteMonitor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.cmdSiteMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdSiteMonitor.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdSiteMonitor.ForeColor = System.Drawing.Color.White;
			this.cmdSiteMonitor.Image = Properties.Resources.arrows_nav;
			this.cmdSiteMonitor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdSiteMonitor.Location = new System.Drawing.Point(616, 1);
			this.cmdSiteMonitor.Name = "cmdSiteMonitor";
			this.cmdSiteMonitor.Size = new System.Drawing.Size(167, 26);
			this.cmdSiteMonitor.TabIndex = 5;
			this.cmdSiteMonitor.Text = "  Monitoring Dashboard";
			this.cmdSiteMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdSiteMonitor.UseVisualStyleBackColor = true;
			this.cmdSiteMonitor.Click += new System.EventHandler(this.cmdSiteMonitor_Click);
			// 
			// cmdGettingStarted
			// 
			this.cmdGettingStarted.BackgroundImage = Properties.Resources.MenuBarItemBG;
			this.cmdGettingStarted.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cmdGettingStarted.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
			this.cmdGettingStarted.FlatAppearance.BorderSize = 2;
			this.cmdGettingStarted.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.cmdGettingStarted.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdGettingStarted.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdGettingStarted.Image = Properties.Resources.arrows_nav;
			this.cmdGettingStarted.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdGettingStarted.Location = new System.Drawing.Point(1, 1);
			this.cmdGettingStarted.Name = "cmdGettingStarted";
			this.cmdGettingStarted.Size = new System.Drawing.Size(120, 26);
			this.cmdGettingStarted.TabIndex = 0;
			this.cmdGettingStarted.Text = "  Scan Statistics";
			this.cmdGettingStarted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdGettingStarted.UseVisualStyleBackColor = true;
			this.cmdGettingStarted.Click += new System.EventHandler(this.cmdGettingStarted_Click);
			// 
			// cmdManageSiteMap
			// 
			this.cmdManageSiteMap.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cmdManageSiteMap.FlatAppearance.BorderColor = System.Drawing.Color.LightBlue;
			this.cmdManageSiteMap.FlatAppearance.BorderSize = 0;
			this.cmdManageSiteMap.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.cmdManageSiteMap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdManageSiteMap.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdManageSiteMap.ForeColor = System.Drawing.Color.White;
			this.cmdManageSiteMap.Image = Properties.Resources.arrows_nav;
			this.cmdManageSiteMap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdManageSiteMap.Location = new System.Drawing.Point(476, 1);
			this.cmdManageSiteMap.Name = "cmdManageSiteMap";
			this.cmdManageSiteMap.Size = new System.Drawing.Size(134, 26);
			this.cmdManageSiteMap.TabIndex = 4;
			this.cmdManageSiteMap.Text = "  Generate Sitemap";
			this.cmdManageSiteMap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdManageSiteMap.UseVisualStyleBackColor = true;
			this.cmdManageSiteMap.Click += new System.EventHandler(this.cmdManageSiteMap_Click);
			// 
			// menuTools
			// 
			this.menuTools.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.menuTools.Dock = System.Windows.Forms.DockStyle.None;
			this.menuTools.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuBrowser});
			this.menuTools.Location = new System.Drawing.Point(751, 1);
			this.menuTools.Name = "menuTools";
			this.menuTools.Size = new System.Drawing.Size(209, 24);
			this.menuTools.TabIndex = 7;
			this.menuTools.Text = "Tools";
			// 
			// menuBrowser
			// 
			this.menuBrowser.BackColor = System.Drawing.Color.Transparent;
			this.menuBrowser.Image = Properties.Resources.PublishToWeb;
			this.menuBrowser.Name = "menuBrowser";
			this.menuBrowser.Size = new System.Drawing.Size(109, 20);
			this.menuBrowser.Text = "sX Browser       ";
			this.menuBrowser.Click += new System.EventHandler(this.menuBrowser_Click);
			// 
			// UC_MenuBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = Properties.Resources.VS;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.cmdManageSiteMap);
			this.Controls.Add(this.cmdGettingStarted);
			this.Controls.Add(this.cmdSiteMonitor);
			this.Controls.Add(this.cmdFTPExplorer);
			this.Controls.Add(this.cmdOpHints);
			this.Controls.Add(this.cmdLinkProfile);
			this.Controls.Add(this.panelLowerBar);
			this.Controls.Add(this.menuTools);
			this.Name = "UC_MenuBar";
			this.Size = new System.Drawing.Size(969, 30);
			this.menuTools.ResumeLayout(false);
			this.menuTools.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region MenuBarEventArgs Class
		/// <summary>
		/// Carries which menu item was chosen to MenuItemSelected subscribers.
		/// </summary>
		public class MenuBarEventArgs : EventArgs
		{
			public MenuBar_ItemSelectionType ItemSelected { get; set; }
		}
		#endregion

		public enum MenuBar_ItemSelectionType
		{
			GettingStarted,
			LinkExplorer,
			OPHints,
			FTPExplorer,
			SiteMonitor,
			ManageSiteMap,
			Browser
		}
	}
}
