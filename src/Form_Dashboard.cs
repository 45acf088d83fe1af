using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace PrilaTix
{
  /// <summary>
  /// This class represents the main UI for the SiteXposure application.
  /// </summary>
  public partial class Form_Dashboard : Form
  {
    #region Private members

    System.Drawing.Size OriginalFormSize;

    /// <summary>
    /// Flag indicates whether we have displayed a notification to the user when app is minimized to system tray,
    /// so that we don't need to show the notification again and again.
    /// </summary>
    bool AppStateConfirmedFromUser = false;
    DialogResult ShowNotification_DialogResult;

    /// <summary>
    /// Getter/Setter for setting the application status on the status bar.
    /// </summary>
    string Status { get { return StatusBar.Status; } set { StatusBar.Status = value; } }

    #endregion

    #region Public methods

    public Form_Dashboard()
    {
      InitializeComponent(); //initalize UI components.
      this.TopMost = false; //Ensure we are not launching application in topmost position.
      InitializeDashboard();//Initialize dashboard controls.
      this.OriginalFormSize = this.Size;
    }
    #endregion

    #region UI event handlers

    /// <summary>
    /// This method is executed when the form/class loads.
    /// </summary>
    private void Dashboard_Load(object sender, EventArgs e)
    {
      try
      {
        //To maximize the UI visibilty on the standard 1600x900 and above screens, we are retrieving 
        //the current form size and scale the smaller form to this size.
        InitializePanelsPosition(panelGettingStarted);
        InitializePanelsPosition(panelOptimizationHintsBrowser);
        InitializePanelsPosition(panelLinkExplorer);
        InitializePanelsPosition(panelManageSiteMap);
        InitializePanelsPosition(panelFTPExplorer);
        InitializePanelsPosition(panelMonitoringDashboard);

        // The ".." title appears only while debugging; otherwise the product name replaces the
        // designer title.
        if (System.Diagnostics.Debugger.IsAttached) //kind of user level debug.
          this.Text = ".."; 
        else
          this.Text = Application.ProductName;

        // Switches to the monitoring panel through the menu bar rather than setting Visible
        // directly, so the menu's selection matches the shown panel.
        if (Program.AppDataStore.JumpToMonitoringDashboard)
        {
          MenuBar.SelectedMenuItemChanged(MenuBar.cmdSiteMonitor, UserControls.UC_MenuBar.MenuBar_ItemSelectionType.SiteMonitor);
          MessageBox.Show("For introduction of Monitoring jobs, please click on <How it works>.", "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch (Exception ex)
      {
        Util.Assert(ex);
      }
    }

    /// <summary>
    /// Runs only when a debugger is attached; see InitializeDashboard.
    /// </summary>
    private void DebugTimeUITweak()
    {
    }

    /// <summary>
    /// This method wires the dashboard controls, binds the current site profile and sets the startup panel.
    /// </summary>
    private void InitializeDashboard()
    {
      try
      {
      MonitoringDashboard.FTPExplorer = FTPExplorer;
      //Wire needed event handlers.
      DashBoard_GettingStarted.NavigationOptionSelected += DashBoard_GettingStarted_NavigationOptionSelected;
      LinkExplorer.StatusChanged += LinkExplorer_StatusChanged;
      ManageSiteMap.StatusChanged += ManageSiteMap_StatusChanged;
      
      //Retrieve the discovered site structure.
      SiteStructure ssp = Program.AppDataStore.SS;

      Status = "Please wait while initializing dashboard...";

      //Initial site profile population binding.
      cboSiteProfile.Items.Clear();
      // If SS is null this throws after Items.Clear, so the combo is left empty; the catch only
      // asserts, and the finally still sets "Ready".
      cboSiteProfile.Items.Add(ssp.SiteDomain);
      cboSiteProfile.SelectedIndex = 0;
      
      //Bootup menu selection.
      panelGettingStarted.Visible = true;
      panelOptimizationHintsBrowser.Visible = false;
      panelLinkExplorer.Visible = false;
      panelManageSiteMap.Visible = false;
      panelFTPExplorer.Visible = false;
      panelMonitoringDashboard.Visible = false;

      // This runs from the constructor, before Dashboard_Load changes the title, so the tray
      // tooltip keeps the designer title even when the window shows "..".
      notifyIconMain.Text = this.Text;
      notifyIconMain.Icon = this.Icon;

      if (Util.DebuggerAttached())
        DebugTimeUITweak();
      }
      catch (Exception ex)
      {
        Util.Assert(true, ex.Message);
      }
      finally
      {
        Status = "Ready";
      }
    }

    /// <summary>
    /// Fits a content panel under the menu bar. All six panels get the same bounds and sit stacked,
    /// so only the Visible flags decide which one shows. For example, with a form height of 800,
    /// menu top 28, menu height 33 and status bar 23, the height is 800 - 28 - 33 - 23 - 37 = 679
    /// and the top is 61.
    /// </summary>
    private void InitializePanelsPosition(Panel _panel)
    {
      _panel.Width = MenuBar.Width - 10;
      _panel.Height = this.Height - MenuBar.Top - MenuBar.Height - StatusBar.Height - 37;
      _panel.Top = MenuBar.Top + MenuBar.Height;
      _panel.Left = 2;
    }

    private void ManageSiteMap_StatusChanged(object sender, NewMessageEventArg e)
    {
      try
      {
        Status = e.NewMessage;
      }
      catch (Exception)
      {
        //DevNote: Sometimes users may have killed application silently,
        //so the event is still picked up from control and raised while unloading the application.
      }
    }

    private void LinkExplorer_StatusChanged(object sender, NewMessageEventArg e)
    {
      try
      {
        Status = e.NewMessage;
      }
      catch (Exception)
      {
        //DevNote: Sometimes users may have killed application silently,
        //so the event is still picked up from control and raised while unloading the application.
      }
    }

    private void DashBoard_GettingStarted_NavigationOptionSelected(object sender, UserControls.UC_DashBoard_GettingStarted.NavigationOptionsEventArgs e)
    {
      try
      {
        // SitePages and LinkExplorer_DomainLinking both open the link explorer; any other option
        // does nothing.
        if (e.ItemSelected == UserControls.UC_DashBoard_GettingStarted.Navigation_OptionsType.OPHints)
          MenuBar.SelectedMenuItemChanged(MenuBar.cmdOpHints, UserControls.UC_MenuBar.MenuBar_ItemSelectionType.OPHints);
        else if (e.ItemSelected == UserControls.UC_DashBoard_GettingStarted.Navigation_OptionsType.SitePages)
          MenuBar.SelectedMenuItemChanged(MenuBar.cmdLinkProfile, UserControls.UC_MenuBar.MenuBar_ItemSelectionType.LinkExplorer);
        else if (e.ItemSelected == UserControls.UC_DashBoard_GettingStarted.Navigation_OptionsType.LinkExplorer_DomainLinking)
          MenuBar.SelectedMenuItemChanged(MenuBar.cmdLinkProfile, UserControls.UC_MenuBar.MenuBar_ItemSelectionType.LinkExplorer);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Respond to the selection events of the sub menu under the MenuBar.
    /// </summary>
    private void MenuBar_MenuItemSelected(object sender, UserControls.UC_MenuBar.MenuBarEventArgs e)
    {
      try
      {
        // Exactly one panel is visible per selection; a value that matches none of these hides all
        // six.
        panelOptimizationHintsBrowser.Visible = (e.ItemSelected == UserControls.UC_MenuBar.MenuBar_ItemSelectionType.OPHints);
        panelGettingStarted.Visible = (e.ItemSelected == UserControls.UC_MenuBar.MenuBar_ItemSelectionType.GettingStarted);
        panelLinkExplorer.Visible = (e.ItemSelected == UserControls.UC_MenuBar.MenuBar_ItemSelectionType.LinkExplorer);
        panelManageSiteMap.Visible = (e.ItemSelected == UserControls.UC_MenuBar.MenuBar_ItemSelectionType.ManageSiteMap);
        panelFTPExplorer.Visible = (e.ItemSelected == UserControls.UC_MenuBar.MenuBar_ItemSelectionType.FTPExplorer);
        panelMonitoringDashboard.Visible = (e.ItemSelected == UserControls.UC_MenuBar.MenuBar_ItemSelectionType.SiteMonitor);
      }
      catch (Exception ex)
      {
        Util.Assert(true, ex.Message);
      }
    }

    private void pbSaveSiteProfile_Click(object sender, EventArgs e)
    {
      try
      {
        Program.AppDataStore.SS.SaveSiteStructureToFile();
      }
      catch (Exception ex)
      {
        Util.Assert(ex);
      }
    }

    /// <summary>
    /// Minimize the application to system tra, so that monitoring services can continue while the user may wants to resume work on the next session.
    /// </summary>
    private void Dashboard_Resize(object sender, EventArgs e)
    {
      // Only minimising hides to the tray. The window comes back through the tray icon or its
      // menu, never through this handler.
      if (WindowState == FormWindowState.Minimized)
        EnableDisableTrayIcon(true);
    }

    /// <summary>
    /// This method toggles the tray icon visibilty.
    /// </summary>
    /// <param name="_supressUI">If true is specified, the application window is hidden and the tray icon is shown; otherwise the window is restored.</param>
    private void EnableDisableTrayIcon(bool _supressUI)
    {
      try
      {
        if (_supressUI) //Hide app to system tray, so that tasks currently enlisted keep running.
        {
          // The tray notice appears only on the first hide for each form instance. After that,
          // minimising hides silently.
          if (!AppStateConfirmedFromUser)
          {
            ShowNotification_DialogResult = MessageBox.Show("Application will be minimized to System Tray." + Environment.NewLine + "To restore the application window, double click the application icon or right click and select <Show SiteXposure>.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            AppStateConfirmedFromUser = true;
          }

          //Hide app.
          this.ShowInTaskbar = false;
          this.Visible = false;
          notifyIconMain.Visible = true;
          this.Hide();
        }

        if (!_supressUI) //Restore app.
        {
          this.ShowInTaskbar = true;
          notifyIconMain.Visible = false;
          this.Visible = true;
          // Restoring always maximises, whatever size the window had before it was minimised.
          this.WindowState = FormWindowState.Maximized;
          this.Show();
        }
      }
      catch (Exception ex)
      {
        Util.Assert(ex);
      }
    }

    private void contextMenuItem_SystemTray_ShowSiteXposure_Click(object sender, EventArgs e)
    {
      EnableDisableTrayIcon(false);
    }

    private void contextMenuItem_SystemTray_HideSiteXposure_Click(object sender, EventArgs e)
    {
      EnableDisableTrayIcon(true);
    }

    private void contextMenuItem_SystemTray_CloseApp_Click(object sender, EventArgs e)
    {
      //Close application.
      this.Close();
    }

    /// <summary>
    /// Asks the user to confirm closing; on system shutdown, stops the scheduled services.
    /// </summary>
    private void Form_Dashboard_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // On shutdown or a Task Manager close there is no confirmation. The services are stopped
        // and the manager is set to null, so later handlers must allow for a null manager. A
        // normal confirmed close does not stop them here.
        if (e.CloseReason == CloseReason.WindowsShutDown || e.CloseReason == CloseReason.TaskManagerClosing)
        {
          //Upon exiting application, stop service manager gracefully.
          notifyIconMain.Dispose();
          Program.AppDataStore.ScheduledServicesManager.StopServiceMonitoring();
          Program.AppDataStore.ScheduledServicesManager = null;
          return;
        }

        if (MessageBox.Show("Are you sure you want to close application?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
          e.Cancel = true;
          return;
        }
      }
      catch (Exception ex)
      {
        Util.Assert(ex);
      }
    }

    private void notifyIconMain_DoubleClick(object sender, EventArgs e)
    {
      EnableDisableTrayIcon(false);
    }

    private void contextMenuItem_SystemTray_PauseMonitoringServices_Click(object sender, EventArgs e)
    {
      if (Program.AppDataStore.ScheduledServicesManager != null)
        Program.AppDataStore.ScheduledServicesManager.EnableDisable_MonitoringServices();
    }

    private void EnableDisable_MonitoringServices_Shortcut()
    {
      try
      {
        // If ScheduledServicesManager is null, this throws and the catch below disables the item.
        // The item is also disabled when no services are scheduled.
        contextMenuItem_SystemTray_PauseMonitoringServices.Enabled = Program.AppDataStore.ScheduledServicesManager.ScheduledServices.Count > 0;

        if (Program.AppDataStore.ScheduledServicesManager.ServiceManagerJobPaused)
          contextMenuItem_SystemTray_PauseMonitoringServices.Text = "Resume Scheduled Services";
        else
          contextMenuItem_SystemTray_PauseMonitoringServices.Text = "Pause Scheduled Services";
      }
      catch (Exception ex)
      {
        Util.Assert(ex);
        contextMenuItem_SystemTray_PauseMonitoringServices.Enabled = false;
      }
    }

    /// <summary>
    /// Text and Enabled are recomputed each time the menu opens, because pausing can change between
    /// openings.
    /// </summary>
    private void contextMenuSystemTray_Opening(object sender, CancelEventArgs e)
    {
      //Update UI every time contextmenu is displayed.
      EnableDisable_MonitoringServices_Shortcut();
    }

    /// <summary>
    /// Starts checked, matching the designer default of EnableSystemTrayNotification = true.
    /// </summary>
    private void contextMenuItem_SystemTray_EnableNotifications_Click(object sender, EventArgs e)
    {
      //Toggle flag to enable/disable notifications.
      contextMenuItem_SystemTray_EnableNotifications.Checked = !contextMenuItem_SystemTray_EnableNotifications.Checked;
      //Update property held centrally in MoonitoringDashboard - from memory, this will be used for turning display of notifications on/off.
      MonitoringDashboard.EnableSystemTrayNotification = contextMenuItem_SystemTray_EnableNotifications.Checked;
    }

    /// <summary>
    /// Displays system tray notification if it is enabled.
    /// This is a message popup that displays the message for specific amount of time and then dissapears.
    /// </summary>
    /// <param name="_balloonTipText"></param>
    /// <param name="_balloonTipTitle"></param>
    /// <param name="_toolTipIcon"></param>
    /// <param name="_popupTimeInSeconds"></param>
    public void Display_SystemTrayNotification(string _balloonTipText, string _balloonTipTitle, ToolTipIcon _toolTipIcon = ToolTipIcon.Info, int _popupTimeInSeconds = 8)
    {
      try
      {
        //Bail out if messge is empty.
        if (string.IsNullOrEmpty(_balloonTipText))
          return;

        // Shows the balloon whatever the notification flag is; this method does not read it.
        notifyIconMain.BalloonTipText = _balloonTipText;
        notifyIconMain.BalloonTipTitle = _balloonTipTitle.N2S();
        notifyIconMain.BalloonTipIcon = _toolTipIcon;
        // The icon is made visible so the balloon can appear even while the window is shown.
        // notifyIconMain_BalloonTipClosed hides it again.
        notifyIconMain.Visible = true;
        // The default of 8 seconds becomes 8000 ms.
        notifyIconMain.ShowBalloonTip(_popupTimeInSeconds * 1000); //param is in milliseconds.
      }
      catch (Exception ex)
      {
        Util.Assert(ex);
      }
    }

    private void notifyIconMain_BalloonTipClosed(object sender, EventArgs e)
    {
      try
      {
        // While the window is minimised or hidden in the tray (Mono reads it as Normal) the tray
        // icon is the only way back to it, so it stays visible.
        if (this.WindowState != FormWindowState.Minimized && this.Visible) //do not hide UI, if user has manually cleared balloontip message.
          notifyIconMain.Visible = false;
      }
      catch (Exception ex)
      {
        Util.Assert(ex);
      }
    }
    #endregion

    private void lblFeedback_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Util.LaunchURLInAppBrowser(SSFeatures.URL_BugReport);
    }

    private void pbHomePageLink_Click(object sender, EventArgs e)
    {
      Util.LaunchURLInAppBrowser(SSFeatures.URL_ProductHomePage);
    }
  }
}
