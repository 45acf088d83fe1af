/*
 * Hosts a WebBrowser control and adds inspection tools around it. Navigation comes from the URL
 * combo, the Enter key or the toolbar buttons. webBrowser_DocumentCompleted is the hub: once a
 * page's markup looks complete it clears the inspection tabs, reloads the page-link list,
 * reapplies the body font size, hands the document to TheWebRequest and rebuilds the element list.
 * The Insider View and Text View handlers then read elements and cached markup back through
 * TheWebRequest, and txtOthers_Text serves as a running log that most handlers prepend to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace PrilaTix
{
    [ComVisible(true)]
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    public partial class CPowerBrowser : Form
    {
        /// <summary>
        /// Counts DocumentCompleted events since the last one whose content looked like a whole
        /// page; it is static, so every instance of this form shares one count.
        /// </summary>
        static int DocumentCompleted_EventCounter;

        /// <summary>
        /// Body style string reapplied after each complete page; the font-size buttons overwrite it
        /// with the style the browser reports back.
        /// </summary>
        string Default_TextSize = "font-size:xx-small;";        
        /// <summary>
        /// An empty value means the form opens without navigating anywhere.
        /// </summary>
        string defaultURLToLaunch = "";
        /// <summary>
        /// Cleared by RefreshURL and refilled from document.cookie by GetCookie.
        /// </summary>
        string sessionCookie = "";

        public CPowerBrowser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the URL so Browser_Load can navigate to it once the form has loaded.
        /// </summary>
        public CPowerBrowser(string _defaultURL)
        {
            InitializeComponent();
            defaultURLToLaunch = _defaultURL;
        }

        
        /// <summary>
        /// Prepends the new address to the log, so the newest entry is always on top.
        /// </summary>
        private void webBrowser_LocationChanged(object sender, EventArgs e)
        {
            if (webBrowser.Url != null)
            {
                txtOthers_Text.Text= "Location Changed   >>Changing the location to:" + webBrowser.Url.ToString() + Environment.NewLine + txtOthers_Text.Text;   
            }
        }
                
        /// <summary>
        /// Lays out the tab control, copies the script-error setting to the browser and, if a start
        /// URL was given, navigates to it.
        /// </summary>
        private void Browser_Load(object sender, EventArgs e)
        {
            try
            {                
                // The tab control is placed 25 pixels below the hidden "Keep Working" checkbox and
                // sized to the form with small margins, then sent behind the other controls.
                tabMain.Top = chkResumeFormParsing.Top + 25;
                tabMain.Width = this.Width - 10;
                tabMain.Left = 5;
                tabMain.Height = this.Height - tabMain.Top - 25;
                tabMain.SendToBack();

                webBrowser.ScriptErrorsSuppressed = chkSupressScriptError.Checked;              

                if (defaultURLToLaunch.Length > 0)
                {
                    // Refresh and DoEvents let the combo repaint with the URL before Navigate
                    // starts loading.
                    cboURL.Text = defaultURLToLaunch;
                    cboURL.Refresh();
                    Application.DoEvents();
                   webBrowser.Navigate(defaultURLToLaunch);
                }
                
            }
            catch (Exception ex)
            {
                Util.Assert( ex);
            }
        }

        private void cmdNavigateBack_Click(object sender, EventArgs e)
        {
             webBrowser.GoBack();
        }

        private void cmdNavigateForward_Click(object sender, EventArgs e)
        {
            webBrowser.GoForward();
        }

        /// <summary>
        /// Empties the Insider View and Text View fields and the form list, so nothing from the
        /// previous page survives into the next one.
        /// </summary>
        void Reset_OtherTabs_UI()
        {
                        
                InsiderView_listbxHTMLTags.Items.Clear();
                InsiderView_TagInnerHTML.Text = "";
                InsiderView_TagOuterHTML.Text = "";
                InsiderView_TagInnerHTMLText.Text = "";
                InsiderView_TagOuterHTMLText.Text = "";
                txtHiddenFields.Text = "";
                txtHTMLSource.Text = "";
                cboFormList.Items.Clear();
        }
        
        /// <summary>
        /// Navigates to the URL typed or picked in cboURL, first clearing per-page state and
        /// recording the URL in the combo's history.
        /// </summary>
        private void RefreshURL()
        {
            try
            {
                this.Text = cboURL.Text.Trim();
                sessionCookie = string.Empty;
                 

                Reset_OtherTabs_UI();

                // Adds the untrimmed text to the history unless it is already listed or uses the
                // about: scheme; for example, "about:blank" is never added.
                if (!cboURL.Items.Contains(cboURL.Text) && !cboURL.Text.StartsWith("about:"))
                {   
                    cboURL.Items.Add(cboURL.Text);
                    
                }
                
                // Only non-blank text other than "about:blank" triggers navigation; the
                // "Loading..." tab caption is replaced in webBrowser_DocumentCompleted.
                if (cboURL.Text.Trim().Length > 0 && cboURL.Text.Trim() != "about:blank")
                {
                    tabPage_Browser.Text = "Loading...";
                    webBrowser.Navigate(cboURL.Text);
                }

                

            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        private void cmdGo_Click(object sender, EventArgs e)
        {
            RefreshURL();
        }

        private void txtRemarks_TextChanged(object sender, EventArgs e)
        {

        }
                
        /// <summary>
        /// Flips the visibility of the otherwise hidden log box.
        /// </summary>
        private void ToggleOthersTextVisibility(object sender, EventArgs e)
        {
            txtOthers_Text.Visible = !txtOthers_Text.Visible;
        }

        /// <summary>
        /// Walks the body's elements, collects hidden inputs and writes them to txtHiddenFields:
        /// first fields with values, then empty ones, then __EVENTVALIDATION and __VIEWSTATE last
        /// because of their length.
        /// </summary>
        private void cmdShowAll_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder filledFields = new StringBuilder();
                StringBuilder emptyFields = new StringBuilder();
                
                string VIEWSTATE = "";
                string EVENTVALIDATION = "";                
                string W = Environment.NewLine;                
                string _value = "";
                
                long CurElmIndex = 0;
                // The total comes from the whole document's All collection, while the loop below
                // walks only Body.All.
                long TotalElm = webBrowser.Document.All.Count;

                txtHiddenFields.Text = "";
                 
                

                HtmlElementCollection elems = webBrowser.Document.Body.All;

                foreach (HtmlElement elem in elems)
                {
                    try
                    {
                        CurElmIndex++;

                        // The label repaints per element and DoEvents lets other queued UI
                        // messages run during a long scan.
                        InsiderView_URL.Text = "HTML Element: " + CurElmIndex.ToString() + " of " + TotalElm.ToString();
                        InsiderView_URL.Refresh();
                        Application.DoEvents();

                        // Both tests are case-insensitive substring checks: any tag name
                        // containing "input" whose outer HTML mentions "hidden" anywhere counts.
                        if (elem.TagName.ToLower().Contains("input") && elem.OuterHtml.ToLower().Contains("hidden"))
                        {

                            // These two values are held aside rather than listed with the rest and
                            // are appended after the lists.
                            if (elem.Name.ToUpper().Contains("__VIEWSTATE"))
                            {
                                VIEWSTATE = elem.GetAttribute("value");
                            }
                            else if (elem.Name.ToUpper().Contains("__EVENTVALIDATION"))
                            {
                                EVENTVALIDATION = elem.GetAttribute("value");
                            }
                            else
                            {
                                _value = elem.GetAttribute("value");
                                // Name is preferred over id as the label; an empty value is listed
                                // only when the element has a name or an id, so anonymous empty
                                // inputs are dropped.
                                if ( _value.Length>0)
                                {
                                    filledFields.AppendLine((elem.Name.Length > 0 ? elem.Name : elem.Id) + ": " + _value);
                                }
                                else if (elem.Name.Length>0 || elem.Id.Length>0)
                                {                                    
                                    emptyFields.AppendLine((elem.Name.Length > 0 ? elem.Name : elem.Id) + ": ");
                                }
                            }
                        }

                        // When "Keep Working" is unchecked the scan stops after the first element.
                        if (!chkResumeFormParsing.Checked)
                        {
                            break;
                        }

                    }
                    catch (Exception ex) { Util.Assert(ex); }
                }

                
                InsiderView_URL.Text = "URL: " + webBrowser.Url.ToString();
                // Filled fields come before empty ones, separated by a blank line.
                txtHiddenFields.Text = "List of hidden fields: " + Environment.NewLine + "=================" + Environment.NewLine + Environment.NewLine + filledFields.ToString() + Environment.NewLine + emptyFields.ToString();
                

                if( EVENTVALIDATION.Length>0)
                txtHiddenFields.Text += W + W + "__EVENTVALIDATION: " + W + EVENTVALIDATION;

                if (VIEWSTATE.Length > 0)
                    txtHiddenFields.Text += W + W + "__VIEWSTATE: " + W + VIEWSTATE + W;
                




            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }

                      
        }

        private void txtURL_TextChanged(object sender, EventArgs e)
        {

        }

        private void cmdClearRemarks_Click(object sender, EventArgs e)
        {
            txtOthers_Text.Text = "";
        }

        /// <summary>
        /// Sets Enabled on every element in the body, showing progress in the button's caption;
        /// errors on single elements are ignored so the loop continues.
        /// </summary>
        void EnableAll_HTMLElements()
        {
            string _old_Caption = cmdEnableAll.Text;
            try
            {
                
                // The button is disabled while DoEvents runs inside the loop; the finally block
                // always re-enables it and restores its caption.
                cmdEnableAll.Enabled = false;

                long CurElmIndex = 0;
                long TotalElm = webBrowser.Document.All.Count;

                txtOthers_Text.Text = "";
                

                foreach (HtmlElement elem in webBrowser.Document.Body.All)
                {
                    try
                    {
                        CurElmIndex++;

                        cmdEnableAll.Text = "Item: " + CurElmIndex.ToString() + " of " + TotalElm.ToString();
                        cmdEnableAll.Refresh();
                        Application.DoEvents();
                         
                        // Setting Enabled to true on an element clears its disabled state in the
                        // page.
                        elem.Enabled = true;
                                                                        
                        if (!chkResumeFormParsing.Checked)
                        {
                            break;
                        }                             

                    }
                    catch (Exception)
                    {
                    }
                }



            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
            finally
            {
                cmdEnableAll.Enabled = true;
                cmdEnableAll.Text = _old_Caption;
            }
        }

        private void cmdEnableAll_Click(object sender, EventArgs e)
        {
            EnableAll_HTMLElements();
        }

        private void cmdClearHiddenFieldsList_Click(object sender, EventArgs e)
        {
            txtHiddenFields.Text = "";
        }

        /// <summary>
        /// Opens a new, modeless Form1 on each click.
        /// </summary>
        private void cmdOpenConverterForm_Click(object sender, EventArgs e)
        {
            Form1 f = new Form1();

            f.Show(); 
        }
                
        /// <summary>
        /// Formats the strings held in TheWebRequest._CookieCollection into txtCookieList, one
        /// entry per cookie.
        /// </summary>
        void UpdateCookieList(string _URL)
        {
            try
            {

                // With no entries it returns early and leaves the previous list on screen.
                if (TheWebRequest._CookieCollection == null || TheWebRequest._CookieCollection.Length == 0)
                    return;

                // The entry count is passed as the builder's initial capacity only.
                StringBuilder s = new StringBuilder(TheWebRequest._CookieCollection.Length);
                s.AppendLine("Cookie list:" + _URL + Environment.NewLine + "===================================" + Environment.NewLine);
                string[] cookieParts;

                foreach (string cook in TheWebRequest._CookieCollection)
                {
                    // Each entry is split on every '='. For example, "sid=abc" gives "[sid: abc]",
                    // "flag" gives "[flag<empty>]", and "a=b=c" prints a, b and c on separate
                    // lines between dashed rules.
                    cookieParts = cook.Split(new char[] { '=' });

                    if (cookieParts.Length < 2)
                    {
                        s.AppendLine("[" + cookieParts[0] + "<empty>]");
                    }
                    else if(cookieParts.Length == 2)
                    {
                        s.AppendLine("[" + cookieParts[0] + ": " + cookieParts[1] + "]");
                    }
                    else if (cookieParts.Length > 2)
                    {
                        s.AppendLine(Environment.NewLine + "--------------------");

                        foreach (string cookiePart in cookieParts)
                        {
                            s.AppendLine(cookiePart);
                        }

                        s.AppendLine("--------------------" + Environment.NewLine);
                    }
                }

                txtCookieList.Text = s.ToString();


            }
            catch (Exception ex)
            {
                Util.Assert( ex);
            }
        }

        private void cmdClearCookieList_Click(object sender, EventArgs e)
        {
            txtCookieList.Text = "";
        }

        private void cmdSaveAs_Click(object sender, EventArgs e)
        {
            webBrowser.ShowSaveAsDialog();
        }

        private void cmdStopBrowser_Click(object sender, EventArgs e)
        {
            webBrowser.Stop();
        }

        private void cmdBrowserProperty_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPropertiesDialog(); 
        }

        private void cmdBrowserSearch_Click(object sender, EventArgs e)
        {
            webBrowser.GoSearch();
        }

        /// <summary>
        /// Calls a page script function by name, passing the parameter box as a single string
        /// argument only when it is not empty.
        /// </summary>
        private void cmdInvokeScript_Click(object sender, EventArgs e)
        {
            try
            {
                string _result = string.Empty;
                
                if (txtInvokeScriptParam_1.Text.Length == 0)
                {
                    _result= Util.N2S(webBrowser.Document.InvokeScript(txtInvokeScript_MethodName.Text));
                }
                else
                {
                    _result = Util.N2S(webBrowser.Document.InvokeScript(txtInvokeScript_MethodName.Text, new string[] {txtInvokeScriptParam_1.Text}));
                }
            }
            catch (Exception ex)
            {
                Util.ShowError("Invoke JavaScript", ex);
            }
        }

        /// <summary>
        /// Fills the text view only when it is empty; Reset_OtherTabs_UI empties it on each
        /// completed page, so the first visit after a load shows the cached inner text.
        /// </summary>
        private void tabPage_TextView_Enter(object sender, EventArgs e)
        {
            try
            {
                if (txtHTMLSource.Text.Length == 0)
                {
                    txtHTMLSource.Text = TheWebRequest._TAG_HTML_InnerText;
                }

            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        /// <summary>
        /// Appends the style text from the combo to the element selected in the tag list, looked up
        /// by id.
        /// </summary>
        private void cmdChangeControlStyle_Click(object sender, EventArgs e)
        {
            try
            {                
                HtmlElement foundElement;

                string _item = Util.N2S(InsiderView_listbxHTMLTags.SelectedItem);
                // List items read "TAG : id"; spaces are removed and the part after the first
                // colon is kept, so "INPUT : txtName" becomes "txtName".
                if (_item.Contains(":"))
                {
                     _item = _item.Replace(" ", "").Split(':')[1];
                }

                foundElement = webBrowser.Document.GetElementById(_item);
                
                    if (foundElement == null)
                    {
                        txtOthers_Text.Text = "Element not found" + Environment.NewLine + txtOthers_Text.Text;
                        return;
                    }
                    else if( cboChnageStyle_StyleText.Text.Length == 0)
                        return;
                     
                        // An existing style is extended, not replaced, so repeated clicks keep
                        // adding declarations.
                        if( foundElement.Style == null)
                            foundElement.Style = cboChnageStyle_StyleText.Text;
                        else
                             foundElement.Style += cboChnageStyle_StyleText.Text;

                        txtOthers_Text.Text = "Style Updated" + Environment.NewLine + (txtOthers_Text.TextLength>0? txtOthers_Text.Text : "");

                        
               

            }
            catch (Exception ex)
            {
                Util.Assert(ex); 
            }
       }

        /// <summary>
        /// Rebuilds the tag list from TheWebRequest.__ElementsWithIDorName as "TAG : key" lines and
        /// adds FORM keys to cboFormList.
        /// </summary>
        void insiderView_Refresh_HTMLElementList()
        {
            try
            {
                String _url = webBrowser.Document.Url.ToString().ToLowerInvariant();
                // When the page URL contains either of two fixed substrings, the Insider View
                // controls are disabled, the cookie list is cleared and nothing is listed.
                if (_url.Contains("calvenor") || _url.Contains("sitexposure"))
                {
                    splitContainer_InsiderView.Enabled = false;
                    cmdShowAll.Enabled = false;
                    cmdLoad_ControlID_List.Enabled = false;
                    txtCookieList.Text = "";
                    return;
                }
                else
                {
                    splitContainer_InsiderView.Enabled = true;
                    cmdShowAll.Enabled = true;
                    cmdLoad_ControlID_List.Enabled = true;
                }

                InsiderView_listbxHTMLTags.Items.Clear();

                // When the dictionary is null, FindElementByIDOrName is called with an empty
                // string before the dictionary is read.
                if (TheWebRequest.__ElementsWithIDorName == null)
                    TheWebRequest.FindElementByIDOrName("");

                foreach (string key in TheWebRequest.__ElementsWithIDorName.Keys)
                {
                    InsiderView_listbxHTMLTags.Items.Add(TheWebRequest.__ElementsWithIDorName[key].TagName + " : " + key);

                    // cboFormList is not cleared here; Reset_OtherTabs_UI clears it before each
                    // page's refresh.
                    if (TheWebRequest.__ElementsWithIDorName[key].TagName == "FORM")
                    {
                        cboFormList.Items.Add(key);
                    }
                }
                
                // Setting Sorted after the items are added sorts them alphabetically, and the
                // first item is then selected, which fills the detail boxes.
                InsiderView_listbxHTMLTags.Sorted = true;

                if (InsiderView_listbxHTMLTags.Items.Count > 0)
                    InsiderView_listbxHTMLTags.SelectedIndex = 0;



            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        private void cmdLoad_ControlID_List_Click(object sender, EventArgs e)
        {
            insiderView_Refresh_HTMLElementList();
        }

        /// <summary>
        /// Finds elements whose name matches the combo text and submits the first one, but only if
        /// its tag is FORM; a non-form match does nothing and writes no log entry.
        /// </summary>
        private void cmdSubmitForm_Click(object sender, EventArgs e)
        {
            try
            {

                HtmlElementCollection foundElements = null;
                HtmlElement foundElement = null;

                if (webBrowser.Document != null)
                {
                    HtmlDocument document = webBrowser.Document;

                    foundElements = document.All.GetElementsByName(cboFormList.Text);

                    if (foundElements != null && foundElements.Count > 0)
                    {
                        foundElement = foundElements[0];
                       if (foundElement.TagName.Equals("FORM"))
                        {
                            foundElement.InvokeMember("Submit");
                            txtOthers_Text.Text = "Form submitted" + Environment.NewLine + (txtOthers_Text.TextLength > 0 ? txtOthers_Text.Text : "");
                            
                        }
                    }
                    else
                    {
                        txtOthers_Text.Text = "Unable to locate FORM or the child count is 0" + Environment.NewLine + (txtOthers_Text.TextLength>0 ? txtOthers_Text.Text : "");
                    }

                }
            }
            catch (Exception ex)
            {
                Util.ShowError("Submit Form", ex);
            }
        }
      
        private void cboChnageStyle_StyleText_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabPage_Others_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attaches a losing-focus handler and an onsubmit handler to every form on the page; each
        /// click attaches them again, so repeated clicks stack handlers.
        /// </summary>
        private void cmdDebugEvent_Click(object sender, EventArgs e)
        {
            HtmlElementCollection foundElements = null;
            
                foundElements = webBrowser.Document.Forms;

                if (foundElements == null || foundElements.Count == 0)
                {
                    txtOthers_Text.Text = "Unable to locate any FORM element"+ Environment.NewLine + (txtOthers_Text.TextLength>0 ? txtOthers_Text.Text : "");                    
                    return;
                }

                foreach( HtmlElement elem in foundElements)
                {
                            elem.LosingFocus += new HtmlElementEventHandler(CustomFormEventHandler_OnLoosingFocus);
                            elem.AttachEventHandler("onsubmit", new EventHandler( CustomFormEventHandler_OnSubmit));
                            txtOthers_Text.Text = "Handler attached to form: " + elem.Name + Environment.NewLine + (txtOthers_Text.TextLength > 0 ? txtOthers_Text.Text : ""); 
                }
                   
                
           
        }

        /// <summary>
        /// Prepends the name of the form that raised the event to the log.
        /// </summary>
        void CustomFormEventHandler_OnLoosingFocus(object sender, HtmlElementEventArgs e)
        {
            string _msg = "Lost focus event begining for Form: " + ((HtmlElement)sender).Name;
            txtOthers_Text.Text = _msg + Environment.NewLine + txtOthers_Text.Text;
        }

        /// <summary>
        /// Replaces the whole log with the current page source whenever an attached form raises
        /// onsubmit.
        /// </summary>
        void CustomFormEventHandler_OnSubmit(object sender, EventArgs e)
        {
            txtOthers_Text.Text = webBrowser.DocumentText;
        }

        /// <summary>
        /// Fills cboPageLinks with the page's distinct link targets, under a header item that is
        /// selected at the end.
        /// </summary>
        void RefreshPageLinks()
        {
            try
            {
            cboPageLinks.Items.Clear();
            string _href;

            HtmlElementCollection foundElements =null;                
                foundElements = webBrowser.Document.Links;

                if (foundElements == null || foundElements.Count == 0)
                {
                    cboPageLinks.Enabled = false;
                    return;
                }

                cboPageLinks.Enabled = true;
                cboPageLinks.Items.Add("<Links found on Webpage>");
                foreach (HtmlElement elem in foundElements)
                {
                    _href = elem.GetAttribute("href");

                    // A link is kept when its href is at least six characters long, does not
                    // mention "javascript" and is not already listed; with the skip box checked,
                    // hrefs containing "google" are also dropped.
                    if (_href.Length >= 6 && !_href.ToLower().Contains("javascript") && _href != null && _href.Length > 0 && !cboPageLinks.Items.Contains(_href))
                    {
                        if (!chkSkipGoogleDomains.Checked )
                            cboPageLinks.Items.Add(_href);
                        else if (chkSkipGoogleDomains.Checked && !_href.ToLower().Contains("google"))
                            cboPageLinks.Items.Add(_href);
                    }
                }

                cboPageLinks.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Util.Assert( ex);
            }
                   
        }

        private void cmdLoadPageLinks_Click(object sender, EventArgs e)
        {
            RefreshPageLinks();
        }

        private void chkAutoLoadCookie_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cboPageLinks_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Navigates to whatever text the link combo currently shows.
        /// </summary>
        private void cmdLoadURLFromPageLinks_Click(object sender, EventArgs e)
        {
            webBrowser.Navigate(cboPageLinks.Text);
        }

        /// <summary>
        /// Parses document.cookie through a CookieContainer keyed to the current URL and appends
        /// the event label, the cookie count and each name[value] pair to the log; any exception is
        /// ignored.
        /// </summary>
        void GetCookie(string _event)
        {
            try
            {
               sessionCookie = webBrowser.Document.Cookie;

               CookieContainer cc = new CookieContainer();
               cc.SetCookies(webBrowser.Url, sessionCookie);
                
                txtOthers_Text.Text += "Event: " + _event + Environment.NewLine 
                    + "Cookie Count: " + cc.GetCookies(webBrowser.Url).Count.ToString()
                    + Environment.NewLine + Environment.NewLine;

                foreach (Cookie thisCookie in cc.GetCookies(webBrowser.Url))
                {
                    txtOthers_Text.Text += thisCookie.Name + "[" + thisCookie.Value + "]" + Environment.NewLine;                    
                }

            }
            catch 
            {
                
            }
        }
        /// <summary>
        /// Runs for every completed document, frames included, but does the full per-page refresh
        /// only when the markup contains a closing body or html tag.
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                if (webBrowser.Document == null)
                    return;

                
                // Partial loads, such as frames, leave the counter rising; a complete page resets
                // it to 0 below, so the cookie log label reads "DocCompleted [0]" for full pages
                // and, for example, "[2]" after two partial events.
                DocumentCompleted_EventCounter++;

                // The address bar follows the browser, including redirects and link clicks.
                cboURL.Text = webBrowser.Url.ToString();
                                
                txtHiddenFields.Text = "";

                InsiderView_URL.Text = cboURL.Text;

                // Must be set before insiderView_Refresh_HTMLElementList, which reads the page
                // through TheWebRequest.
                TheWebRequest._HtmlDocument = webBrowser.Document;

                if (chkAutoLoadCookie.Checked)
                {
                    UpdateCookieList(webBrowser.Url.AbsoluteUri);
                }

                string currentPageContent = webBrowser.DocumentText;

                if (currentPageContent.ToLower().Contains("</body>") || currentPageContent.ToLower().Contains("</html>"))
                {
                    // Clearing comes first so the link list and element list below are rebuilt on
                    // empty controls.
                    Reset_OtherTabs_UI();

                    if (webBrowser.Url.ToString().StartsWith("about:"))
                        tabPage_Browser.Text = "Browser";
                    else
                        tabPage_Browser.Text = "Browser [Content Length: " + currentPageContent.Length.ToString() + "]";
                    

                    DocumentCompleted_EventCounter = 0;                    
                    RefreshPageLinks();

                    // Reapplies the last chosen font size, so a size picked with the font buttons
                    // carries over to later pages.
                    webBrowser.Document.Body.Style = Default_TextSize;
                    
                    toolStripStatus_Text.Text = "Ready";
                    webBrowser.Focus();

                    // Uses the page title when it has text after trimming, otherwise "Browser".
                    this.Text = Util.N2S(webBrowser.Document.Title).Trim().Length > 0 ? webBrowser.Document.Title : "Browser";
                    insiderView_Refresh_HTMLElementList();
                }

                GetCookie("DocCompleted [" + DocumentCompleted_EventCounter.ToString() + "]");
            }
            catch (Exception ex)
            {
                Util.Assert(ex); 
            }
        }

        /// <summary>
        /// Mirrors the browser's status text into the status strip as the page loads.
        /// </summary>
        private void webBrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            try
            {
                toolStripStatus_Text.Text = webBrowser.StatusText;
            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        /// <summary>
        /// Text view buttons show markup cached in TheWebRequest; some also set the tab caption to
        /// the shown length, such as "InnerHTML [1520]".
        /// </summary>
        private void cmdHTMLTag_ShowOuterHTML_Click(object sender, EventArgs e)
        {
            txtHTMLSource.Text = TheWebRequest._TAG_HTML_OuterHTML;
        }

        private void cmdHTMLTag_ShowInnerHTML_Click(object sender, EventArgs e)
        {
            txtHTMLSource.Text = TheWebRequest._TAG_HTML_InnerHTML;

            tabPage_TextView.Text = "InnerHTML [" + (txtHTMLSource.TextLength).ToString() + "]";              
        }

        private void cmdHTMLTag_ShowHTMLText_Click(object sender, EventArgs e)
        {
            txtHTMLSource.Text = TheWebRequest._TAG_HTML_InnerText;
        }

        private void cmdHTMLTag_ShowOuterBODY_Click(object sender, EventArgs e)
        {
            txtHTMLSource.Text = TheWebRequest._TAG_BODY_OuterHTML;

            tabPage_TextView.Text = "BODY OuterHTML [" + (txtHTMLSource.TextLength).ToString() + "]";              
        }

        private void cmdHTMLTag_ShowInnerBODY_Click(object sender, EventArgs e)
        {
            txtHTMLSource.Text = TheWebRequest._TAG_BODY_InnerHTML;
            
            tabPage_TextView.Text = "BODY InnerHTML [ " + (txtHTMLSource.TextLength).ToString() + "]";              
        }

        private void cmdHTMLTag_ShowBODYText_Click(object sender, EventArgs e)
        {
            txtHTMLSource.Text = TheWebRequest._TAG_BODY_InnerText;
            
            tabPage_TextView.Text = "BODY InnerText [ " + (txtHTMLSource.TextLength).ToString() + "]";              
        }

        /// <summary>
        /// The style is read back after it is set, so Default_TextSize holds the browser's own form
        /// of the declaration.
        /// </summary>
        private void cmdFontSizeSmall_Click(object sender, EventArgs e)
        {
            webBrowser.Document.Body.Style = "font-size:x-small;";
            Default_TextSize = webBrowser.Document.Body.Style;
            webBrowser.Focus();
        }

        private void cmdFontSizeNormal_Click(object sender, EventArgs e)
        {
            webBrowser.Document.Body.Style = "font-size:medium;";
            Default_TextSize = webBrowser.Document.Body.Style;
            webBrowser.Focus();
        }

        private void cmdFontSizesmaller_Click(object sender, EventArgs e)
        {
            webBrowser.Document.Body.Style = "font-size:xx-small;";
            Default_TextSize = webBrowser.Document.Body.Style;
            webBrowser.Focus();
        }

        private void cboURL_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter in the URL combo navigates like the Go button.
        /// </summary>
        private void cboURL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                RefreshURL();
        }

        private void InsiderView_listbxHTMLTags_SelectedIndexChanged(object sender, EventArgs e)
        {
            InsiderView_RefreshDetails_for_Selected_HTMLTag();
        }

        /// <summary>
        /// Shows the outer and inner HTML and text of the element picked in the tag list.
        /// </summary>
        void InsiderView_RefreshDetails_for_Selected_HTMLTag()
        {
            try
            {
                // Placeholders stay visible if the lookup below finds nothing.
                InsiderView_TagOuterHTML.Text = "<select tag from list>";
                InsiderView_TagInnerHTML.Text = "<select tag from list>";

                string _item = Util.N2S(InsiderView_listbxHTMLTags.SelectedItem);
                if (_item.Length == 0)
                    return;

                // Cuts from the first colon onward, so "A : lnkHome" becomes ": lnkHome", then
                // ":lnkHome", and the split yields "lnkHome"; an item with no colon gives IndexOf
                // -1, Substring throws and the catch handles it.
                string _selected_control = _item.Substring(_item.IndexOf(':'));


                if (_selected_control.Contains(":"))
                {
                    _selected_control = _selected_control.Replace(" ", "").Split(':')[1];
                }

                // The bare id is shown first and replaced by the element's markup only when the
                // lookup succeeds.
                InsiderView_TagOuterHTML.Text = _selected_control;

                HtmlElement foundElement = TheWebRequest.FindElementByIDOrName( _selected_control);

                if (foundElement == null)
                {
                    return;
                }

                InsiderView_TagOuterHTML.Text = Util.N2S(foundElement.OuterHtml);

                InsiderView_TagInnerHTML.Text = Util.N2S(foundElement.InnerHtml);
                InsiderView_TagOuterHTMLText.Text = Util.N2S(foundElement.OuterText);
                InsiderView_TagInnerHTMLText.Text = Util.N2S(foundElement.InnerText);
            }
            catch (Exception ex)
            {
                Util.Assert(ex); 
            }
        }

        /// <summary>
        /// Resolves the selected list item to an element the same way as the detail view, then
        /// invokes the member named in the method combo, for example "click".
        /// </summary>
        private void InsiderView_cmdInvokeTagEvent_Click(object sender, EventArgs e)
        {
            try
            {
                string _item = Util.N2S(InsiderView_listbxHTMLTags.SelectedItem);
                if (_item.Length == 0)
                    return;

                string _selected_control = _item.Substring(_item.IndexOf(':'));


                if (_selected_control.Contains(":"))
                {
                    _selected_control = _selected_control.Replace(" ", "").Split(':')[1];
                }

                InsiderView_TagOuterHTML.Text = _selected_control;

                HtmlElement foundElement = TheWebRequest.FindElementByIDOrName(_selected_control);

                if (foundElement == null)
                {
                    return;
                }


                // The combo text is passed as is; an empty or unknown name is handed straight to
                // InvokeMember.
                foundElement.InvokeMember(InsiderView_cboInvokeMethod_MethodList.Text);

            }
            catch (Exception ex)
            {
                Util.Assert(ex);
            }
        }

        private void cmdNavigateToHomePage_Click(object sender, EventArgs e)
        {
            webBrowser.GoHome();
        }
    }
}
