namespace PrilaTix
{
    partial class CPowerBrowser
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPowerBrowser));
            this.cmdGo = new System.Windows.Forms.Button();
            this.cmdNavigateForward = new System.Windows.Forms.Button();
            this.cmdShowAll = new System.Windows.Forms.Button();
            this.chkResumeFormParsing = new System.Windows.Forms.CheckBox();
            this.cmdEnableAll = new System.Windows.Forms.Button();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPage_Browser = new System.Windows.Forms.TabPage();
            this.chkSkipGoogleDomains = new System.Windows.Forms.CheckBox();
            this.cmdOpenConverterForm = new System.Windows.Forms.Button();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.tabPage_InsideView = new System.Windows.Forms.TabPage();
            this.txtOthers_Text = new System.Windows.Forms.TextBox();
            this.cmdLoad_ControlID_List = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer_InsiderView = new System.Windows.Forms.SplitContainer();
            this.txtCookieList = new System.Windows.Forms.TextBox();
            this.txtHiddenFields = new System.Windows.Forms.TextBox();
            this.chkAutoLoadCookie = new System.Windows.Forms.CheckBox();
            this.cmdClearCookieList = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmdDebugEvent = new System.Windows.Forms.Button();
            this.InsiderView_cboInvokeMethod_MethodList = new System.Windows.Forms.ComboBox();
            this.cboFormList = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.InsiderView_TagOuterHTMLText = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.InsiderView_cmdInvokeTagEvent = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdSubmitForm = new System.Windows.Forms.Button();
            this.cboChnageStyle_StyleText = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.InsiderView_TagInnerHTMLText = new System.Windows.Forms.TextBox();
            this.InsiderView_TagInnerHTML = new System.Windows.Forms.TextBox();
            this.InsiderView_TagOuterHTML = new System.Windows.Forms.TextBox();
            this.InsiderView_listbxHTMLTags = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdInvokeScript = new System.Windows.Forms.Button();
            this.txtInvokeScript_MethodName = new System.Windows.Forms.TextBox();
            this.txtInvokeScriptParam_1 = new System.Windows.Forms.TextBox();
            this.cmdChangeControlStyle = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.InsiderView_URL = new System.Windows.Forms.Label();
            this.tabPage_TextView = new System.Windows.Forms.TabPage();
            this.splitContainer_TextView = new System.Windows.Forms.SplitContainer();
            this.cmdHTMLTag_ShowOuterHTML = new System.Windows.Forms.Button();
            this.cmdHTMLTag_ShowInnerHTML = new System.Windows.Forms.Button();
            this.cmdHTMLTag_ShowBODYText = new System.Windows.Forms.Button();
            this.cmdHTMLTag_ShowHTMLText = new System.Windows.Forms.Button();
            this.cmdHTMLTag_ShowInnerBODY = new System.Windows.Forms.Button();
            this.cmdHTMLTag_ShowOuterBODY = new System.Windows.Forms.Button();
            this.txtHTMLSource = new System.Windows.Forms.RichTextBox();
            this.cmdFontSizesmaller = new System.Windows.Forms.Button();
            this.cmdFontSizeNormal = new System.Windows.Forms.Button();
            this.cmdFontSizeSmall = new System.Windows.Forms.Button();
            this.cmdBrowserProperty = new System.Windows.Forms.Button();
            this.cboURL = new System.Windows.Forms.ComboBox();
            this.cmdSaveAs = new System.Windows.Forms.Button();
            this.cmdStopBrowser = new System.Windows.Forms.Button();
            this.cmdBrowserSearch = new System.Windows.Forms.Button();
            this.chkSupressScriptError = new System.Windows.Forms.CheckBox();
            this.cboPageLinks = new System.Windows.Forms.ComboBox();
            this.cmdLoadPageLinks = new System.Windows.Forms.Button();
            this.cmdLoadURLFromPageLinks = new System.Windows.Forms.Button();
            this.cmdNavigateBack = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.cmdNavigateToHomePage = new System.Windows.Forms.Button();
            this.panelMid = new System.Windows.Forms.Panel();
            this.splitContainer_Main = new System.Windows.Forms.SplitContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatus_Text = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabMain.SuspendLayout();
            this.tabPage_Browser.SuspendLayout();
            this.tabPage_InsideView.SuspendLayout();
            this.splitContainer_InsiderView.Panel1.SuspendLayout();
            this.splitContainer_InsiderView.Panel2.SuspendLayout();
            this.splitContainer_InsiderView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage_TextView.SuspendLayout();
            this.splitContainer_TextView.Panel1.SuspendLayout();
            this.splitContainer_TextView.Panel2.SuspendLayout();
            this.splitContainer_TextView.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelMid.SuspendLayout();
            this.splitContainer_Main.Panel1.SuspendLayout();
            this.splitContainer_Main.Panel2.SuspendLayout();
            this.splitContainer_Main.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdGo
            // 
            this.cmdGo.BackgroundImage = global::PrilaTix.Properties.Resources.forward;
            this.cmdGo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdGo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdGo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdGo.Location = new System.Drawing.Point(791, 5);
            this.cmdGo.Name = "cmdGo";
            this.cmdGo.Size = new System.Drawing.Size(22, 21);
            this.cmdGo.TabIndex = 1;
            this.cmdGo.UseVisualStyleBackColor = true;
            this.cmdGo.Click += new System.EventHandler(this.cmdGo_Click);
            // 
            // cmdNavigateForward
            // 
            this.cmdNavigateForward.BackgroundImage = global::PrilaTix.Properties.Resources.GoLtrHS;
            this.cmdNavigateForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdNavigateForward.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdNavigateForward.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdNavigateForward.Location = new System.Drawing.Point(55, 5);
            this.cmdNavigateForward.Name = "cmdNavigateForward";
            this.cmdNavigateForward.Size = new System.Drawing.Size(21, 21);
            this.cmdNavigateForward.TabIndex = 4;
            this.cmdNavigateForward.UseVisualStyleBackColor = true;
            this.cmdNavigateForward.Click += new System.EventHandler(this.cmdNavigateForward_Click);
            // 
            // cmdShowAll
            // 
            this.cmdShowAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdShowAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdShowAll.Location = new System.Drawing.Point(8, 10);
            this.cmdShowAll.Name = "cmdShowAll";
            this.cmdShowAll.Size = new System.Drawing.Size(111, 21);
            this.cmdShowAll.TabIndex = 0;
            this.cmdShowAll.Text = "Show Hidden Fields";
            this.cmdShowAll.UseVisualStyleBackColor = true;
            this.cmdShowAll.Click += new System.EventHandler(this.cmdShowAll_Click);
            // 
            // chkResumeFormParsing
            // 
            this.chkResumeFormParsing.AutoSize = true;
            this.chkResumeFormParsing.Checked = true;
            this.chkResumeFormParsing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkResumeFormParsing.Location = new System.Drawing.Point(1048, 122);
            this.chkResumeFormParsing.Name = "chkResumeFormParsing";
            this.chkResumeFormParsing.Size = new System.Drawing.Size(94, 17);
            this.chkResumeFormParsing.TabIndex = 10;
            this.chkResumeFormParsing.Text = "Keep Working";
            this.chkResumeFormParsing.UseVisualStyleBackColor = true;
            this.chkResumeFormParsing.Visible = false;
            // 
            // cmdEnableAll
            // 
            this.cmdEnableAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdEnableAll.Location = new System.Drawing.Point(818, 30);
            this.cmdEnableAll.Name = "cmdEnableAll";
            this.cmdEnableAll.Size = new System.Drawing.Size(134, 21);
            this.cmdEnableAll.TabIndex = 10;
            this.cmdEnableAll.Text = "Enable All Controls";
            this.cmdEnableAll.UseVisualStyleBackColor = true;
            this.cmdEnableAll.Click += new System.EventHandler(this.cmdEnableAll_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPage_Browser);
            this.tabMain.Controls.Add(this.tabPage_InsideView);
            this.tabMain.Controls.Add(this.tabPage_TextView);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1228, 608);
            this.tabMain.TabIndex = 15;
            // 
            // tabPage_Browser
            // 
            this.tabPage_Browser.Controls.Add(this.chkResumeFormParsing);
            this.tabPage_Browser.Controls.Add(this.chkSkipGoogleDomains);
            this.tabPage_Browser.Controls.Add(this.cmdOpenConverterForm);
            this.tabPage_Browser.Controls.Add(this.webBrowser);
            this.tabPage_Browser.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Browser.Name = "tabPage_Browser";
            this.tabPage_Browser.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Browser.Size = new System.Drawing.Size(1220, 582);
            this.tabPage_Browser.TabIndex = 0;
            this.tabPage_Browser.Text = "Browser";
            this.tabPage_Browser.UseVisualStyleBackColor = true;
            // 
            // chkSkipGoogleDomains
            // 
            this.chkSkipGoogleDomains.AutoSize = true;
            this.chkSkipGoogleDomains.Enabled = false;
            this.chkSkipGoogleDomains.Location = new System.Drawing.Point(1031, 85);
            this.chkSkipGoogleDomains.Name = "chkSkipGoogleDomains";
            this.chkSkipGoogleDomains.Size = new System.Drawing.Size(128, 17);
            this.chkSkipGoogleDomains.TabIndex = 27;
            this.chkSkipGoogleDomains.Text = "Skip Google Domains";
            this.chkSkipGoogleDomains.UseVisualStyleBackColor = true;
            this.chkSkipGoogleDomains.Visible = false;
            // 
            // cmdOpenConverterForm
            // 
            this.cmdOpenConverterForm.Enabled = false;
            this.cmdOpenConverterForm.Location = new System.Drawing.Point(1074, 45);
            this.cmdOpenConverterForm.Name = "cmdOpenConverterForm";
            this.cmdOpenConverterForm.Size = new System.Drawing.Size(68, 23);
            this.cmdOpenConverterForm.TabIndex = 17;
            this.cmdOpenConverterForm.Text = "Converter";
            this.cmdOpenConverterForm.UseVisualStyleBackColor = true;
            this.cmdOpenConverterForm.Visible = false;
            this.cmdOpenConverterForm.Click += new System.EventHandler(this.cmdOpenConverterForm_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(3, 3);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new System.Drawing.Size(1214, 576);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            this.webBrowser.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webBrowser_ProgressChanged);
            // 
            // tabPage_InsideView
            // 
            this.tabPage_InsideView.Controls.Add(this.txtOthers_Text);
            this.tabPage_InsideView.Controls.Add(this.cmdLoad_ControlID_List);
            this.tabPage_InsideView.Controls.Add(this.label2);
            this.tabPage_InsideView.Controls.Add(this.cmdShowAll);
            this.tabPage_InsideView.Controls.Add(this.splitContainer_InsiderView);
            this.tabPage_InsideView.Controls.Add(this.InsiderView_URL);
            this.tabPage_InsideView.Location = new System.Drawing.Point(4, 22);
            this.tabPage_InsideView.Name = "tabPage_InsideView";
            this.tabPage_InsideView.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_InsideView.Size = new System.Drawing.Size(1220, 582);
            this.tabPage_InsideView.TabIndex = 1;
            this.tabPage_InsideView.Text = "Insider View";
            this.tabPage_InsideView.UseVisualStyleBackColor = true;
            // 
            // txtOthers_Text
            // 
            this.txtOthers_Text.Location = new System.Drawing.Point(1000, 7);
            this.txtOthers_Text.Name = "txtOthers_Text";
            this.txtOthers_Text.Size = new System.Drawing.Size(55, 20);
            this.txtOthers_Text.TabIndex = 21;
            this.txtOthers_Text.Text = "txtOthers_Text";
            this.txtOthers_Text.Visible = false;
            // 
            // cmdLoad_ControlID_List
            // 
            this.cmdLoad_ControlID_List.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdLoad_ControlID_List.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdLoad_ControlID_List.Location = new System.Drawing.Point(1100, 11);
            this.cmdLoad_ControlID_List.Name = "cmdLoad_ControlID_List";
            this.cmdLoad_ControlID_List.Size = new System.Drawing.Size(109, 21);
            this.cmdLoad_ControlID_List.TabIndex = 1;
            this.cmdLoad_ControlID_List.Text = "Refresh List";
            this.cmdLoad_ControlID_List.UseVisualStyleBackColor = true;
            this.cmdLoad_ControlID_List.Click += new System.EventHandler(this.cmdLoad_ControlID_List_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(592, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "List of HTML Tags on Page:";
            // 
            // splitContainer_InsiderView
            // 
            this.splitContainer_InsiderView.Location = new System.Drawing.Point(8, 33);
            this.splitContainer_InsiderView.Name = "splitContainer_InsiderView";
            // 
            // splitContainer_InsiderView.Panel1
            // 
            this.splitContainer_InsiderView.Panel1.Controls.Add(this.txtCookieList);
            this.splitContainer_InsiderView.Panel1.Controls.Add(this.txtHiddenFields);
            this.splitContainer_InsiderView.Panel1.Controls.Add(this.chkAutoLoadCookie);
            this.splitContainer_InsiderView.Panel1.Controls.Add(this.cmdClearCookieList);
            // 
            // splitContainer_InsiderView.Panel2
            // 
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.label9);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.label8);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.cmdDebugEvent);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.InsiderView_cboInvokeMethod_MethodList);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.cboFormList);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.label7);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.InsiderView_TagOuterHTMLText);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.label6);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.InsiderView_cmdInvokeTagEvent);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.pictureBox1);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.cmdSubmitForm);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.cboChnageStyle_StyleText);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.label5);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.InsiderView_TagInnerHTMLText);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.InsiderView_TagInnerHTML);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.InsiderView_TagOuterHTML);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.InsiderView_listbxHTMLTags);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.label1);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.cmdInvokeScript);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.txtInvokeScript_MethodName);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.txtInvokeScriptParam_1);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.cmdChangeControlStyle);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.label4);
            this.splitContainer_InsiderView.Panel2.Controls.Add(this.label3);
            this.splitContainer_InsiderView.Size = new System.Drawing.Size(1209, 568);
            this.splitContainer_InsiderView.SplitterDistance = 574;
            this.splitContainer_InsiderView.TabIndex = 18;
            // 
            // txtCookieList
            // 
            this.txtCookieList.Location = new System.Drawing.Point(3, 242);
            this.txtCookieList.MaxLength = 3276700;
            this.txtCookieList.Multiline = true;
            this.txtCookieList.Name = "txtCookieList";
            this.txtCookieList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCookieList.Size = new System.Drawing.Size(571, 312);
            this.txtCookieList.TabIndex = 2;
            this.txtCookieList.Text = "Cookie List";
            // 
            // txtHiddenFields
            // 
            this.txtHiddenFields.Location = new System.Drawing.Point(0, 0);
            this.txtHiddenFields.MaxLength = 3276700;
            this.txtHiddenFields.Multiline = true;
            this.txtHiddenFields.Name = "txtHiddenFields";
            this.txtHiddenFields.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtHiddenFields.Size = new System.Drawing.Size(574, 204);
            this.txtHiddenFields.TabIndex = 0;
            this.txtHiddenFields.Text = "Hidden Fields";
            // 
            // chkAutoLoadCookie
            // 
            this.chkAutoLoadCookie.AutoSize = true;
            this.chkAutoLoadCookie.Checked = true;
            this.chkAutoLoadCookie.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoLoadCookie.Location = new System.Drawing.Point(350, 222);
            this.chkAutoLoadCookie.Name = "chkAutoLoadCookie";
            this.chkAutoLoadCookie.Size = new System.Drawing.Size(143, 17);
            this.chkAutoLoadCookie.TabIndex = 1;
            this.chkAutoLoadCookie.Text = "Auto Refresh Cookie List";
            this.chkAutoLoadCookie.UseVisualStyleBackColor = true;
            this.chkAutoLoadCookie.CheckedChanged += new System.EventHandler(this.chkAutoLoadCookie_CheckedChanged);
            // 
            // cmdClearCookieList
            // 
            this.cmdClearCookieList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdClearCookieList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdClearCookieList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdClearCookieList.Image = global::PrilaTix.Properties.Resources.Delete;
            this.cmdClearCookieList.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdClearCookieList.Location = new System.Drawing.Point(513, 219);
            this.cmdClearCookieList.Name = "cmdClearCookieList";
            this.cmdClearCookieList.Size = new System.Drawing.Size(58, 21);
            this.cmdClearCookieList.TabIndex = 16;
            this.cmdClearCookieList.Text = "Clear";
            this.cmdClearCookieList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdClearCookieList.UseVisualStyleBackColor = true;
            this.cmdClearCookieList.Click += new System.EventHandler(this.cmdClearCookieList_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(37, 372);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 13);
            this.label9.TabIndex = 35;
            this.label9.Text = "Parameters (optional):";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(39, 346);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 13);
            this.label8.TabIndex = 34;
            this.label8.Text = "Java Script Function:";
            // 
            // cmdDebugEvent
            // 
            this.cmdDebugEvent.Location = new System.Drawing.Point(213, 455);
            this.cmdDebugEvent.Name = "cmdDebugEvent";
            this.cmdDebugEvent.Size = new System.Drawing.Size(220, 25);
            this.cmdDebugEvent.TabIndex = 13;
            this.cmdDebugEvent.Text = "Attach Event Handler to Forms (On Submit - Loosing Focus)";
            this.cmdDebugEvent.UseVisualStyleBackColor = true;
            this.cmdDebugEvent.Visible = false;
            this.cmdDebugEvent.Click += new System.EventHandler(this.cmdDebugEvent_Click);
            // 
            // InsiderView_cboInvokeMethod_MethodList
            // 
            this.InsiderView_cboInvokeMethod_MethodList.FormattingEnabled = true;
            this.InsiderView_cboInvokeMethod_MethodList.Items.AddRange(new object[] {
            "click"});
            this.InsiderView_cboInvokeMethod_MethodList.Location = new System.Drawing.Point(99, 220);
            this.InsiderView_cboInvokeMethod_MethodList.Name = "InsiderView_cboInvokeMethod_MethodList";
            this.InsiderView_cboInvokeMethod_MethodList.Size = new System.Drawing.Size(413, 21);
            this.InsiderView_cboInvokeMethod_MethodList.TabIndex = 6;
            // 
            // cboFormList
            // 
            this.cboFormList.FormattingEnabled = true;
            this.cboFormList.Location = new System.Drawing.Point(99, 269);
            this.cboFormList.Name = "cboFormList";
            this.cboFormList.Size = new System.Drawing.Size(413, 21);
            this.cboFormList.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 272);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 33;
            this.label7.Text = "HTML Form(s):";
            // 
            // InsiderView_TagOuterHTMLText
            // 
            this.InsiderView_TagOuterHTMLText.Location = new System.Drawing.Point(595, 158);
            this.InsiderView_TagOuterHTMLText.Name = "InsiderView_TagOuterHTMLText";
            this.InsiderView_TagOuterHTMLText.Size = new System.Drawing.Size(14, 20);
            this.InsiderView_TagOuterHTMLText.TabIndex = 26;
            this.InsiderView_TagOuterHTMLText.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 223);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 32;
            this.label6.Text = "Invoke Tag Event:";
            // 
            // InsiderView_cmdInvokeTagEvent
            // 
            this.InsiderView_cmdInvokeTagEvent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.InsiderView_cmdInvokeTagEvent.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.InsiderView_cmdInvokeTagEvent.Location = new System.Drawing.Point(514, 220);
            this.InsiderView_cmdInvokeTagEvent.Name = "InsiderView_cmdInvokeTagEvent";
            this.InsiderView_cmdInvokeTagEvent.Size = new System.Drawing.Size(109, 21);
            this.InsiderView_cmdInvokeTagEvent.TabIndex = 7;
            this.InsiderView_cmdInvokeTagEvent.Text = "Invoke Event";
            this.InsiderView_cmdInvokeTagEvent.UseVisualStyleBackColor = true;
            this.InsiderView_cmdInvokeTagEvent.Click += new System.EventHandler(this.InsiderView_cmdInvokeTagEvent_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::PrilaTix.Properties.Resources.back_cats;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(8, 315);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(667, 2);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // cmdSubmitForm
            // 
            this.cmdSubmitForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSubmitForm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdSubmitForm.Location = new System.Drawing.Point(514, 269);
            this.cmdSubmitForm.Name = "cmdSubmitForm";
            this.cmdSubmitForm.Size = new System.Drawing.Size(109, 21);
            this.cmdSubmitForm.TabIndex = 9;
            this.cmdSubmitForm.Text = "Submit Form";
            this.cmdSubmitForm.UseVisualStyleBackColor = true;
            this.cmdSubmitForm.Click += new System.EventHandler(this.cmdSubmitForm_Click);
            // 
            // cboChnageStyle_StyleText
            // 
            this.cboChnageStyle_StyleText.FormattingEnabled = true;
            this.cboChnageStyle_StyleText.Items.AddRange(new object[] {
            "display:none;",
            "display:block;",
            "visibility:visible;",
            "visibility:hidden;",
            "font-style:italic;",
            "font-face:Times New Roman;",
            "font-size:24px;",
            "font-weight:bold;"});
            this.cboChnageStyle_StyleText.Location = new System.Drawing.Point(99, 196);
            this.cboChnageStyle_StyleText.Name = "cboChnageStyle_StyleText";
            this.cboChnageStyle_StyleText.Size = new System.Drawing.Size(413, 21);
            this.cboChnageStyle_StyleText.TabIndex = 4;
            this.cboChnageStyle_StyleText.SelectedIndexChanged += new System.EventHandler(this.cboChnageStyle_StyleText_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 199);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "Change Tag Style:";
            // 
            // InsiderView_TagInnerHTMLText
            // 
            this.InsiderView_TagInnerHTMLText.Location = new System.Drawing.Point(451, 148);
            this.InsiderView_TagInnerHTMLText.Name = "InsiderView_TagInnerHTMLText";
            this.InsiderView_TagInnerHTMLText.Size = new System.Drawing.Size(174, 20);
            this.InsiderView_TagInnerHTMLText.TabIndex = 3;
            // 
            // InsiderView_TagInnerHTML
            // 
            this.InsiderView_TagInnerHTML.Location = new System.Drawing.Point(99, 148);
            this.InsiderView_TagInnerHTML.Name = "InsiderView_TagInnerHTML";
            this.InsiderView_TagInnerHTML.Size = new System.Drawing.Size(350, 20);
            this.InsiderView_TagInnerHTML.TabIndex = 2;
            this.InsiderView_TagInnerHTML.Text = "<select HTML tag from list>";
            // 
            // InsiderView_TagOuterHTML
            // 
            this.InsiderView_TagOuterHTML.Location = new System.Drawing.Point(99, 125);
            this.InsiderView_TagOuterHTML.Name = "InsiderView_TagOuterHTML";
            this.InsiderView_TagOuterHTML.Size = new System.Drawing.Size(526, 20);
            this.InsiderView_TagOuterHTML.TabIndex = 1;
            this.InsiderView_TagOuterHTML.Text = "<select HTML tag from list>";
            // 
            // InsiderView_listbxHTMLTags
            // 
            this.InsiderView_listbxHTMLTags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InsiderView_listbxHTMLTags.FormattingEnabled = true;
            this.InsiderView_listbxHTMLTags.Location = new System.Drawing.Point(11, 3);
            this.InsiderView_listbxHTMLTags.Name = "InsiderView_listbxHTMLTags";
            this.InsiderView_listbxHTMLTags.Size = new System.Drawing.Size(615, 119);
            this.InsiderView_listbxHTMLTags.TabIndex = 0;
            this.InsiderView_listbxHTMLTags.SelectedIndexChanged += new System.EventHandler(this.InsiderView_listbxHTMLTags_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(149, 327);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Invoke Java Script:";
            // 
            // cmdInvokeScript
            // 
            this.cmdInvokeScript.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdInvokeScript.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdInvokeScript.Location = new System.Drawing.Point(514, 368);
            this.cmdInvokeScript.Name = "cmdInvokeScript";
            this.cmdInvokeScript.Size = new System.Drawing.Size(109, 21);
            this.cmdInvokeScript.TabIndex = 12;
            this.cmdInvokeScript.Text = "Invoke Script";
            this.cmdInvokeScript.UseVisualStyleBackColor = true;
            this.cmdInvokeScript.Click += new System.EventHandler(this.cmdInvokeScript_Click);
            // 
            // txtInvokeScript_MethodName
            // 
            this.txtInvokeScript_MethodName.Location = new System.Drawing.Point(152, 343);
            this.txtInvokeScript_MethodName.Name = "txtInvokeScript_MethodName";
            this.txtInvokeScript_MethodName.Size = new System.Drawing.Size(360, 20);
            this.txtInvokeScript_MethodName.TabIndex = 10;
            this.txtInvokeScript_MethodName.Text = "alert";
            // 
            // txtInvokeScriptParam_1
            // 
            this.txtInvokeScriptParam_1.Location = new System.Drawing.Point(152, 369);
            this.txtInvokeScriptParam_1.Name = "txtInvokeScriptParam_1";
            this.txtInvokeScriptParam_1.Size = new System.Drawing.Size(360, 20);
            this.txtInvokeScriptParam_1.TabIndex = 11;
            this.txtInvokeScriptParam_1.Text = "Hello world";
            // 
            // cmdChangeControlStyle
            // 
            this.cmdChangeControlStyle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdChangeControlStyle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdChangeControlStyle.Location = new System.Drawing.Point(514, 196);
            this.cmdChangeControlStyle.Name = "cmdChangeControlStyle";
            this.cmdChangeControlStyle.Size = new System.Drawing.Size(109, 21);
            this.cmdChangeControlStyle.TabIndex = 5;
            this.cmdChangeControlStyle.Text = "Change Style";
            this.cmdChangeControlStyle.UseVisualStyleBackColor = true;
            this.cmdChangeControlStyle.Click += new System.EventHandler(this.cmdChangeControlStyle_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Inner HTML&& Text:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Outer HTML:";
            // 
            // InsiderView_URL
            // 
            this.InsiderView_URL.Location = new System.Drawing.Point(122, 14);
            this.InsiderView_URL.Name = "InsiderView_URL";
            this.InsiderView_URL.Size = new System.Drawing.Size(457, 18);
            this.InsiderView_URL.TabIndex = 17;
            this.InsiderView_URL.Text = "URL: <blank>";
            // 
            // tabPage_TextView
            // 
            this.tabPage_TextView.Controls.Add(this.splitContainer_TextView);
            this.tabPage_TextView.Location = new System.Drawing.Point(4, 22);
            this.tabPage_TextView.Name = "tabPage_TextView";
            this.tabPage_TextView.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_TextView.Size = new System.Drawing.Size(1220, 579);
            this.tabPage_TextView.TabIndex = 3;
            this.tabPage_TextView.Text = "Text View";
            this.tabPage_TextView.UseVisualStyleBackColor = true;
            this.tabPage_TextView.Enter += new System.EventHandler(this.tabPage_TextView_Enter);
            // 
            // splitContainer_TextView
            // 
            this.splitContainer_TextView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_TextView.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_TextView.IsSplitterFixed = true;
            this.splitContainer_TextView.Location = new System.Drawing.Point(3, 3);
            this.splitContainer_TextView.Name = "splitContainer_TextView";
            this.splitContainer_TextView.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_TextView.Panel1
            // 
            this.splitContainer_TextView.Panel1.Controls.Add(this.cmdHTMLTag_ShowOuterHTML);
            this.splitContainer_TextView.Panel1.Controls.Add(this.cmdHTMLTag_ShowInnerHTML);
            this.splitContainer_TextView.Panel1.Controls.Add(this.cmdHTMLTag_ShowBODYText);
            this.splitContainer_TextView.Panel1.Controls.Add(this.cmdHTMLTag_ShowHTMLText);
            this.splitContainer_TextView.Panel1.Controls.Add(this.cmdHTMLTag_ShowInnerBODY);
            this.splitContainer_TextView.Panel1.Controls.Add(this.cmdHTMLTag_ShowOuterBODY);
            // 
            // splitContainer_TextView.Panel2
            // 
            this.splitContainer_TextView.Panel2.Controls.Add(this.txtHTMLSource);
            this.splitContainer_TextView.Size = new System.Drawing.Size(1214, 573);
            this.splitContainer_TextView.SplitterDistance = 40;
            this.splitContainer_TextView.TabIndex = 7;
            // 
            // cmdHTMLTag_ShowOuterHTML
            // 
            this.cmdHTMLTag_ShowOuterHTML.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdHTMLTag_ShowOuterHTML.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdHTMLTag_ShowOuterHTML.Location = new System.Drawing.Point(3, 9);
            this.cmdHTMLTag_ShowOuterHTML.Name = "cmdHTMLTag_ShowOuterHTML";
            this.cmdHTMLTag_ShowOuterHTML.Size = new System.Drawing.Size(165, 23);
            this.cmdHTMLTag_ShowOuterHTML.TabIndex = 1;
            this.cmdHTMLTag_ShowOuterHTML.Text = "Document HTML";
            this.cmdHTMLTag_ShowOuterHTML.UseVisualStyleBackColor = true;
            this.cmdHTMLTag_ShowOuterHTML.Click += new System.EventHandler(this.cmdHTMLTag_ShowOuterHTML_Click);
            // 
            // cmdHTMLTag_ShowInnerHTML
            // 
            this.cmdHTMLTag_ShowInnerHTML.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdHTMLTag_ShowInnerHTML.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdHTMLTag_ShowInnerHTML.Location = new System.Drawing.Point(960, 14);
            this.cmdHTMLTag_ShowInnerHTML.Name = "cmdHTMLTag_ShowInnerHTML";
            this.cmdHTMLTag_ShowInnerHTML.Size = new System.Drawing.Size(165, 23);
            this.cmdHTMLTag_ShowInnerHTML.TabIndex = 2;
            this.cmdHTMLTag_ShowInnerHTML.Text = "Document Inner HTML";
            this.cmdHTMLTag_ShowInnerHTML.UseVisualStyleBackColor = true;
            this.cmdHTMLTag_ShowInnerHTML.Visible = false;
            this.cmdHTMLTag_ShowInnerHTML.Click += new System.EventHandler(this.cmdHTMLTag_ShowInnerHTML_Click);
            // 
            // cmdHTMLTag_ShowBODYText
            // 
            this.cmdHTMLTag_ShowBODYText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdHTMLTag_ShowBODYText.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdHTMLTag_ShowBODYText.Location = new System.Drawing.Point(833, 14);
            this.cmdHTMLTag_ShowBODYText.Name = "cmdHTMLTag_ShowBODYText";
            this.cmdHTMLTag_ShowBODYText.Size = new System.Drawing.Size(165, 23);
            this.cmdHTMLTag_ShowBODYText.TabIndex = 6;
            this.cmdHTMLTag_ShowBODYText.Text = "Inner <BODY> Text";
            this.cmdHTMLTag_ShowBODYText.UseVisualStyleBackColor = true;
            this.cmdHTMLTag_ShowBODYText.Visible = false;
            this.cmdHTMLTag_ShowBODYText.Click += new System.EventHandler(this.cmdHTMLTag_ShowBODYText_Click);
            // 
            // cmdHTMLTag_ShowHTMLText
            // 
            this.cmdHTMLTag_ShowHTMLText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdHTMLTag_ShowHTMLText.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdHTMLTag_ShowHTMLText.Location = new System.Drawing.Point(174, 9);
            this.cmdHTMLTag_ShowHTMLText.Name = "cmdHTMLTag_ShowHTMLText";
            this.cmdHTMLTag_ShowHTMLText.Size = new System.Drawing.Size(165, 23);
            this.cmdHTMLTag_ShowHTMLText.TabIndex = 3;
            this.cmdHTMLTag_ShowHTMLText.Text = "Document Text";
            this.cmdHTMLTag_ShowHTMLText.UseVisualStyleBackColor = true;
            this.cmdHTMLTag_ShowHTMLText.Click += new System.EventHandler(this.cmdHTMLTag_ShowHTMLText_Click);
            // 
            // cmdHTMLTag_ShowInnerBODY
            // 
            this.cmdHTMLTag_ShowInnerBODY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdHTMLTag_ShowInnerBODY.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdHTMLTag_ShowInnerBODY.Location = new System.Drawing.Point(726, 14);
            this.cmdHTMLTag_ShowInnerBODY.Name = "cmdHTMLTag_ShowInnerBODY";
            this.cmdHTMLTag_ShowInnerBODY.Size = new System.Drawing.Size(165, 23);
            this.cmdHTMLTag_ShowInnerBODY.TabIndex = 5;
            this.cmdHTMLTag_ShowInnerBODY.Text = "Inner <BODY>";
            this.cmdHTMLTag_ShowInnerBODY.UseVisualStyleBackColor = true;
            this.cmdHTMLTag_ShowInnerBODY.Visible = false;
            this.cmdHTMLTag_ShowInnerBODY.Click += new System.EventHandler(this.cmdHTMLTag_ShowInnerBODY_Click);
            // 
            // cmdHTMLTag_ShowOuterBODY
            // 
            this.cmdHTMLTag_ShowOuterBODY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdHTMLTag_ShowOuterBODY.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdHTMLTag_ShowOuterBODY.Location = new System.Drawing.Point(624, 14);
            this.cmdHTMLTag_ShowOuterBODY.Name = "cmdHTMLTag_ShowOuterBODY";
            this.cmdHTMLTag_ShowOuterBODY.Size = new System.Drawing.Size(165, 23);
            this.cmdHTMLTag_ShowOuterBODY.TabIndex = 4;
            this.cmdHTMLTag_ShowOuterBODY.Text = "Outer <BODY>";
            this.cmdHTMLTag_ShowOuterBODY.UseVisualStyleBackColor = true;
            this.cmdHTMLTag_ShowOuterBODY.Visible = false;
            this.cmdHTMLTag_ShowOuterBODY.Click += new System.EventHandler(this.cmdHTMLTag_ShowOuterBODY_Click);
            // 
            // txtHTMLSource
            // 
            this.txtHTMLSource.AutoWordSelection = true;
            this.txtHTMLSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHTMLSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHTMLSource.Location = new System.Drawing.Point(0, 0);
            this.txtHTMLSource.Name = "txtHTMLSource";
            this.txtHTMLSource.Size = new System.Drawing.Size(1214, 529);
            this.txtHTMLSource.TabIndex = 0;
            this.txtHTMLSource.Text = "";
            // 
            // cmdFontSizesmaller
            // 
            this.cmdFontSizesmaller.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFontSizesmaller.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.cmdFontSizesmaller.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdFontSizesmaller.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdFontSizesmaller.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFontSizesmaller.Location = new System.Drawing.Point(1158, 6);
            this.cmdFontSizesmaller.Name = "cmdFontSizesmaller";
            this.cmdFontSizesmaller.Size = new System.Drawing.Size(18, 18);
            this.cmdFontSizesmaller.TabIndex = 12;
            this.cmdFontSizesmaller.Text = "A";
            this.cmdFontSizesmaller.UseVisualStyleBackColor = false;
            this.cmdFontSizesmaller.Click += new System.EventHandler(this.cmdFontSizesmaller_Click);
            // 
            // cmdFontSizeNormal
            // 
            this.cmdFontSizeNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFontSizeNormal.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.cmdFontSizeNormal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdFontSizeNormal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdFontSizeNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFontSizeNormal.Location = new System.Drawing.Point(1202, 4);
            this.cmdFontSizeNormal.Name = "cmdFontSizeNormal";
            this.cmdFontSizeNormal.Size = new System.Drawing.Size(20, 23);
            this.cmdFontSizeNormal.TabIndex = 14;
            this.cmdFontSizeNormal.Text = "A";
            this.cmdFontSizeNormal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdFontSizeNormal.UseVisualStyleBackColor = false;
            this.cmdFontSizeNormal.Click += new System.EventHandler(this.cmdFontSizeNormal_Click);
            // 
            // cmdFontSizeSmall
            // 
            this.cmdFontSizeSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFontSizeSmall.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.cmdFontSizeSmall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdFontSizeSmall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdFontSizeSmall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFontSizeSmall.Location = new System.Drawing.Point(1180, 5);
            this.cmdFontSizeSmall.Name = "cmdFontSizeSmall";
            this.cmdFontSizeSmall.Size = new System.Drawing.Size(20, 21);
            this.cmdFontSizeSmall.TabIndex = 13;
            this.cmdFontSizeSmall.Text = "A";
            this.cmdFontSizeSmall.UseVisualStyleBackColor = false;
            this.cmdFontSizeSmall.Click += new System.EventHandler(this.cmdFontSizeSmall_Click);
            // 
            // cmdBrowserProperty
            // 
            this.cmdBrowserProperty.BackgroundImage = global::PrilaTix.Properties.Resources.Options_16;
            this.cmdBrowserProperty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdBrowserProperty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdBrowserProperty.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdBrowserProperty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBrowserProperty.Location = new System.Drawing.Point(4, 5);
            this.cmdBrowserProperty.Name = "cmdBrowserProperty";
            this.cmdBrowserProperty.Size = new System.Drawing.Size(22, 21);
            this.cmdBrowserProperty.TabIndex = 2;
            this.cmdBrowserProperty.UseVisualStyleBackColor = true;
            this.cmdBrowserProperty.Click += new System.EventHandler(this.cmdBrowserProperty_Click);
            // 
            // cboURL
            // 
            this.cboURL.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.RecentlyUsedList;
            this.cboURL.FormattingEnabled = true;
            this.cboURL.Items.AddRange(new object[] {
            "http://www.bing.com/",
            "http://www.google.com/"});
            this.cboURL.Location = new System.Drawing.Point(80, 5);
            this.cboURL.Name = "cboURL";
            this.cboURL.Size = new System.Drawing.Size(706, 21);
            this.cboURL.TabIndex = 0;
            this.cboURL.SelectedIndexChanged += new System.EventHandler(this.cboURL_SelectedIndexChanged);
            this.cboURL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboURL_KeyPress);
            // 
            // cmdSaveAs
            // 
            this.cmdSaveAs.BackgroundImage = global::PrilaTix.Properties.Resources.SaveFile;
            this.cmdSaveAs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdSaveAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSaveAs.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdSaveAs.Location = new System.Drawing.Point(930, 5);
            this.cmdSaveAs.Name = "cmdSaveAs";
            this.cmdSaveAs.Size = new System.Drawing.Size(22, 21);
            this.cmdSaveAs.TabIndex = 11;
            this.cmdSaveAs.UseVisualStyleBackColor = true;
            this.cmdSaveAs.Click += new System.EventHandler(this.cmdSaveAs_Click);
            // 
            // cmdStopBrowser
            // 
            this.cmdStopBrowser.BackgroundImage = global::PrilaTix.Properties.Resources.delete_12;
            this.cmdStopBrowser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdStopBrowser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdStopBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdStopBrowser.Location = new System.Drawing.Point(818, 5);
            this.cmdStopBrowser.Name = "cmdStopBrowser";
            this.cmdStopBrowser.Size = new System.Drawing.Size(22, 21);
            this.cmdStopBrowser.TabIndex = 5;
            this.cmdStopBrowser.UseVisualStyleBackColor = true;
            this.cmdStopBrowser.Click += new System.EventHandler(this.cmdStopBrowser_Click);
            // 
            // cmdBrowserSearch
            // 
            this.cmdBrowserSearch.BackgroundImage = global::PrilaTix.Properties.Resources.browse;
            this.cmdBrowserSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdBrowserSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdBrowserSearch.Location = new System.Drawing.Point(887, 5);
            this.cmdBrowserSearch.Name = "cmdBrowserSearch";
            this.cmdBrowserSearch.Size = new System.Drawing.Size(22, 21);
            this.cmdBrowserSearch.TabIndex = 6;
            this.cmdBrowserSearch.UseVisualStyleBackColor = true;
            this.cmdBrowserSearch.Click += new System.EventHandler(this.cmdBrowserSearch_Click);
            // 
            // chkSupressScriptError
            // 
            this.chkSupressScriptError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSupressScriptError.AutoSize = true;
            this.chkSupressScriptError.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSupressScriptError.Checked = true;
            this.chkSupressScriptError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSupressScriptError.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSupressScriptError.Location = new System.Drawing.Point(1131, 34);
            this.chkSupressScriptError.Name = "chkSupressScriptError";
            this.chkSupressScriptError.Size = new System.Drawing.Size(91, 17);
            this.chkSupressScriptError.TabIndex = 15;
            this.chkSupressScriptError.Text = "Supress Errors";
            this.chkSupressScriptError.UseVisualStyleBackColor = true;
            // 
            // cboPageLinks
            // 
            this.cboPageLinks.DropDownHeight = 306;
            this.cboPageLinks.DropDownWidth = 906;
            this.cboPageLinks.Enabled = false;
            this.cboPageLinks.FormattingEnabled = true;
            this.cboPageLinks.IntegralHeight = false;
            this.cboPageLinks.Items.AddRange(new object[] {
            "<Press Refresh to load Page Links>"});
            this.cboPageLinks.Location = new System.Drawing.Point(80, 30);
            this.cboPageLinks.Name = "cboPageLinks";
            this.cboPageLinks.Size = new System.Drawing.Size(706, 21);
            this.cboPageLinks.TabIndex = 7;
            this.cboPageLinks.SelectedIndexChanged += new System.EventHandler(this.cboPageLinks_SelectedIndexChanged);
            // 
            // cmdLoadPageLinks
            // 
            this.cmdLoadPageLinks.FlatAppearance.BorderSize = 0;
            this.cmdLoadPageLinks.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdLoadPageLinks.Location = new System.Drawing.Point(3, 30);
            this.cmdLoadPageLinks.Name = "cmdLoadPageLinks";
            this.cmdLoadPageLinks.Size = new System.Drawing.Size(73, 21);
            this.cmdLoadPageLinks.TabIndex = 9;
            this.cmdLoadPageLinks.Text = "Page Links";
            this.cmdLoadPageLinks.UseVisualStyleBackColor = true;
            this.cmdLoadPageLinks.Click += new System.EventHandler(this.cmdLoadPageLinks_Click);
            // 
            // cmdLoadURLFromPageLinks
            // 
            this.cmdLoadURLFromPageLinks.BackgroundImage = global::PrilaTix.Properties.Resources.forward;
            this.cmdLoadURLFromPageLinks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdLoadURLFromPageLinks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdLoadURLFromPageLinks.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdLoadURLFromPageLinks.Location = new System.Drawing.Point(791, 30);
            this.cmdLoadURLFromPageLinks.Name = "cmdLoadURLFromPageLinks";
            this.cmdLoadURLFromPageLinks.Size = new System.Drawing.Size(22, 21);
            this.cmdLoadURLFromPageLinks.TabIndex = 8;
            this.cmdLoadURLFromPageLinks.UseVisualStyleBackColor = true;
            this.cmdLoadURLFromPageLinks.Click += new System.EventHandler(this.cmdLoadURLFromPageLinks_Click);
            // 
            // cmdNavigateBack
            // 
            this.cmdNavigateBack.BackgroundImage = global::PrilaTix.Properties.Resources.GoRtlHS;
            this.cmdNavigateBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdNavigateBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdNavigateBack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdNavigateBack.Location = new System.Drawing.Point(31, 5);
            this.cmdNavigateBack.Name = "cmdNavigateBack";
            this.cmdNavigateBack.Size = new System.Drawing.Size(21, 21);
            this.cmdNavigateBack.TabIndex = 3;
            this.cmdNavigateBack.UseVisualStyleBackColor = true;
            this.cmdNavigateBack.Click += new System.EventHandler(this.cmdNavigateBack_Click);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.Transparent;
            this.panelTop.BackgroundImage = global::PrilaTix.Properties.Resources.StatusBar;
            this.panelTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTop.Controls.Add(this.chkSupressScriptError);
            this.panelTop.Controls.Add(this.cmdFontSizesmaller);
            this.panelTop.Controls.Add(this.cmdFontSizeNormal);
            this.panelTop.Controls.Add(this.cmdFontSizeSmall);
            this.panelTop.Controls.Add(this.cmdNavigateToHomePage);
            this.panelTop.Controls.Add(this.cboPageLinks);
            this.panelTop.Controls.Add(this.cmdGo);
            this.panelTop.Controls.Add(this.cmdLoadPageLinks);
            this.panelTop.Controls.Add(this.cmdNavigateBack);
            this.panelTop.Controls.Add(this.cmdLoadURLFromPageLinks);
            this.panelTop.Controls.Add(this.cmdNavigateForward);
            this.panelTop.Controls.Add(this.cmdBrowserProperty);
            this.panelTop.Controls.Add(this.cmdEnableAll);
            this.panelTop.Controls.Add(this.cboURL);
            this.panelTop.Controls.Add(this.cmdBrowserSearch);
            this.panelTop.Controls.Add(this.cmdSaveAs);
            this.panelTop.Controls.Add(this.cmdStopBrowser);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1228, 55);
            this.panelTop.TabIndex = 27;
            // 
            // cmdNavigateToHomePage
            // 
            this.cmdNavigateToHomePage.BackgroundImage = global::PrilaTix.Properties.Resources.Home;
            this.cmdNavigateToHomePage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdNavigateToHomePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdNavigateToHomePage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdNavigateToHomePage.Location = new System.Drawing.Point(862, 5);
            this.cmdNavigateToHomePage.Name = "cmdNavigateToHomePage";
            this.cmdNavigateToHomePage.Size = new System.Drawing.Size(22, 21);
            this.cmdNavigateToHomePage.TabIndex = 5;
            this.cmdNavigateToHomePage.UseVisualStyleBackColor = true;
            this.cmdNavigateToHomePage.Click += new System.EventHandler(this.cmdNavigateToHomePage_Click);
            // 
            // panelMid
            // 
            this.panelMid.Controls.Add(this.splitContainer_Main);
            this.panelMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMid.Location = new System.Drawing.Point(0, 55);
            this.panelMid.Name = "panelMid";
            this.panelMid.Size = new System.Drawing.Size(1228, 626);
            this.panelMid.TabIndex = 28;
            // 
            // splitContainer_Main
            // 
            this.splitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Main.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer_Main.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Main.Name = "splitContainer_Main";
            this.splitContainer_Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Main.Panel1
            // 
            this.splitContainer_Main.Panel1.Controls.Add(this.tabMain);
            this.splitContainer_Main.Panel1MinSize = 10;
            // 
            // splitContainer_Main.Panel2
            // 
            this.splitContainer_Main.Panel2.BackgroundImage = global::PrilaTix.Properties.Resources.MenuBarItemBG;
            this.splitContainer_Main.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer_Main.Panel2.Controls.Add(this.statusStrip);
            this.splitContainer_Main.Panel2MinSize = 10;
            this.splitContainer_Main.Size = new System.Drawing.Size(1228, 626);
            this.splitContainer_Main.SplitterDistance = 608;
            this.splitContainer_Main.SplitterWidth = 1;
            this.splitContainer_Main.TabIndex = 16;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatus_Text});
            this.statusStrip.Location = new System.Drawing.Point(0, -5);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1228, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatus_Text
            // 
            this.toolStripStatus_Text.Margin = new System.Windows.Forms.Padding(2, 5, 0, 2);
            this.toolStripStatus_Text.Name = "toolStripStatus_Text";
            this.toolStripStatus_Text.Size = new System.Drawing.Size(38, 15);
            this.toolStripStatus_Text.Text = "Ready";
            // 
            // CPowerBrowser
            // 
            this.AcceptButton = this.cmdGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1228, 681);
            this.Controls.Add(this.panelMid);
            this.Controls.Add(this.panelTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CPowerBrowser";
            this.Text = "sX Browser";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Browser_Load);
            this.tabMain.ResumeLayout(false);
            this.tabPage_Browser.ResumeLayout(false);
            this.tabPage_Browser.PerformLayout();
            this.tabPage_InsideView.ResumeLayout(false);
            this.tabPage_InsideView.PerformLayout();
            this.splitContainer_InsiderView.Panel1.ResumeLayout(false);
            this.splitContainer_InsiderView.Panel1.PerformLayout();
            this.splitContainer_InsiderView.Panel2.ResumeLayout(false);
            this.splitContainer_InsiderView.Panel2.PerformLayout();
            this.splitContainer_InsiderView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage_TextView.ResumeLayout(false);
            this.splitContainer_TextView.Panel1.ResumeLayout(false);
            this.splitContainer_TextView.Panel2.ResumeLayout(false);
            this.splitContainer_TextView.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelMid.ResumeLayout(false);
            this.splitContainer_Main.Panel1.ResumeLayout(false);
            this.splitContainer_Main.Panel2.ResumeLayout(false);
            this.splitContainer_Main.Panel2.PerformLayout();
            this.splitContainer_Main.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button cmdGo;
        private System.Windows.Forms.Button cmdNavigateBack;
        private System.Windows.Forms.Button cmdNavigateForward;
        private System.Windows.Forms.Button cmdShowAll;
        private System.Windows.Forms.CheckBox chkResumeFormParsing;
        private System.Windows.Forms.Button cmdEnableAll;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPage_Browser;
        private System.Windows.Forms.TabPage tabPage_InsideView;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.TextBox txtHiddenFields;
        private System.Windows.Forms.ComboBox cboURL;
        private System.Windows.Forms.Button cmdOpenConverterForm;
        private System.Windows.Forms.TextBox txtCookieList;
        private System.Windows.Forms.Button cmdClearCookieList;
        private System.Windows.Forms.Button cmdSaveAs;
        private System.Windows.Forms.Button cmdStopBrowser;
        private System.Windows.Forms.Button cmdBrowserProperty;
        private System.Windows.Forms.Button cmdBrowserSearch;
        private System.Windows.Forms.Button cmdInvokeScript;
        private System.Windows.Forms.TextBox txtInvokeScriptParam_1;
        private System.Windows.Forms.TextBox txtInvokeScript_MethodName;
        private System.Windows.Forms.CheckBox chkSupressScriptError;
        private System.Windows.Forms.TabPage tabPage_TextView;
        private System.Windows.Forms.RichTextBox txtHTMLSource;
        private System.Windows.Forms.Button cmdChangeControlStyle;
        private System.Windows.Forms.CheckBox chkAutoLoadCookie;
        private System.Windows.Forms.ComboBox cboChnageStyle_StyleText;
        private System.Windows.Forms.Button cmdLoad_ControlID_List;
        private System.Windows.Forms.ComboBox cboFormList;
        private System.Windows.Forms.Button cmdSubmitForm;
        private System.Windows.Forms.Button cmdDebugEvent;
        private System.Windows.Forms.ComboBox cboPageLinks;
        private System.Windows.Forms.Button cmdLoadPageLinks;
        private System.Windows.Forms.Button cmdLoadURLFromPageLinks;
        private System.Windows.Forms.Button cmdHTMLTag_ShowBODYText;
        private System.Windows.Forms.Button cmdHTMLTag_ShowInnerBODY;
        private System.Windows.Forms.Button cmdHTMLTag_ShowOuterBODY;
        private System.Windows.Forms.Button cmdHTMLTag_ShowHTMLText;
        private System.Windows.Forms.Button cmdHTMLTag_ShowInnerHTML;
        private System.Windows.Forms.Button cmdHTMLTag_ShowOuterHTML;
        private System.Windows.Forms.Button cmdFontSizeSmall;
        private System.Windows.Forms.Button cmdFontSizeNormal;
        private System.Windows.Forms.Button cmdFontSizesmaller;
        private System.Windows.Forms.CheckBox chkSkipGoogleDomains;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelMid;
        private System.Windows.Forms.SplitContainer splitContainer_Main;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_Text;
        private System.Windows.Forms.Label InsiderView_URL;
        private System.Windows.Forms.SplitContainer splitContainer_InsiderView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox InsiderView_listbxHTMLTags;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox InsiderView_TagInnerHTML;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox InsiderView_TagOuterHTML;
        private System.Windows.Forms.TextBox InsiderView_TagInnerHTMLText;
        private System.Windows.Forms.TextBox InsiderView_TagOuterHTMLText;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox InsiderView_cboInvokeMethod_MethodList;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button InsiderView_cmdInvokeTagEvent;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtOthers_Text;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.SplitContainer splitContainer_TextView;
        private System.Windows.Forms.Button cmdNavigateToHomePage;
    }
}
