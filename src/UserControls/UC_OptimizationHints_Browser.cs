/*
 * Hosts a browser for optimization hints: the top list shows one row per rule with its category
 * and page count, and the bottom text box lists the affected URLs with their descriptions for the
 * selected rule. Construction fills the category filter from Issue_MasterCategory and then fills
 * the rule list from the current site's reporting statistics. Changing the filter refills the
 * list, while selecting a rule, pressing Enter or choosing Refresh URL List rebuilds the details
 * by scanning the site's issue tracker. All of these paths read the shared
 * Program.AppDataStore.SS, and each row's Tag carries its Rule_ID to the details and help lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PrilaTix.UserControls
  {
  public partial class UC_OptimizationHints_Browser : UserControl
    {
    /// <summary>
    /// Help text that the How it works menu item shows in a popup.
    /// </summary>
    String InfoLinkHelpText =
      "The List View control in the top section display the list of Optimization Hints that are identified during the Indexing process." + 
      Environment.NewLine +
      "To see the list of webpages for those Optimization Hint is applicable, select respective Optimization Hint and click on <Refresh URL List> button." + 
      Environment.NewLine + Environment.NewLine + 
      "Click on <More Details> link for technical reference details of recommended optimization hint." +  
      Environment.NewLine + Environment.NewLine + 
      "Click on <Export Details> button to export details of all Optimization Hints in a (TAB delimited) CSV file." + 
      Environment.NewLine + 
      "You may filter the list to show items related to a specific category.";

    /// <summary>
    /// Used both as the first filter entry and as the value that means no filtering, so the item
    /// text and this comparison value must stay equal.
    /// </summary>
    private const string FilterCategory_ShowAll = "Show All";
    private const int ListView_ColumnIndex_Category = 0;

    public UC_OptimizationHints_Browser ()
      {
      // InitializeComponent must run first because InitializeControls works on the controls it
      // creates.
      InitializeComponent ();
      InitializeControls ();
      }

    /// <summary>
    /// Replaces the filter items set in the designer with one entry per enum value plus Show All,
    /// then defines the three list columns and fills the list.
    /// </summary>
    private void InitializeControls()
      {
      try
        {
        //Setup Filer List
        menuitem_cboFilterList.Items.Clear ();

        Array MasterCategoryEnumValues = Enum.GetValues (typeof (Issue_MasterCategory));
        menuitem_cboFilterList.Items.Add (FilterCategory_ShowAll);
        foreach (Issue_MasterCategory MasterCategory in MasterCategoryEnumValues)
          {
          // Unassigned is not a real category, so it gets no filter entry.
          if (MasterCategory == Issue_MasterCategory.Unassigned) continue;

          menuitem_cboFilterList.Items.Add (Util.Issue_MasterCategory_UserFriendlyText (MasterCategory));
          // With Sorted set, the combo box orders all its items alphabetically, including Show
          // All, so item positions don't follow enum order.
          menuitem_cboFilterList.Sorted = true;
          }

        //Setup Listview
        //----------------------------------------------------------------------------------------
         listView_IssueList.Columns.Clear ();
         listView_IssueList.Columns.Add ("Category", 200, HorizontalAlignment.Left);
         listView_IssueList.Columns.Add ("Rule", 400, HorizontalAlignment.Left);
         listView_IssueList.Columns.Add ("Page Count", 80, HorizontalAlignment.Left);
         //----------------------------------------------
         Refresh_Rules_ListView ();
        }
      catch (Exception ex)
        {
        Util.Assert (true, ex.Message);
        }
      }

    private void Refresh_Rules_ListView ()
      {
      try
        {
        SiteStructure SS = Program.AppDataStore.SS;
        if (SS == null) return;

        CReportingStatistics Stats = SS.ReportingStatistics;
        // If the site has no usable statistics, a new set is built from the site here. It goes
        // into a local variable and is not assigned back to SS in this method.
        if (Stats == null || !Stats.StatisticsAvailable)
          {
          Stats = new CReportingStatistics ();
          Stats.RefreshProfile (SS);
          }
        if (Stats == null || !Stats.StatisticsAvailable) return;

        listView_IssueList.Items.Clear ();
        ListViewItem theItem = null;
        int IssueCount = 0;
        // With nothing selected, as on the first fill, every rule is shown.
        String FilterCateogory = menuitem_cboFilterList.SelectedItem == null ? FilterCategory_ShowAll : menuitem_cboFilterList.Text;
        CRuleNPageIndex RuleNPageRef;
        foreach (Rule_ID RuleId in Stats.OptimizationHints_RuleNPageIndex.Keys)
          {
          RuleNPageRef = Stats.OptimizationHints_RuleNPageIndex[RuleId];

          // Rows are kept only when the category text matches the selected filter text exactly.
          if (FilterCateogory != FilterCategory_ShowAll && RuleNPageRef.MasterCategory_UserFriendly_Text != FilterCateogory)
            continue;

          IssueCount = RuleNPageRef.IssueList.Count ();
          // Underscores in the enum name become spaces, so a value named A_B shows as "A B".
          // Server_Security rules show NA instead of a count.
          theItem = new ListViewItem (new string[] {
              RuleNPageRef.MasterCategory_UserFriendly_Text, RuleId.ToString().Replace ("_", " "), RuleNPageRef.MasterCategory == Issue_MasterCategory.Server_Security ? "NA" : IssueCount.ToString() });
          theItem.Tag = RuleId;
          
          // Rules with no issues get no row.
          if (IssueCount > 0) listView_IssueList.Items.Add (theItem);
          }

        if (listView_IssueList.Items.Count > 0) 
          { 
          listView_IssueList.Items [0].Selected = true; 
          listView_IssueList.Focus ();
          // Called directly because the SelectedIndexChanged handler does nothing unless the list
          // has focus, so selecting the first row might not fill the details.
          UpdateStateOnListItemSelection();
          }

        // Auto refresh is re-decided on every fill and overrides the user's choice. For example,
        // 79999 tracked issues leaves it on and 80000 turns it off, because each automatic refresh
        // scans the whole tracker.
        menuItem_AutoRefreshDetailsView.Checked = SS.IssueTracker.Count < 80000;
        }
      catch (Exception ex)
        {
        Util.Assert (true, ex.Message);
        }
      }

    private void menuitem_cboFilterList_SelectedIndexChanged (object sender, EventArgs e)
      {
      Refresh_Rules_ListView ();
      }

    private void listView_IssueList_SelectedIndexChanged (object sender, EventArgs e)
      {
      // Only reacts to selection made by the user on the focused list with auto refresh on.
      // Otherwise the details update only through Enter or Refresh URL List.
      if (! listView_IssueList.Focused || !menuItem_AutoRefreshDetailsView.Checked)
        return;
      UpdateStateOnListItemSelection ();
      }

    private void UpdateStateOnListItemSelection()
      {
      Rule_ID RuleId = Rule_ID.Unassigned;
      // Clears the details first, so no selection or a failure later on leaves the pane empty or
      // partly filled.
      txtURLList_N_IssueDesc.Text = "";

      if (listView_IssueList.SelectedItems.Count == 0 || listView_IssueList.SelectedItems[0].Tag == null)
        {
        return;
        }

      try
        {
        RuleId = Rule_ID.Unassigned;
        RuleId = (Rule_ID) listView_IssueList.SelectedItems [0].Tag;
            
        if (RuleId == Rule_ID.Unassigned)
          return;

        SiteStructure SS = Program.AppDataStore.SS;
        int MaxPageItemsToFetch = Convert.ToInt32 (nudMaxPageListToDisplay.Value);
        int IssueListSize = 0;
        System.Text.StringBuilder IssueDescSTB = new StringBuilder ();
        // The whole tracker is scanned in order, and only issues of the selected rule are counted.
        foreach (Issue CurrentIssue in SS.IssueTracker)
          {
          if (CurrentIssue.RuleId != RuleId)
            continue;

          IssueListSize++;
          // The counter is raised before this check, so with a limit of 100 the loop stops at the
          // 101st match and at most 100 entries are shown. A limit of 0 shows none.
          if (IssueListSize > MaxPageItemsToFetch)
            break;

          try
            {
            // Each entry is a "[URL: ...]" line, then the description, then a blank line.
            IssueDescSTB.AppendLine ("[URL: " + SS.SiteLinks [CurrentIssue.LinkID].URL + "]" + Environment.NewLine +
              CurrentIssue.VerificationStatusDesc + Environment.NewLine);
            }
          catch (Exception ex)
            {
            Util.Assert (true, ex.Message); 
            // A failed lookup ends the scan. The entries built so far are still shown.
            break;
            }
          }

        txtURLList_N_IssueDesc.Text = IssueDescSTB.ToString ();
        }
      catch (Exception ex)
        {
        Util.Assert (true, ex.Message);
        RuleId = Rule_ID.Unassigned;
        }
      }

    private void cmdRefreshPageList_Click (object sender, EventArgs e)
      {
      }

    private void menuItem_HowItWorks_Click (object sender, EventArgs e)
      {
      UC_MoreInfoLink.ShowHelpText (InfoLinkHelpText, "SiteXposure: Help");
      }

    private void cmdExportOPHints_Click (object sender, EventArgs e)
      {
      }

    private void ExportDetails ()
      {
      string OldButtonText = menuItem_exportDetails.Text;
      try
        {
        menuItem_exportDetails.Text = "Please wait...";
        menuItem_exportDetails.Enabled = false;
        // Lets the menu repaint with the wait text before the save, which runs on the UI thread.
        Application.DoEvents ();

        Program.AppDataStore.SS.SaveIssueListToFile ();
        }
      catch (Exception ex)
        {
        Util.ShowError ("Error...", ex);
        }
      finally
        {
        // Runs even when the save fails, so the menu item is always re-enabled with its old text.
        menuItem_exportDetails.Text = OldButtonText;
        menuItem_exportDetails.Enabled = true;
        }
      }

    private void linkToTechReferencePage_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
      {
      }

    private void ShowHelpContents ()
      {
      Rule_ID RuleId = Rule_ID.Unassigned;

      if (listView_IssueList.SelectedItems.Count == 0 || listView_IssueList.SelectedItems[0].Tag == null)
        {
        MessageBox.Show ("No item selected!");
        return;
        }

      try
        {
        RuleId = Rule_ID.Unassigned;
        RuleId = (Rule_ID) listView_IssueList.SelectedItems [0].Tag;
            
        if (RuleId == Rule_ID.Unassigned)
          return;

        // The URL stored under Unassigned is the fallback for rules that have no entry of their
        // own in list_HelpPageURL.
        String RefPageURL = Util.N2S (DS.list_HelpPageURL [Rule_ID.Unassigned].ToString ());
        if (DS.list_HelpPageURL.ContainsKey (RuleId))
          {
          RefPageURL = DS.list_HelpPageURL [RuleId].ToString ();
          }
        // The stored values are relative paths, and SSFeatures.TechnicalRefDomain is prepended to
        // them.
        RefPageURL = SSFeatures.TechnicalRefDomain + RefPageURL;

        String MsgText = "The technical reference details would open following webpage into the Browser window?" + Environment.NewLine + RefPageURL;
        // The browser opens only if the user confirms with OK.
        if (MessageBox.Show (MsgText, "Technical Reference Details", MessageBoxButtons.OKCancel) != DialogResult.OK)
          return;

        Util.LaunchURLInBrowser (RefPageURL);
        }
      catch (Exception ex)
        {
        Util.ShowError ("Show Help Contents", ex);
        }
      }

    private void listView_IssueList_KeyPress (object sender, KeyPressEventArgs e)
      {
      // Character 13 is Enter, which refreshes the details even when auto refresh is off.
      if (e.KeyChar == 13) UpdateStateOnListItemSelection ();
      }

    private void menuItem_refreshPageList_Click (object sender, EventArgs e)
      {
      UpdateStateOnListItemSelection ();
      }

    private void menuItem_exportDetails_Click (object sender, EventArgs e)
      {
      ExportDetails ();
      }

    private void menuItem_MoreDetailsTechnicalReference_Click (object sender, EventArgs e)
      {
      ShowHelpContents ();
      }

    private void menuItem_AutoRefreshDetailsView_Click (object sender, EventArgs e)
      {
      // The designer does not set CheckOnClick on this item, so the check state is flipped here.
      menuItem_AutoRefreshDetailsView.Checked = ! menuItem_AutoRefreshDetailsView.Checked;
      }
    }
  }
