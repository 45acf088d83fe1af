/*
 * The panel fills its three summary strips from Program.AppDataStore.SS once, in its constructor,
 * and so shows the site as it stood when the panel was built. Clicks on its three links become
 * NavigationOptionSelected events carrying one Navigation_OptionsType value each, and the host
 * decides which screen to open.
 */
using System;
using System.Windows.Forms;

namespace PrilaTix.UserControls
{
    /// <summary>
    /// The Getting Started panel: the link, external resource and hint counts of the scanned site,
    /// and links to the screens that show them in detail.
    /// </summary>
    public partial class UC_DashBoard_GettingStarted : UserControl
    {
        public event EventHandler<NavigationOptionsEventArgs> NavigationOptionSelected;

        public UC_DashBoard_GettingStarted()
        {
            InitializeComponent();
            RefreshProfile();
        }

        /// <summary>
        /// Refreshes the three summary strips from the current site; a strip that fails keeps its
        /// placeholders.
        /// </summary>
        private void RefreshProfile()
        {
            // Before Main has created the shared state there is nothing to read, so no strip is
            // touched.
            if (Program.AppDataStore == null)
                return;

            // Each strip has its own try, so a failure in one still lets the strips after it
            // refresh.
            try { LinkProfile.RefreshProfile(Program.AppDataStore.SS); }
            catch (Exception ex) { Util.Assert(ex); }

            try { ExternalResources.RefreshProfile(Program.AppDataStore.SS); }
            catch (Exception ex) { Util.Assert(ex); }

            try { OptimizationHintsSummary.RefreshProfile(Program.AppDataStore.SS); }
            catch (Exception ex) { Util.Assert(ex); }
        }

        protected virtual void OnNavigationOptionSelected(Navigation_OptionsType _itemSelected)
        {
            // With no subscriber a link click does nothing.
            if (NavigationOptionSelected != null)
            {
                NavigationOptionSelected(this, new NavigationOptionsEventArgs() { ItemSelected = _itemSelected });
            }
        }

        private void lnkOPHints_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnNavigationOptionSelected(Navigation_OptionsType.OPHints);
        }

        private void lnkSitePages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnNavigationOptionSelected(Navigation_OptionsType.SitePages);
        }

        private void lnkDomainLinking_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnNavigationOptionSelected(Navigation_OptionsType.LinkExplorer_DomainLinking);
        }

        #region NavigationOptionsEventArgs Class
        /// <summary>
        /// Tells the event's handlers which link was clicked.
        /// </summary>
        public class NavigationOptionsEventArgs : EventArgs
        {
            public Navigation_OptionsType ItemSelected { get; set; }
        }
        #endregion

        public enum Navigation_OptionsType
        {
            OPHints,
            SitePages,
            LinkExplorer_DomainLinking
        }
    }
}
