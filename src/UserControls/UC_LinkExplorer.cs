/*
 * Shows the links crawled into Program.AppDataStore.SS as a left tree of directories, external
 * domains and categories, an upper list of links for the chosen node, and a lower text box of
 * details. InitializeControls builds the tree through Refresh_Tab_LinkProfile_Updatetree, which
 * also fills LinksByDomain_List. Selecting a node goes through AfterSelect and
 * ManageEvent_After_TView_ItemSelect to one of the two list refresh methods. Each list row's Tag
 * holds either an integer link ID or a "|"-separated ID string. The Show* methods read that Tag to
 * write referencing pages, nested links or response headers into the text box. Each Status
 * assignment raises StatusChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Collections.Specialized;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.IO;

namespace PrilaTix.UserControls
{
    public partial class UC_LinkExplorer : UserControl
    {
        #region Public Control 
        /// <summary>
        /// Raised through OnStatusChanged on every Status assignment, including the "Ready" written
        /// in each refresh's finally block.
        /// </summary>
        public event EventHandler<NewMessageEventArg> StatusChanged;
        /// <summary>
        /// Backing value for Status, returned by its getter.
        /// </summary>
        private string _lastStatus = "";
        #endregion Public Control

        #region Local Variables
        /// <summary>
        /// Maps a lowercase grouping key to the links found under it. An internal link's key is its
        /// trimmed URL up to the last '/', and an external link's key is the part before the first
        /// '/'. Refresh_MainLinkList looks this up with the selected node's Tag, which is the same
        /// key. The dictionary is replaced on every tree build.
        /// </summary>
        private Dictionary<string, List<LinkTree>> LinksByDomain_List = new Dictionary<string, List<LinkTree>>();
        /// <summary>
        /// Text passed to UC_MoreInfoLink.ShowHelpText by the "How it Works?" menu item.
        /// </summary>
        private string HowItWorks_HelpText = "The Link Explorer provides you summary of all internal/external links and resources that are referenced from your website." + 
            Environment.NewLine + Environment.NewLine + "The Tree View on left side contains the directory & domain names for all the links and the right side list view is automatically refreshed with the details of respective link/resource as found in relation to selected Tree View item."+
            Environment.NewLine + Environment.NewLine + "Following options are available for further analysis:" + 
            Environment.NewLine + Environment.NewLine + "1) Show Link Reference:" +
                                    Environment.NewLine + "When a link/resource is selected in the upper right List View, click on <Show Link Reference> button to see list of all the webpages from where the selected link/resource is referenced from." +
            Environment.NewLine + Environment.NewLine + "2) Show Nested Links:" +
                                    Environment.NewLine + "When a link/resource is selected in the upper right List View, click on <Show Nested Links> button to see list of all the internal/external webpages that are referenced from the selected link. This option would only be available for 'Verified links' and also not relevant for external URL & resources." +
            Environment.NewLine + Environment.NewLine + "3) Show Response Header:" +
                                    Environment.NewLine + "When a link/resource is selected in the upper right List View, click on <Show Response Header> button to see the meta data of webpage as set by Web Server in HTTP Response Header. This option is only relevant for 'Verified links'." +
            Environment.NewLine + Environment.NewLine + "4) Include Skipped/Ignored Links:" + 
                                    Environment.NewLine + "If this option is not selected then the Link list items in upper right List View does not include those links that were ignored/skipped because of 'Exclusion Policy' or if not processed because of any other reasons." +
            Environment.NewLine + Environment.NewLine + "5) Auto Refresh - Reference List:" + 
                                    Environment.NewLine + "if this option is selected then the below right view is automatically refreshed  with 'Link Reference' details as soon as selection change in the upper right List View. The same section is also refreshed if Enter key is pressed in upper right List View.";
        #endregion Local Variables
        
        #region Constructor
        public UC_LinkExplorer()
        {
            // The designer controls must exist before InitializeControls reads and fills them.
            InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        /// Public and safe to call again: the tree is rebuilt only when the crawled domain changed
        /// or the tree holds nothing but a placeholder node. Otherwise the current views are left
        /// as they are.
        /// </summary>
        public void InitializeControls()
        {
            try
            {
                // With no crawl data there is nothing to show, so the designer placeholder stays.
                SiteStructure SS = Program.AppDataStore.SS;
                if (SS == null) return;

                #region Populate Tab 'Link Profile'
                LinkProfile_tvLinkTree.BeginUpdate();

                // The tree's Tag records the SiteDomain of the last build. On a mismatch, all
                // three views are emptied so that the node count below is 0 and a rebuild follows.
                if (LinkProfile_tvLinkTree.Tag == null || LinkProfile_tvLinkTree.Tag.ToString() != SS.SiteDomain)
                {
                    LinkProfile_txtLinkDetails.Text = "";
                    LinkProfile_lvLinkListMain.Clear();
                    LinkProfile_tvLinkTree.Nodes.Clear();
                }

                // A single node with a null Tag or a "*" Tag is a placeholder. The designer node
                // has Tag "*", and nodes added with Nodes.Add("*", text) get "*" as their Name
                // while their Tag stays null. A built tree always has eight root nodes, so it
                // fails this test.
                if (LinkProfile_tvLinkTree.Nodes.Count == 0
                    || (LinkProfile_tvLinkTree.Nodes.Count == 1
                    && (LinkProfile_tvLinkTree.Nodes[0].Tag == null 
                    || LinkProfile_tvLinkTree.Nodes[0].Tag.ToString() == "*")))
                {
                    // Warns only before very large builds, more than 50000 links.
                    if (SS.SiteLinks.Count > 50000)
                    {
                        MessageBox.Show("The Link Tree may take some time to build that depends on the number of links processed. Please wait till the process is completed."
                            , "Updating Link Profile"
                            , MessageBoxButtons.OK);
                    }

                    // Auto refresh of the lower list starts checked only for smaller crawls or in
                    // demo mode. For example, 2999 links turns it on, while 3000 links turns it
                    // off unless DemoMode is set.
                    menuItem_AutoRefreshSourceList.Checked = (SS.SiteLinks.Count < 3000 || Program.AppDataStore.DemoMode);
                    // The domain is recorded before the build. If the build throws, the catch
                    // below leaves a null-Tag placeholder, so the next call still rebuilds.
                    LinkProfile_tvLinkTree.Tag = SS.SiteDomain;
                    LinkProfile_tvLinkTree.Nodes.Add("*", "Refreshing data...");
                    // Lets pending window messages run before the long, blocking build starts.
                    Application.DoEvents();
                    Refresh_Tab_LinkProfile_Updatetree(SS);
                }
                #endregion Populate Tab 'Link Profile'
            }
            catch (Exception ex)
            {
                // The message includes the stack trace. The tree is then reset to one null-Tag
                // node, which InitializeControls treats as a placeholder next time.
                MessageBox.Show("Unexpected error encountered...[Error: " + ex.Message + "] " + ex.StackTrace, "Refresh Link Profile");
                LinkProfile_tvLinkTree.Nodes.Clear();
                LinkProfile_tvLinkTree.Nodes.Add("*", "<not available>");
            }
            finally
            {
                // Pairs with BeginUpdate above.
                LinkProfile_tvLinkTree.EndUpdate();
            }
        }

        /// <summary>
        /// The setter fires StatusChanged even when the new text equals the old one.
        /// </summary>
        public string Status
        {
            get { return _lastStatus; }
            set
            {
                NewMessageEventArg e = new NewMessageEventArg();
                _lastStatus = value;
                e.NewMessage = value;
                OnStatusChanged(e);
            }
        }

        /// <summary>
        /// Raises StatusChanged only when a handler is attached.
        /// </summary>
        protected virtual void OnStatusChanged(NewMessageEventArg e)
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, e);
            }
        }

        #endregion Constructor

        #region Tab 'Link Profile'
        /// <summary>
        /// Builds the tree in two passes. The first pass buckets every site link into domainSummary
        /// (counts) and LinksByDomain_List (link lists). The second pass turns the sorted keys into
        /// child nodes under the root, External Links, Email Address or File: headers. The resource
        /// category children come straight from the SS resource dictionaries. The old nodes are
        /// cleared only at the end, just before the new headers are added.
        /// </summary>
        private void Refresh_Tab_LinkProfile_Updatetree(SiteStructure SS)
        {
            string sDomain = "";
            string tempString = "";
            int linkCount_ExternalDomains = 0;
            TreeNode node_DirectoryPath;
            TreeNode node_LinkItem;
            Dictionary<string, int> domainSummary = new Dictionary<string, int>();

            // A fresh dictionary, so links from a previous crawl do not carry over.
            LinksByDomain_List = new Dictionary<string, List<LinkTree>>();
            // sDomain keeps the original case for the root node's text, and keyText later
            // lowercases that text for comparisons.
            tempString = UtilS.Trim_ProtocolText(SS.SiteDomain);
            sDomain = tempString;
            tempString = tempString.ToLowerInvariant().Trim();
            node_DirectoryPath = new TreeNode(sDomain);            
            TreeNode node_ExternalLinks = new TreeNode("External Links");
            TreeNode node_LinkBroked = new TreeNode("Broken Links");
            TreeNode node_ExternalResources_JS = new TreeNode("External Contents - Scripts");
            TreeNode node_ExternalResources_CSS = new TreeNode("External Contents - Stylesheets");
            TreeNode node_ExternalResources_Images = new TreeNode("External Contents - Images");
            TreeNode node_ExternalResources_EmailID = new TreeNode("Email Address");
            TreeNode node_ExternalResources_File = new TreeNode("File:");

            // Category nodes carry enum values as Tags. AfterSelect turns these into enum names,
            // which the dispatch and refresh methods compare with the enum's ToString. Child nodes
            // carry string keys instead.
            node_DirectoryPath.Tag = Link_Profile_LinkTree_NodeType.Domain_Root;
            node_ExternalLinks.Tag = Link_Profile_LinkTree_NodeType.External_Links;
            node_LinkBroked.Tag = Link_Profile_LinkTree_NodeType.Broken_Links;
            node_ExternalResources_JS.Tag = Link_Profile_LinkTree_NodeType.External_Resources_Scripts;
            node_ExternalResources_CSS.Tag = Link_Profile_LinkTree_NodeType.External_Resources_Stylesheets;
            node_ExternalResources_Images.Tag = Link_Profile_LinkTree_NodeType.External_Resources_Images;
            node_ExternalResources_EmailID.Tag = Link_Profile_LinkTree_NodeType.Email_Address;
            node_ExternalResources_File.Tag = Link_Profile_LinkTree_NodeType.File_Links;
            
            node_DirectoryPath.ForeColor = System.Drawing.Color.Black;
            node_ExternalLinks.ForeColor = System.Drawing.Color.Black;
            node_LinkBroked.ForeColor = System.Drawing.Color.Red;
            node_ExternalResources_JS.ForeColor = System.Drawing.Color.Red;
            
            node_ExternalResources_Images.ForeColor = System.Drawing.Color.Black;
            node_ExternalResources_CSS.ForeColor = System.Drawing.Color.Black;
            node_ExternalResources_File.ForeColor = System.Drawing.Color.Black;
            node_ExternalResources_EmailID.ForeColor = System.Drawing.Color.Black;

            // The root key is seeded with the total link count. The key loop below skips the root
            // key, so this count never appears as a child node.
            domainSummary.Add(sDomain.ToLowerInvariant(), SS.SiteLinks.Count);
            int brokenCount = 0;

            // The case choice happens in order: a trailing '/' is dropped first, otherwise
            // anything from '?' onward is dropped. A URL that ends in '/' therefore keeps its
            // query text.
            foreach (KeyValuePair<int, LinkTree> sLink in SS.SiteLinks)
            {
                sDomain = "";

                if (sLink.Value.IsBrokenLink) 
                    brokenCount++;

                if (sLink.Value.URL.EndsWith("/")) 
                    sDomain = sLink.Value.URL.EndsWith("/") ? sLink.Value.URL.Substring(0, sLink.Value.URL.Length - 1) : sLink.Value.URL;
                else if (sLink.Value.URL.Contains("?")) 
                    sDomain = sLink.Value.URL.Substring(0, sLink.Value.URL.IndexOf('?'));
                else 
                    sDomain = sLink.Value.URL;

                // The key is computed on the URL after UtilS.Trim_ProtocolText.
                sDomain = UtilS.Trim_ProtocolText(sDomain);

                // External links are keyed by the text before the first '/'. For example,
                // "cdn.example.com/lib/a.js" gives "cdn.example.com".
                if (sLink.Value.ExternalDomain)
                {
                    linkCount_ExternalDomains += 1;
                    sDomain = sDomain.Contains("/") ? sDomain.Substring(0, sDomain.IndexOf('/')) : sDomain;
                }
                else
                {
                    // Internal links need at least two '/' to be grouped. For example,
                    // "site.com/page" has one and is skipped from both dictionaries, while
                    // "site.com/a/page" is keyed "site.com/a".
                    if (UtilS.CharCount(sDomain, '/') < 2) 
                        continue;
                    sDomain = sDomain.Substring(0, sDomain.LastIndexOf('/'));
                }

                // Keys are lowercased so that differently cased paths share one bucket and match
                // the lowercase node Tags.
                sDomain = sDomain.ToLowerInvariant();

                if (domainSummary.ContainsKey(sDomain)) 
                    domainSummary[sDomain] = domainSummary[sDomain] + 1;
                else 
                    domainSummary.Add(sDomain, 1);

                List<LinkTree> domainLinks = null;

                // The Contains check below keeps the same LinkTree from being listed twice under
                // one key.
                if (LinksByDomain_List.ContainsKey(sDomain))
                    domainLinks = LinksByDomain_List[sDomain];

                if (domainLinks == null)
                {
                    domainLinks = new List<LinkTree>();
                    domainLinks.Add(sLink.Value);
                    LinksByDomain_List.Add(sDomain, domainLinks);
                }
                else if (!domainLinks.Contains(sLink.Value))
                {
                    domainLinks.Add(sLink.Value);
                }
            }

            // The keys are sorted alphabetically and copied into a new dictionary. The child nodes
            // are then added in the order this new dictionary enumerates.
            domainSummary = domainSummary.OrderBy(d => d.Key).ToDictionary(d => d.Key, d => d.Value);
            string keyText = node_DirectoryPath.Text.ToLowerInvariant();
            string itemText = "";
            // Demo-mode cap on email nodes. The counter is post-incremented and compared with <=
            // 2, so values 0, 1 and 2 pass and at most three mailto nodes are added.
            int SiteLinks_DumpLimitedTo10 = 2;
            int SiteLinks_DumpLimitedTo10_Counter = 0;

            foreach (string ds in domainSummary.Keys)
            {
                // The root itself is the parent node, not a child of itself.
                if (ds == keyText) continue;

                // A key that begins with the root text becomes a directory child labelled with the
                // remainder. For example, key "site.com/docs" with 5 links under root "site.com"
                // shows "/docs (5)".
                if (ds.StartsWith(keyText))
                {
                    itemText = ds.Substring(keyText.Length) + " (" + domainSummary[ds].ToString() + ")";
                    node_LinkItem = node_DirectoryPath.Nodes.Add(ds, itemText);
                    node_LinkItem.ForeColor = System.Drawing.Color.Black;
                    node_LinkItem.Tag = ds;
                }
                else if (ds.StartsWith("mailto:"))
                {
                    if (!Program.AppDataStore.DemoMode)
                    {
                        node_LinkItem = node_ExternalResources_EmailID.Nodes.Add(ds, ds + " (" + domainSummary[ds].ToString() + ")");
                        node_LinkItem.ForeColor = System.Drawing.Color.Black;
                        node_LinkItem.Tag = ds;
                    }
                    else if (SiteLinks_DumpLimitedTo10_Counter++ <= SiteLinks_DumpLimitedTo10)
                    {
                        node_LinkItem = node_ExternalResources_EmailID.Nodes.Add(ds, ds + " (" + domainSummary[ds].ToString() + ")");
                        node_LinkItem.ForeColor = System.Drawing.Color.Black;
                        node_LinkItem.Tag = ds;
                    }
                }
                else if (ds.StartsWith("file:"))
                {
                    node_LinkItem = node_ExternalResources_File.Nodes.Add(ds, ds + " (" + domainSummary[ds].ToString() + ")");
                    node_LinkItem.ForeColor = System.Drawing.Color.Black;
                    node_LinkItem.Tag = ds;
                }
                else
                {
                    // Every key that matches no earlier case falls under External Links. Keys for
                    // which Util.IsDomainBlocked returns true are grayed.
                    node_LinkItem = node_ExternalLinks.Nodes.Add(ds, ds + " (" + domainSummary[ds].ToString() + ")");

                    if (Util.IsDomainBlocked(ds))
                        node_LinkItem.ForeColor = System.Drawing.Color.Gray;
                    else
                        node_LinkItem.ForeColor = System.Drawing.Color.Black;

                    node_LinkItem.Tag = ds;
                }
            }
            
            // Resource children use the resource key as both text and Tag and show no count.
            foreach (KeyValuePair<string, CExternalContent> EC in SS.ExternalResources_Scripts) 
            {
                node_LinkItem = node_ExternalResources_JS.Nodes.Add(EC.Key);
                node_LinkItem.ForeColor = node_ExternalResources_JS.ForeColor;
                node_LinkItem.Tag = EC.Key;
            }

            foreach (KeyValuePair<string, CExternalContent> EC in SS.ExternalResources_CSSLink)
            {
                node_LinkItem = node_ExternalResources_CSS.Nodes.Add(EC.Key);
                node_LinkItem.ForeColor = node_ExternalResources_CSS.ForeColor;
                node_LinkItem.Tag = EC.Key;
            }

            foreach (KeyValuePair<string, CExternalContent> EC in SS.ExternalResources_IMG)
            {
                node_LinkItem = node_ExternalResources_Images.Nodes.Add(EC.Key);
                node_LinkItem.ForeColor = node_ExternalResources_Images.ForeColor;
                node_LinkItem.Tag = EC.Key;
            }

            // The "Refreshing data..." placeholder is removed only now, after all new nodes are
            // ready.
            LinkProfile_tvLinkTree.Nodes.Clear();            
            // The text changes to "Broken Link (n)". Refresh_MainLinkList looks for "(0)" in this
            // text to skip an empty scan.
            node_LinkBroked.Text = "Broken Link (" + brokenCount.ToString() + ")";
            // This counts external links, not external domains. For example, 40 links to 3 hosts
            // shows "(40)".
            node_ExternalLinks.Text = node_ExternalLinks.Text + " (" + linkCount_ExternalDomains.ToString() + ")";
            // Counts the file: child nodes created above, one per distinct key.
            node_ExternalResources_File.Text = node_ExternalResources_File.Text + " (" + node_ExternalResources_File.Nodes.Count.ToString() +")";
            LinkProfile_tvLinkTree.Nodes.Add(node_DirectoryPath);
            LinkProfile_tvLinkTree.Nodes.Add(node_ExternalLinks);
            LinkProfile_tvLinkTree.Nodes.Add(node_LinkBroked);
            LinkProfile_tvLinkTree.Nodes.Add(node_ExternalResources_JS);
            LinkProfile_tvLinkTree.Nodes.Add(node_ExternalResources_CSS);
            LinkProfile_tvLinkTree.Nodes.Add(node_ExternalResources_Images);
            LinkProfile_tvLinkTree.Nodes.Add(node_ExternalResources_EmailID);
            LinkProfile_tvLinkTree.Nodes.Add(node_ExternalResources_File);

            // The eight headers are always added, so the root node is selected. That fires
            // AfterSelect, and Refresh_MainLinkList returns early for the Domain_Root tag.
            if (LinkProfile_tvLinkTree.Nodes.Count > 0)
            {
                LinkProfile_tvLinkTree.SelectedNode = LinkProfile_tvLinkTree.Nodes[0];
                LinkProfile_tvLinkTree.Select();
            }
        }

        private void LinkProfile_tvLinkTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes without a usable Tag, such as the "Refreshing data..." placeholder, do
            // nothing.
            if (e.Node.Tag == null || String.IsNullOrEmpty(e.Node.Tag.ToString().Trim())) return;
            // Selections caused by expanding or collapsing a node do not reload the list.
            // Programmatic and user selections do.
            if (e.Action == TreeViewAction.Collapse || e.Action == TreeViewAction.Expand) return;
            string nodeData = e.Node.Tag.ToString().Trim();
            ManageEvent_After_TView_ItemSelect(nodeData, e.Node);
        }

        /// <summary>
        /// Chooses the list view for a node. A resource category node matches through its own Tag,
        /// and a resource child matches through its parent's Tag. Everything else goes to
        /// Refresh_MainLinkList. The whole control is disabled meanwhile, so the DoEvents calls
        /// inside the refreshes cannot start another selection.
        /// </summary>
        private void ManageEvent_After_TView_ItemSelect(string _tag, TreeNode _selectedNode)
        {
            string _parentName = string.Empty;

            try
            {
                this.Enabled = false;
                // _parentName gets Util.N2S of the parent's Tag, and that result is compared with
                // enum names. Root nodes leave it empty.
                if (_selectedNode.Parent != null && _selectedNode.Parent != null && _selectedNode.Parent.Tag != null)
                    _parentName = Util.N2S(_selectedNode.Parent.Tag);

                if (_parentName == Link_Profile_LinkTree_NodeType.External_Resources_Images.ToString() || _tag == Link_Profile_LinkTree_NodeType.External_Resources_Images.ToString())
                    Refresh_MainLinkList_ExternalResources(_tag, ContentType.IMG);
                else if (_parentName == Link_Profile_LinkTree_NodeType.External_Resources_Scripts.ToString() || _tag == Link_Profile_LinkTree_NodeType.External_Resources_Scripts.ToString())
                    Refresh_MainLinkList_ExternalResources(_tag, ContentType.File_JS);
                else if (_parentName == Link_Profile_LinkTree_NodeType.External_Resources_Stylesheets.ToString() || _tag == Link_Profile_LinkTree_NodeType.External_Resources_Stylesheets.ToString())
                    Refresh_MainLinkList_ExternalResources(_tag, ContentType.File_CSS);
                else
                    Refresh_MainLinkList(_tag, _selectedNode.Text);
            }
            catch (Exception ex)
            {
                // Errors go to Util.Assert rather than a message box.
                Util.Assert(ex);
            }
            finally
            {
                // Always re-enabled and focus returned to the tree. The list therefore lacks focus
                // when a refresh selects its first row.
                this.Enabled = true;
                LinkProfile_tvLinkTree.Focus();
            }
        }

        /// <summary>
        /// Lists external scripts, stylesheets or images of one ContentType from
        /// ExternalResources_MasterList. A category node lists every resource of that type, and a
        /// child node lists those on the same domain as its key. Each row's Tag holds the
        /// resource's LinkIDs string.
        /// </summary>
        private void Refresh_MainLinkList_ExternalResources(string _selectedTreeItem_Tag, ContentType _resourceType)
        {
            ListViewItem lvItem = null;
            string actualURL = "";
            int MAX_ItemsToDisplayIn_UpperSection = 0;
            try
            {
                // NumericUpDown values are decimals within 0..50000. If the conversion fails, 2000
                // rows is the fallback cap.
                MAX_ItemsToDisplayIn_UpperSection = Convert.ToInt32(nudMaxLinkToDisplay_UpperSection.Value);
            }
            catch
            {
                MAX_ItemsToDisplayIn_UpperSection = 2000;
            }

            try
            {
                LinkProfile_lvLinkListMain.Tag = "";
                LinkProfile_txtLinkDetails.Text = "";
                LinkProfile_tvLinkTree.Enabled = false;
                LinkProfile_lvLinkListMain.BeginUpdate();
                // Clear removes both items and columns, so the two columns for this view are
                // rebuilt each time.
                LinkProfile_lvLinkListMain.Clear();
                // Underscores in the Tag become spaces in the header. For example,
                // "External_Resources_Images" shows " [External Resources Images]".
                LinkProfile_lvLinkListMain.Columns.Add(" [" + _selectedTreeItem_Tag.Replace("_", " ") + "]", 500);
                LinkProfile_lvLinkListMain.Columns.Add("Reference Count", 120);

                CExternalContent exContent = null;
                bool isExternalRes = false;
                // True only when the category node itself, rather than one of its children, was
                // selected.
                isExternalRes = _selectedTreeItem_Tag == Link_Profile_LinkTree_NodeType.External_Resources_Images.ToString()
                    || _selectedTreeItem_Tag == Link_Profile_LinkTree_NodeType.External_Resources_Scripts.ToString()
                    || _selectedTreeItem_Tag == Link_Profile_LinkTree_NodeType.External_Resources_Stylesheets.ToString(); 
                
                // For a category node and a master list above the SSFeatures threshold, the list
                // stays empty. The finally block still restores the tree and status.
                if (
                    (isExternalRes)
                    && (Program.AppDataStore.SS.ExternalResources_MasterList.Keys.Count > SSFeatures.LinkProfiler_NoItemDisplayIfRootFolderSelected_ExternalResources)
                    )
                {
                    return;
                }

                // A lowercase copy of the child node's key, used in the domain comparison below.
                string selectedKey = _selectedTreeItem_Tag.ToLowerInvariant().Trim();
                string TargetCount = Program.AppDataStore.SS.ExternalResources_MasterList.Keys.Count.ToString();
                int Counter = 0;

                foreach (string resourceKey in Program.AppDataStore.SS.ExternalResources_MasterList.Keys)
                {
                    // The cap limits rows shown; Counter counts keys scanned, of every type, for
                    // the status text only.
                    if (LinkProfile_lvLinkListMain.Items.Count >= MAX_ItemsToDisplayIn_UpperSection)
                        break;
                    // DoEvents for each scanned key keeps the window painting during long scans.
                    Status = "Scanning item..." + Counter++.ToString() + "/ " + TargetCount;
                    Application.DoEvents();
                    exContent = Program.AppDataStore.SS.ExternalResources_MasterList[resourceKey];

                    // Keys of other content types are skipped but still counted in the status
                    // text.
                    if (exContent.ResourseType != _resourceType)
                        continue;

                    // Category nodes take every resource of the type. Child nodes keep only the
                    // resources for which RulePlayer.Check_If_URI_Domain_Is_Same accepts the key
                    // and the URI.
                    if (isExternalRes || RulePlayer.Check_If_URI_Domain_Is_Same( selectedKey,exContent.URI.ToLowerInvariant()) )
                    {
                        actualURL = UtilS.Trim_ProtocolText(exContent.URI);
                        lvItem = new ListViewItem();
                        // The LinkIDs string stored here makes LinkProfile_ShowLinkParents pass
                        // this row to the external-resource variant when the string contains '|'.
                        lvItem.Tag = exContent.LinkIDs;
                        lvItem.Text = actualURL; 
                        lvItem.SubItems.Add(exContent.GetParentLinksCount().ToString());
                        LinkProfile_lvLinkListMain.Items.Add(lvItem);
                    }
                }

                // Selecting row 0 raises SelectedIndexChanged, which clears the text because the
                // list lacks focus. The explicit call after it then fills the references.
                if (menuItem_AutoRefreshSourceList.Checked && LinkProfile_lvLinkListMain.Items.Count > 0)
                {
                    LinkProfile_lvLinkListMain.Items[0].Selected = true;
                    LinkProfile_ShowLinkParents_ExternalResource();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error encountered...[Error: " + ex.Message + "]", "Refresh Link Profile");
            }
            finally
            {
                // Runs after every return and error as well, so the tree is always re-enabled and
                // EndUpdate always pairs with BeginUpdate.
                Status = "Ready";
                LinkProfile_tvLinkTree.Enabled = true;
                LinkProfile_lvLinkListMain.EndUpdate();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Lists site links for a directory or external-domain node from LinksByDomain_List, or for
        /// Broken Links by scanning all SiteLinks. The Domain_Root and External_Links category
        /// nodes leave the list empty. Each row's Tag is an integer LinkID that the Show* methods
        /// convert back.
        /// </summary>
        private void Refresh_MainLinkList(string selectedTreeItem_Tag, string selectedTreeItem_Text)
        {
            // The unmodified tag is kept for the dictionary lookup. The tree keys were built in
            // lowercase, so it already matches.
            string currPath = selectedTreeItem_Tag;
            ListViewItem lvItem = null;
            string actualURL = "";
            int MAX_ItemsToDisplayIn_UpperSection = 0;
            try
            {
                MAX_ItemsToDisplayIn_UpperSection = Convert.ToInt32(nudMaxLinkToDisplay_UpperSection.Value);
            }
            catch
            {
                MAX_ItemsToDisplayIn_UpperSection = 2000;
            }

            try
            {
                LinkProfile_lvLinkListMain.Tag = "";
                LinkProfile_txtLinkDetails.Text = "";
                LinkProfile_tvLinkTree.Enabled = false;
                LinkProfile_lvLinkListMain.BeginUpdate();

                LinkProfile_lvLinkListMain.Clear();
                
                // Eight columns. The SubItems added for each row below must follow this same
                // order.
                LinkProfile_lvLinkListMain.Columns.Add("  [" + selectedTreeItem_Tag.Replace("_", " ") + "]", 500);
                LinkProfile_lvLinkListMain.Columns.Add("Link Verified", 80);
                LinkProfile_lvLinkListMain.Columns.Add("Status Code", 80);
                LinkProfile_lvLinkListMain.Columns.Add("Request Error", 80);
                LinkProfile_lvLinkListMain.Columns.Add("Nested Links", 70);
                LinkProfile_lvLinkListMain.Columns.Add("Link Ignored", 80);

                LinkProfile_lvLinkListMain.Columns.Add("Resolved URI", 400);

                LinkProfile_lvLinkListMain.Columns.Add("Original URI", 400);

                // The category enum names are lowercased to compare with the lowercased tag.
                selectedTreeItem_Tag = selectedTreeItem_Tag.ToLowerInvariant().Trim();
                bool isDomain_Root = (selectedTreeItem_Tag == Link_Profile_LinkTree_NodeType.Domain_Root.ToString().ToLowerInvariant());
                bool isDomain_External = (selectedTreeItem_Tag == Link_Profile_LinkTree_NodeType.External_Links.ToString().ToLowerInvariant());
                bool isDomain_BrokenLink = (selectedTreeItem_Tag == Link_Profile_LinkTree_NodeType.Broken_Links.ToString().ToLowerInvariant());
                // True for every non-category tag (directory, domain, mailto and file keys), and
                // also for the Email_Address and File_Links category names.
                bool _doNotShowDomainSpecificLinks = (!isDomain_Root && !isDomain_External && !isDomain_BrokenLink);

                // The root and External Links headers list nothing, and the finally block still
                // restores the state.
                if (isDomain_Root || isDomain_External) return;
                // Skips the full scan when the Broken Links header reports zero.
                if (isDomain_BrokenLink && selectedTreeItem_Text.Contains("(0)")) return;

                int Counter = 0;
                string TargetCount = "";

                // Keys absent from LinksByDomain_List, such as unknown category names, produce an
                // empty list.
                if (_doNotShowDomainSpecificLinks && LinksByDomain_List != null && LinksByDomain_List != null && LinksByDomain_List.ContainsKey(currPath))
                {
                    TargetCount = LinksByDomain_List[currPath].Count.ToString();

                    foreach (LinkTree LT in LinksByDomain_List[currPath])
                    {
                        // The cap counts rows added here. For example, with the default 500, a
                        // bucket of 1200 links shows its first 500.
                        if (Counter >= MAX_ItemsToDisplayIn_UpperSection)
                            break;

                        Status = "Adding domain link [" + Counter++.ToString() + "/ " + TargetCount + "]";
                        Application.DoEvents();

                        lvItem = new ListViewItem();
                        // The integer LinkID is read back with Convert.ToInt32 by the parent,
                        // nested and header views.
                        lvItem.Tag = LT.LinkID;
                        lvItem.Text = String.IsNullOrEmpty(LT.PageTitle) ? LT.URL : LT.PageTitle;
                        lvItem.SubItems.Add(LT.URI_Request_SentToServer ? "Yes" : "No");
                        // HttpStatusCode.Unused serves as the "not requested" marker and is shown
                        // as "Unknown".
                        lvItem.SubItems.Add(LT.StatusCode == HttpStatusCode.Unused ? "Unknown" : LT.StatusCode.ToString());
                        lvItem.SubItems.Add(LT.DocumentRequest_Error);
                        // The nested count is meaningful only after the page was fetched, so "?"
                        // is shown otherwise.
                        lvItem.SubItems.Add(LT.URI_Request_SentToServer ? LT.ChildLinksCount.ToString() : "?");
                        lvItem.SubItems.Add(LT.ContainsInvalidExpression ? "Yes" : "No");
                        lvItem.SubItems.Add(LT.URL);
                        // Only a leading "about:" is removed from the original URL.
                        lvItem.SubItems.Add(System.Text.RegularExpressions.Regex.Replace(LT.OriginalURL, "^about:", ""));

                        // The order sets the precedence. Broken or invalid links are red even with
                        // a 200 status. Verified external 200 links are black, verified internal
                        // 200 links are blue, and all others are dark gray.
                        if (LT.IsBrokenLink || LT.ContainsInvalidExpression)
                            lvItem.ForeColor = System.Drawing.Color.Red;
                        else if (LT.ExternalDomain && LT.URI_Request_SentToServer && LT.StatusCode == System.Net.HttpStatusCode.OK)
                            lvItem.ForeColor = System.Drawing.Color.Black;
                        else if (LT.URI_Request_SentToServer && LT.StatusCode == System.Net.HttpStatusCode.OK)
                            lvItem.ForeColor = System.Drawing.Color.Blue;
                        else
                            lvItem.ForeColor = System.Drawing.Color.DarkGray;

                        LinkProfile_lvLinkListMain.Items.Add(lvItem);
                    }

                    if (menuItem_AutoRefreshSourceList.Checked && LinkProfile_lvLinkListMain.Items.Count > 0)
                    {
                        LinkProfile_lvLinkListMain.Items[0].Selected = true;
                        LinkProfile_ShowLinkParents();
                    }
                }

                // The root returned earlier, so only Broken Links reaches the full scan. Directory
                // and domain nodes stop here.
                if (!isDomain_BrokenLink && !isDomain_Root) return;
                Counter = 0;                
                TargetCount = Program.AppDataStore.SS.SiteLinks.Count.ToString();

                foreach (KeyValuePair<int, LinkTree> sLink in Program.AppDataStore.SS.SiteLinks)
                {
                    // The cap limits rows added, not links scanned, so broken links found after
                    // the first capped number of site links are listed too.
                    if (LinkProfile_lvLinkListMain.Items.Count >= MAX_ItemsToDisplayIn_UpperSection)
                        break;

                    Status = "Scanning site links...[" + Counter++.ToString() + "/ " + TargetCount + "]";
                    Application.DoEvents();

                    // A lowercase, trimmed URL for the prefix filter below.
                    actualURL = UtilS.Trim_ProtocolText(sLink.Value.URL.ToLowerInvariant());

                    // The Include Skipped/Ignored option applies only in this scan. The
                    // LinksByDomain_List path above lists invalid-expression links regardless of
                    // the option.
                    if (!sLink.Value.ContainsInvalidExpression || menuItem_IncludeSkippedLinks.Checked)
                    {
                        // Since only Broken Links reaches this point, the IsBrokenLink filter is
                        // the one that takes effect.
                        if (isDomain_Root && sLink.Value.ExternalDomain) continue;
                        if (isDomain_BrokenLink && !sLink.Value.IsBrokenLink) continue;
                        if (isDomain_External && !sLink.Value.ExternalDomain) continue;

                        if (!isDomain_External && !isDomain_Root && !isDomain_BrokenLink && !actualURL.StartsWith(selectedTreeItem_Tag))
                            continue;

                        lvItem = new ListViewItem();
                        lvItem.Tag = sLink.Value.LinkID;
                        lvItem.Text = String.IsNullOrEmpty(sLink.Value.PageTitle) ? sLink.Value.URL : sLink.Value.PageTitle;
                        lvItem.SubItems.Add(sLink.Value.URI_Request_SentToServer ? "Yes" : "No");
                        lvItem.SubItems.Add(sLink.Value.StatusCode == HttpStatusCode.Unused ? "Unknown" : sLink.Value.StatusCode.ToString());
                        lvItem.SubItems.Add(sLink.Value.DocumentRequest_Error);
                        lvItem.SubItems.Add(sLink.Value.URI_Request_SentToServer ? sLink.Value.ChildLinksCount.ToString() : "?");
                        lvItem.SubItems.Add(sLink.Value.ContainsInvalidExpression ? "Yes" : "No");
                        lvItem.SubItems.Add(sLink.Value.URL);
                        lvItem.SubItems.Add(System.Text.RegularExpressions.Regex.Replace(sLink.Value.OriginalURL, "^about:", ""));

                        if (sLink.Value.IsBrokenLink || sLink.Value.ContainsInvalidExpression)
                            lvItem.ForeColor = System.Drawing.Color.Red;
                        else if (sLink.Value.ExternalDomain && sLink.Value.URI_Request_SentToServer && sLink.Value.StatusCode == System.Net.HttpStatusCode.OK)
                            lvItem.ForeColor = System.Drawing.Color.Black;
                        else if (sLink.Value.URI_Request_SentToServer && sLink.Value.StatusCode == System.Net.HttpStatusCode.OK)
                            lvItem.ForeColor = System.Drawing.Color.Blue;
                        else
                            lvItem.ForeColor = System.Drawing.Color.DarkGray;

                        LinkProfile_lvLinkListMain.Items.Add(lvItem);
                    }
                }

                if (menuItem_AutoRefreshSourceList.Checked && LinkProfile_lvLinkListMain.Items.Count > 0 )
                {
                    LinkProfile_lvLinkListMain.Items[0].Selected = true;
                    LinkProfile_ShowLinkParents();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error encountered...[Error: " + ex.Message + "]", "Refresh Link Profile");
            }
            finally
            {
                Status = "Ready";
                LinkProfile_tvLinkTree.Enabled = true;
                LinkProfile_lvLinkListMain.EndUpdate();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Writes the URLs of the pages that reference the selected row into the text box. It reads
        /// the row's integer ID, splits that link's ParentsID and resolves each parent ID by
        /// scanning SiteLinks. At most the lower-section limit of URLs is written.
        /// </summary>
        private void LinkProfile_ShowLinkParents()
        {
            int parentLinkID = 0;
            int listedCount = 0;
            int LinkID = 0;
            
            try
            {
                StringBuilder sb = new StringBuilder();
                
                if (LinkProfile_lvLinkListMain.SelectedItems.Count < 1) 
                    return;
                
                object currItem = LinkProfile_lvLinkListMain.SelectedItems[0].Tag;

                // A Tag containing '|' comes from the external-resource list, so that variant
                // handles it.
                if (currItem != null && Util.N2S(currItem).Contains("|"))
                {
                    LinkProfile_ShowLinkParents_ExternalResource();
                    return;
                }
                
                Status = "Please wait while updating reference details...";
                sb.AppendLine("The selected URL has been referenced from following pages:");
                sb.AppendLine("========================================================" + Environment.NewLine);

                try
                {
                    // Non-positive IDs show nothing. A Tag that fails conversion leaves LinkID at
                    // 0 and goes on to the lookup below, where any exception is reported by the
                    // outer catch.
                    if (Convert.ToInt32(currItem) > 0)
                        LinkID = Convert.ToInt32(currItem);
                    else
                        return;
                }
                catch 
                { }

                LinkTree LT = Program.AppDataStore.SS.SiteLinks[LinkID];
                if (LT == null) return;
                if (String.IsNullOrEmpty(LT.ParentsID))
                {
                    LinkProfile_txtLinkDetails.Text = "No source located...";
                    return;
                }

                // ParentsID holds '|'-separated IDs, and empty entries are dropped. For example,
                // "|12|40|" gives "12" and "40".
                string[] tempLinkStrings = LT.ParentsID.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                
                if (tempLinkStrings == null || tempLinkStrings.Length == 0)
                {
                    LinkProfile_txtLinkDetails.Text = "No source located...";
                    return;
                }

                int MAX_ItemsToDisplayIn_LowerSection = Convert.ToInt32(nudMaxLinkToDisplay_BottomSection.Value);

                foreach (string s in tempLinkStrings)
                {
                    try
                    {
                        // Entries that are not integers are skipped.
                        parentLinkID = Convert.ToInt32(s);
                    }
                    catch { continue; }

                    // Each parent ID triggers a full pass over SiteLinks.Values, so the cost is
                    // the number of parents times the number of links. Both loops stop once the
                    // limit is reached.
                    foreach (LinkTree idxLK in Program.AppDataStore.SS.SiteLinks.Values)
                    {
                        if (idxLK.LinkID == parentLinkID)
                        {
                            sb.AppendLine(idxLK.URL);
                            listedCount++;
                        }
                        if (listedCount >= MAX_ItemsToDisplayIn_LowerSection)
                            break;
                    }

                    if (listedCount >= MAX_ItemsToDisplayIn_LowerSection) break;
                }

                LinkProfile_txtLinkDetails.SuspendLayout();
                // Replaces rather than appends, so earlier details are discarded. The finally
                // block resumes layout and resets the status on every path, including the early
                // returns.
                LinkProfile_txtLinkDetails.Text = sb.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error encountered...[Error: " + ex.Message + "]", "Show Link Reference");
            }
            finally
            {
                Status = "Ready";
                LinkProfile_txtLinkDetails.ResumeLayout();
            }
        }

        /// <summary>
        /// Writes the referencing pages for an external-resource row, whose Tag is a '|'-separated
        /// ID string. Each ID is looked up directly with ContainsKey, with no scan. For example,
        /// Tag "|5|9" is trimmed to "5|9" and lists the URLs of links 5 and 9.
        /// </summary>
        private void LinkProfile_ShowLinkParents_ExternalResource()
        {
            int parentLinkID = 0;
            try
            {
                StringBuilder sb = new StringBuilder();
                string LinkIDs = "";

                if (LinkProfile_lvLinkListMain.SelectedItems.Count < 1) 
                    return;
                
                object itemTag = LinkProfile_lvLinkListMain.SelectedItems[0].Tag;

                if (itemTag == null) 
                    return;

                Status = "Please wait while updating reference details...";
                sb.AppendLine("The selected URL has been referenced from following pages:");
                sb.AppendLine("========================================================" + Environment.NewLine);
                LinkIDs = itemTag.ToString().Trim();                
                
                if (LinkIDs.StartsWith("|")) LinkIDs = LinkIDs.Substring(1);                
                string[] tempLinkStrings = LinkIDs.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                
                int MAX_ItemsToDisplayIn_LowerSection = Convert.ToInt32(nudMaxLinkToDisplay_BottomSection.Value);
                int listedCount = 0;

                foreach (string s in tempLinkStrings)
                {
                    try
                    { parentLinkID = Convert.ToInt32(s); }
                    catch { parentLinkID = -1; }
                    
                    if (Program.AppDataStore.SS.SiteLinks.ContainsKey(parentLinkID))
                    {
                        sb.AppendLine(Program.AppDataStore.SS.SiteLinks[parentLinkID].URL);

                        // The URL is appended before the pre-increment test, so a limit of 200
                        // stops after the 200th line.
                        if (++listedCount >= MAX_ItemsToDisplayIn_LowerSection)
                            break;
                    }
                }

                LinkProfile_txtLinkDetails.SuspendLayout();
                LinkProfile_txtLinkDetails.Text = sb.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error encountered...[Error: " + ex.Message + "]", "Show Link Reference");
            }
            finally
            {
                Status = "Ready";
                LinkProfile_txtLinkDetails.ResumeLayout();
            }
        }

        /// <summary>
        /// Lists the URLs of links that name the selected row's ID in their ParentsID, up to the
        /// lower-section limit.
        /// </summary>
        private void LinkProfile_ShowNestedLink()
        {
            try
            {
                string LinkIDs = "";
                StringBuilder sb = new StringBuilder();
                // Cleared first, so every early return below leaves the box empty.
                LinkProfile_txtLinkDetails.Text = "";

                sb.AppendLine("The selected URL has references to following pages");
                sb.AppendLine("=================================================" + Environment.NewLine);

                if (LinkProfile_lvLinkListMain.SelectedItems.Count < 1) 
                    return;
                
                object itemTag = LinkProfile_lvLinkListMain.SelectedItems[0].Tag;
                if (itemTag == null) return;

                int selectedLinkID = -1;
                LinkTree lt = null;

                // A failed conversion or lookup leaves lt null.
                try
                {
                    selectedLinkID = Convert.ToInt32(itemTag);
                    lt = Program.AppDataStore.SS.SiteLinks[selectedLinkID];
                }
                catch 
                { }

                // Without a debugger attached, the method stops when the link is unknown or has no
                // children. Under a debugger the scan always runs.
                if (!System.Diagnostics.Debugger.IsAttached)
                {
                    if (lt == null || lt.ChildLinksCount < 1)
                    {
                        LinkProfile_txtLinkDetails.Text = "Not able to found any child link for selected item.";
                        return;
                    }
                }

                // The raw Tag text is matched against ParentsID entries below.
                LinkIDs = itemTag.ToString().Trim();

                int MAX_ItemsToDisplayIn_LowerSection = Convert.ToInt32(nudMaxLinkToDisplay_BottomSection.Value);
                int listedCount = 0;

                foreach (LinkTree LT in Program.AppDataStore.SS.SiteLinks.Values)
                {
                    if (String.IsNullOrEmpty(LT.ParentsID)) continue;
                    if (listedCount >= MAX_ItemsToDisplayIn_LowerSection) break;
                    // Children are found by scanning every link whose ParentsID, with spaces
                    // removed, holds the selected ID as a whole "|" entry. The cost is therefore
                    // one full pass over SiteLinks per request.
                    if ((LT.ParentsID.Replace(" ", "") + "|").Contains("|" + LinkIDs + "|"))
                    {
                        sb.AppendLine(LT.URL);
                        listedCount++;
                    }
                }

                LinkProfile_txtLinkDetails.Text = sb.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error encountered...[Error: " + ex.Message + "]", "Show Nested Links");
            }
        }

        /// <summary>
        /// Shows the stored HTTP response header of the selected verified link as "name: value"
        /// lines. Rows with non-integer Tags, such as external resources, show nothing.
        /// </summary>
        private void LinkProfile_ShowPageHeader()
        {
            try
            {
                LinkProfile_txtLinkDetails.Text = "";
                if (LinkProfile_lvLinkListMain.SelectedItems.Count < 1) 
                    return;
                
                object itemTag = LinkProfile_lvLinkListMain.SelectedItems[0].Tag;
                
                if (itemTag == null) return;
                int LinkID = -1;

                try
                {
                    LinkID = Convert.ToInt32(itemTag);
                }
                catch
                {
                    return;
                }

                if (LinkID < 0) return;
                // IDs that are not in SiteLinks leave the box empty, with no message.
                if (!Program.AppDataStore.SS.SiteLinks.ContainsKey(LinkID)) return;

                LinkTree LT = Program.AppDataStore.SS.SiteLinks[LinkID];

                // Headers exist only for links that were requested and stored one.
                if (!LT.URI_Request_SentToServer || String.IsNullOrEmpty(LT.HTTPheader))
                {
                    LinkProfile_txtLinkDetails.Text = "Cannot display page header for selected link because link was not verified from server or becasue link was broken/skipped!";
                    return;
                }

                // HTTPheader is split by Util.StringToNameValueCollection with "||" and "|" as the
                // separators. An empty result shows nothing.
                NameValueCollection tempNVC = Util.StringToNameValueCollection(LT.HTTPheader, "||", "|");
                if (tempNVC == null || tempNVC.Count == 0) return;
                foreach (string s in tempNVC.Keys)
                {
                    // Each key appends one line, the key and its value joined by ": ", to the
                    // box's Text.
                    LinkProfile_txtLinkDetails.Text += s + ": " + tempNVC[s] + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error encountered...[Error: " + ex.Message + "]", "Show Page Header");
            }
        }
        #endregion Tab 'Link Profile'

        #region Menu Events
        /// <summary>
        /// CheckOnClick is not set on these items, so each click handler flips Checked itself. The
        /// new value is read only at the next list refresh or selection.
        /// </summary>
        private void menuItem_AutoRefreshSourceList_Click(object sender, EventArgs e)
        {
            menuItem_AutoRefreshSourceList.Checked = !menuItem_AutoRefreshSourceList.Checked;
        }

        private void menuItem_IncludeSkippedLinks_Click(object sender, EventArgs e)
        {
            menuItem_IncludeSkippedLinks.Checked = !menuItem_IncludeSkippedLinks.Checked;
        }

        /// <summary>
        /// The same action as pressing Enter in the list. It works whether or not auto refresh is
        /// on.
        /// </summary>
        private void menuItem_ShowLinkReference_Click(object sender, EventArgs e)
        {
            LinkProfile_ShowLinkParents();
        }

        private void menuItem_ShowNestedLinks_Click(object sender, EventArgs e)
        {
            LinkProfile_ShowNestedLink();
        }

        private void menuItem_showPageHeader_Click(object sender, EventArgs e)
        {
            LinkProfile_ShowPageHeader();
        }

        private void LinkProfile_lvLinkListMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)13 is Enter, which refreshes the references even when auto refresh is off.
            if (e.KeyChar == (char)13)
            {
                LinkProfile_ShowLinkParents();
            }

        }
        #endregion Menu Events

        private void menuItem_howItWorks_Click(object sender, EventArgs e)
        {
            UserControls.UC_MoreInfoLink.ShowHelpText(this.HowItWorks_HelpText, "SiteXposure: Help");
        }

        private void menuItem_showLinkTree_Click(object sender, EventArgs e)
        {
            // Collapsing hides the tree panel, and the check mark follows the resulting state.
            splitContainerMain.Panel1Collapsed = !splitContainerMain.Panel1Collapsed;
            menuItem_showLinkTree.Checked = !splitContainerMain.Panel1Collapsed;
        }

        /// <summary>
        /// Assigning ListViewItemSorter re-sorts the rows with a comparer for the clicked column.
        /// The list is disabled and the status set during the sort.
        /// </summary>
        private void LinkProfile_lvLinkListMain_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                Status = "Please wait while sorting items...";
                LinkProfile_lvLinkListMain.Enabled = false;
                LinkProfile_lvLinkListMain.SuspendLayout();
                this.LinkProfile_lvLinkListMain.ListViewItemSorter = new ListViewItemComparer(e.Column);
            }
            catch (Exception ex)
            {
                Util.ShowError("Sort List View", ex);
            }
            finally
            {
                LinkProfile_lvLinkListMain.Enabled = true;
                LinkProfile_lvLinkListMain.ResumeLayout();
                Status = "Ready";
                Application.DoEvents();
            }
        }

        /// <summary>
        /// User selection with auto refresh on shows the references. Any other selection change,
        /// including a programmatic one while the tree has focus, clears the details box.
        /// </summary>
        private void LinkProfile_lvLinkListMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LinkProfile_lvLinkListMain.Focused
                && menuItem_AutoRefreshSourceList.Checked)
            {
                LinkProfile_ShowLinkParents();
            }
            else
            {
                LinkProfile_txtLinkDetails.Text = "";
            }
        }
    }
}
