/*
 * A WinForms user control that manages a site's sitemap in three panels: it generates a sitemap
 * file through the shared SiteStructure, uploads a local file over FTP, and submits a sitemap URL
 * to Google and Bing. The constructor builds the layout and then reads the SiteStructure and its
 * saved sitemap path from Program.AppDataStore. The upload and submit actions disable their
 * button, report progress through Status, and pump messages with Application.DoEvents. Their
 * finally blocks then set Status to "Ready" and re-enable the button. Enabling of the two "Show in
 * Browser" buttons follows text changes in the path label and the URL box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using PrilaTix.Properties;

namespace PrilaTix.UserControls
{
    public class UC_ManageSiteMap : UserControl
    {
        private IContainer components;
        private Panel panelTop;
        private Panel panelMidArea;
        private Panel panelBottomSection;
        private UC_SectionHeader SectionHeader;
        private PictureBox pbBlue;
        private PictureBox pbBottomSectionBar;
        private CheckBox SiteMap_chkExcludeBrokenLinks;
        private Label lbl_SubmitSiteMap_SitemapLocalFilePath;
        private CheckBox chkIncludeLMDateInSiteMap;
        private UC_CommandButton cmdSaveSiteMap;
        private UC_CommandButton cmdShowLocalSMFileInBrowser;
        private UC_CommandButton cmdUploadFile;
        private Label label12;
        private Label label11;
        private TextBox txtFTPUploadAs_FileName;
        private TextBox txtFTPLocation_for_FileUpload;
        private Label label10;
        private CheckBox chk_SubmitSitemap_On_Ask;
        private CheckBox chk_SubmitSitemap_On_Bing;
        private CheckBox chk_SubmitSitemap_On_Google;
        private TextBox txtSiteMapURL;
        private UC_CommandButton cmdSubmitSiteMap;
        private Label label7;
        private Button cmdChooseFileToFTPUpload;
        private TextBox txtLocalFilePathforFTPUpload;
        private Label label5;
        private Label label9;
        private Label label8;
        private TextBox txtFTPPassword;
        private TextBox txtFTPUserName;
        private UC_CommandButton cmdLaunchSMapURLInBrowser;
        /// <summary>
        /// Assigned once in InitializeControls and then read by the save, file-chooser and submit
        /// handlers.
        /// </summary>
        private SiteStructure SS;

        /// <summary>
        /// Raised on every set of Status, even when the new text equals the old one.
        /// </summary>
        public event EventHandler<NewMessageEventArg> StatusChanged;

        private string _lastStatus = "";

        public UC_ManageSiteMap()
        {
            // InitializeControls writes into controls created here, so this call must come first.
            InitializeComponent();
            InitializeControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panels are added as mid, bottom, top, and all dock Top, so the last added (panelTop)
        /// takes the top edge. The result is panelTop at 0, panelBottomSection at 175 (panelTop's
        /// height) and panelMidArea at 371 (175 + 196).
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(UC_ManageSiteMap));
            panelTop = new Panel();
            label5 = new Label();
            cmdShowLocalSMFileInBrowser = new UC_CommandButton();
            cmdSaveSiteMap = new UC_CommandButton();
            SiteMap_chkExcludeBrokenLinks = new CheckBox();
            lbl_SubmitSiteMap_SitemapLocalFilePath = new Label();
            chkIncludeLMDateInSiteMap = new CheckBox();
            pbBlue = new PictureBox();
            SectionHeader = new UC_SectionHeader();
            panelMidArea = new Panel();
            cmdLaunchSMapURLInBrowser = new UC_CommandButton();
            cmdSubmitSiteMap = new UC_CommandButton();
            txtSiteMapURL = new TextBox();
            chk_SubmitSitemap_On_Google = new CheckBox();
            chk_SubmitSitemap_On_Bing = new CheckBox();
            label10 = new Label();
            chk_SubmitSitemap_On_Ask = new CheckBox();
            label7 = new Label();
            cmdChooseFileToFTPUpload = new Button();
            txtLocalFilePathforFTPUpload = new TextBox();
            label12 = new Label();
            label11 = new Label();
            txtFTPUploadAs_FileName = new TextBox();
            txtFTPLocation_for_FileUpload = new TextBox();
            panelBottomSection = new Panel();
            label9 = new Label();
            label8 = new Label();
            txtFTPPassword = new TextBox();
            txtFTPUserName = new TextBox();
            cmdUploadFile = new UC_CommandButton();
            pbBottomSectionBar = new PictureBox();
            var lblGenerateSMap = new Label();
            var pictureBox4 = new PictureBox();
            var label1 = new Label();
            var label2 = new Label();
            var pictureBox1 = new PictureBox();
            var label3 = new Label();
            var pictureBox2 = new PictureBox();
            var label4 = new Label();
            var label6 = new Label();
            ((ISupportInitialize)pictureBox4).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            panelTop.SuspendLayout();
            ((ISupportInitialize)pbBlue).BeginInit();
            panelMidArea.SuspendLayout();
            panelBottomSection.SuspendLayout();
            ((ISupportInitialize)pbBottomSectionBar).BeginInit();
            SuspendLayout();

            lblGenerateSMap.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblGenerateSMap.Location = new Point(35, 31);
            lblGenerateSMap.Name = "lblGenerateSMap";
            lblGenerateSMap.Size = new Size(821, 29);
            lblGenerateSMap.TabIndex = 77;
            lblGenerateSMap.Text = resources.GetString("lblGenerateSMap.Text");

            pictureBox4.BackgroundImage = Resources.arrows_nav;
            pictureBox4.BackgroundImageLayout = ImageLayout.Center;
            pictureBox4.Location = new Point(22, 31);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(18, 15);
            pictureBox4.TabIndex = 78;
            pictureBox4.TabStop = false;

            label1.AutoSize = true;
            label1.Font = new Font("Calibri", 9F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            label1.Location = new Point(37, 74);
            label1.Name = "label1";
            label1.Size = new Size(95, 14);
            label1.TabIndex = 80;
            label1.Text = "Site Map Options:";

            label2.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(30, 11);
            label2.Name = "label2";
            label2.Size = new Size(540, 69);
            label2.TabIndex = 79;
            label2.Text = resources.GetString("label2.Text");

            pictureBox1.BackgroundImage = Resources.arrows_nav;
            pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            pictureBox1.Location = new Point(17, 11);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(18, 15);
            pictureBox1.TabIndex = 80;
            pictureBox1.TabStop = false;

            label3.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(30, 26);
            label3.Name = "label3";
            label3.Size = new Size(821, 77);
            label3.TabIndex = 82;
            label3.Text = resources.GetString("label3.Text");

            pictureBox2.BackgroundImage = Resources.arrows_nav;
            pictureBox2.BackgroundImageLayout = ImageLayout.Center;
            pictureBox2.Location = new Point(17, 26);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(18, 15);
            pictureBox2.TabIndex = 83;
            pictureBox2.TabStop = false;

            label4.AutoSize = true;
            label4.Font = new Font("Calibri", 9F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            label4.Location = new Point(32, 124);
            label4.Name = "label4";
            label4.Size = new Size(117, 14);
            label4.TabIndex = 91;
            label4.Text = "Choose Search Engine:";

            label6.AutoSize = true;
            label6.Font = new Font("Calibri", 9F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            label6.Location = new Point(697, 13);
            label6.Name = "label6";
            label6.Size = new Size(108, 14);
            label6.TabIndex = 94;
            label6.Text = "FTP Account Details:";

            panelTop.Controls.Add(label5);
            panelTop.Controls.Add(cmdShowLocalSMFileInBrowser);
            panelTop.Controls.Add(label1);
            panelTop.Controls.Add(cmdSaveSiteMap);
            panelTop.Controls.Add(lblGenerateSMap);
            panelTop.Controls.Add(pictureBox4);
            panelTop.Controls.Add(SiteMap_chkExcludeBrokenLinks);
            panelTop.Controls.Add(lbl_SubmitSiteMap_SitemapLocalFilePath);
            panelTop.Controls.Add(chkIncludeLMDateInSiteMap);
            panelTop.Controls.Add(pbBlue);
            panelTop.Controls.Add(SectionHeader);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(1000, 175);
            panelTop.TabIndex = 0;

            label5.AutoSize = true;
            label5.Location = new Point(235, 122);
            label5.Name = "label5";
            label5.Size = new Size(219, 14);
            label5.TabIndex = 90;
            label5.Text = "Last Sitemap Saved At (Local File Path):";

            cmdShowLocalSMFileInBrowser.BackColor = Color.Transparent;
            cmdShowLocalSMFileInBrowser.BackgroundImage = (Image)resources.GetObject("cmdShowLocalSMFileInBrowser.BackgroundImage");
            cmdShowLocalSMFileInBrowser.BackgroundImageLayout = ImageLayout.Stretch;
            cmdShowLocalSMFileInBrowser.Enabled = false;
            cmdShowLocalSMFileInBrowser.LabelText = "Show in Browser";
            cmdShowLocalSMFileInBrowser.Location = new Point(700, 139);
            cmdShowLocalSMFileInBrowser.Name = "cmdShowLocalSMFileInBrowser";
            cmdShowLocalSMFileInBrowser.Size = new Size(114, 22);
            cmdShowLocalSMFileInBrowser.TabIndex = 4;
            cmdShowLocalSMFileInBrowser.Click += cmdShowInBrowser_Click;

            cmdSaveSiteMap.BackColor = Color.Transparent;
            cmdSaveSiteMap.BackgroundImage = (Image)resources.GetObject("cmdSaveSiteMap.BackgroundImage");
            cmdSaveSiteMap.BackgroundImageLayout = ImageLayout.Stretch;
            cmdSaveSiteMap.LabelText = "Generate Site Map";
            cmdSaveSiteMap.Location = new Point(52, 139);
            cmdSaveSiteMap.Name = "cmdSaveSiteMap";
            cmdSaveSiteMap.Size = new Size(114, 22);
            cmdSaveSiteMap.TabIndex = 3;
            cmdSaveSiteMap.Click += cmdSaveSiteMap_Click;

            SiteMap_chkExcludeBrokenLinks.AutoSize = true;
            SiteMap_chkExcludeBrokenLinks.Checked = true;
            SiteMap_chkExcludeBrokenLinks.CheckState = CheckState.Checked;
            SiteMap_chkExcludeBrokenLinks.Location = new Point(52, 111);
            SiteMap_chkExcludeBrokenLinks.Name = "SiteMap_chkExcludeBrokenLinks";
            SiteMap_chkExcludeBrokenLinks.Size = new Size(139, 18);
            SiteMap_chkExcludeBrokenLinks.TabIndex = 2;
            SiteMap_chkExcludeBrokenLinks.Text = "Exclude Broken Links";
            SiteMap_chkExcludeBrokenLinks.UseVisualStyleBackColor = true;

            lbl_SubmitSiteMap_SitemapLocalFilePath.BackColor = Color.WhiteSmoke;
            lbl_SubmitSiteMap_SitemapLocalFilePath.FlatStyle = FlatStyle.Flat;
            lbl_SubmitSiteMap_SitemapLocalFilePath.Location = new Point(235, 139);
            lbl_SubmitSiteMap_SitemapLocalFilePath.Name = "lbl_SubmitSiteMap_SitemapLocalFilePath";
            lbl_SubmitSiteMap_SitemapLocalFilePath.Size = new Size(459, 15);
            lbl_SubmitSiteMap_SitemapLocalFilePath.TabIndex = 3;
            lbl_SubmitSiteMap_SitemapLocalFilePath.TextChanged += lbl_SubmitSiteMap_SitemapLocalFilePath_TextChanged;

            chkIncludeLMDateInSiteMap.AutoSize = true;
            chkIncludeLMDateInSiteMap.Checked = true;
            chkIncludeLMDateInSiteMap.CheckState = CheckState.Checked;
            chkIncludeLMDateInSiteMap.Location = new Point(52, 92);
            chkIncludeLMDateInSiteMap.Name = "chkIncludeLMDateInSiteMap";
            chkIncludeLMDateInSiteMap.Size = new Size(165, 18);
            chkIncludeLMDateInSiteMap.TabIndex = 1;
            chkIncludeLMDateInSiteMap.Text = "Include Last Modification";
            chkIncludeLMDateInSiteMap.UseVisualStyleBackColor = true;

            pbBlue.BackColor = Color.SkyBlue;
            pbBlue.Dock = DockStyle.Bottom;
            pbBlue.Location = new Point(0, 171);
            pbBlue.Name = "pbBlue";
            pbBlue.Size = new Size(1000, 4);
            pbBlue.TabIndex = 67;
            pbBlue.TabStop = false;

            SectionHeader.BackColor = Color.Transparent;
            SectionHeader.BackgroundImage = (Image)resources.GetObject("SectionHeader.BackgroundImage");
            SectionHeader.Font = new Font("Calibri", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            SectionHeader.HeaderFontSize = UC_SectionHeader.FontSize.Strong;
            SectionHeader.HeaderStyle = UC_SectionHeader.HeaderStyleEnum.h3;
            SectionHeader.HeaderText = "Generate SiteMap && Submit to Search Engines";
            SectionHeader.Location = new Point(0, 0);
            SectionHeader.Name = "SectionHeader";
            SectionHeader.Size = new Size(387, 21);
            SectionHeader.TabIndex = 0;

            panelMidArea.Controls.Add(cmdLaunchSMapURLInBrowser);
            panelMidArea.Controls.Add(label3);
            panelMidArea.Controls.Add(cmdSubmitSiteMap);
            panelMidArea.Controls.Add(pictureBox2);
            panelMidArea.Controls.Add(txtSiteMapURL);
            panelMidArea.Controls.Add(label4);
            panelMidArea.Controls.Add(chk_SubmitSitemap_On_Google);
            panelMidArea.Controls.Add(chk_SubmitSitemap_On_Bing);
            panelMidArea.Controls.Add(label10);
            panelMidArea.Controls.Add(chk_SubmitSitemap_On_Ask);
            panelMidArea.Dock = DockStyle.Top;
            panelMidArea.Location = new Point(0, 371);
            panelMidArea.Name = "panelMidArea";
            panelMidArea.Size = new Size(1000, 232);
            panelMidArea.TabIndex = 1;

            cmdLaunchSMapURLInBrowser.BackColor = Color.Transparent;
            cmdLaunchSMapURLInBrowser.BackgroundImage = (Image)resources.GetObject("cmdLaunchSMapURLInBrowser.BackgroundImage");
            cmdLaunchSMapURLInBrowser.BackgroundImageLayout = ImageLayout.Stretch;
            cmdLaunchSMapURLInBrowser.Enabled = false;
            cmdLaunchSMapURLInBrowser.LabelText = "Show in Browser";
            cmdLaunchSMapURLInBrowser.Location = new Point(695, 162);
            cmdLaunchSMapURLInBrowser.Name = "cmdLaunchSMapURLInBrowser";
            cmdLaunchSMapURLInBrowser.Size = new Size(114, 22);
            cmdLaunchSMapURLInBrowser.TabIndex = 92;
            cmdLaunchSMapURLInBrowser.Click += cmdLaunchSMapURLInBrowser_Click;

            cmdSubmitSiteMap.BackColor = Color.Transparent;
            cmdSubmitSiteMap.BackgroundImage = (Image)resources.GetObject("cmdSubmitSiteMap.BackgroundImage");
            cmdSubmitSiteMap.BackgroundImageLayout = ImageLayout.Stretch;
            cmdSubmitSiteMap.LabelText = "Submit Sitemap";
            cmdSubmitSiteMap.Location = new Point(695, 190);
            cmdSubmitSiteMap.Name = "cmdSubmitSiteMap";
            cmdSubmitSiteMap.Size = new Size(114, 22);
            cmdSubmitSiteMap.TabIndex = 4;
            cmdSubmitSiteMap.Click += cmdSubmitSiteMap_Click;

            txtSiteMapURL.Location = new Point(47, 190);
            txtSiteMapURL.Name = "txtSiteMapURL";
            txtSiteMapURL.Size = new Size(642, 22);
            txtSiteMapURL.TabIndex = 3;
            txtSiteMapURL.TextChanged += txtSiteMapURL_TextChanged;

            chk_SubmitSitemap_On_Google.AutoSize = true;
            chk_SubmitSitemap_On_Google.Checked = true;
            chk_SubmitSitemap_On_Google.CheckState = CheckState.Checked;
            chk_SubmitSitemap_On_Google.Location = new Point(120, 145);
            chk_SubmitSitemap_On_Google.Name = "chk_SubmitSitemap_On_Google";
            chk_SubmitSitemap_On_Google.Size = new Size(65, 18);
            chk_SubmitSitemap_On_Google.TabIndex = 1;
            chk_SubmitSitemap_On_Google.Text = "Google";
            chk_SubmitSitemap_On_Google.UseVisualStyleBackColor = true;

            chk_SubmitSitemap_On_Bing.AutoSize = true;
            chk_SubmitSitemap_On_Bing.Checked = true;
            chk_SubmitSitemap_On_Bing.CheckState = CheckState.Checked;
            chk_SubmitSitemap_On_Bing.Location = new Point(186, 145);
            chk_SubmitSitemap_On_Bing.Name = "chk_SubmitSitemap_On_Bing";
            chk_SubmitSitemap_On_Bing.Size = new Size(50, 18);
            chk_SubmitSitemap_On_Bing.TabIndex = 2;
            chk_SubmitSitemap_On_Bing.Text = "Bing";
            chk_SubmitSitemap_On_Bing.UseVisualStyleBackColor = true;

            label10.AutoSize = true;
            label10.Location = new Point(47, 173);
            label10.Name = "label10";
            label10.Size = new Size(341, 14);
            label10.TabIndex = 90;
            label10.Text = "Sitemap URI [Format: http://www.yoursite.com/sitemap.xml] :";

            chk_SubmitSitemap_On_Ask.AutoSize = true;
            chk_SubmitSitemap_On_Ask.Enabled = false;
            chk_SubmitSitemap_On_Ask.Location = new Point(47, 145);
            chk_SubmitSitemap_On_Ask.Name = "chk_SubmitSitemap_On_Ask";
            chk_SubmitSitemap_On_Ask.Size = new Size(70, 18);
            chk_SubmitSitemap_On_Ask.TabIndex = 0;
            chk_SubmitSitemap_On_Ask.Text = "Ask.com";
            chk_SubmitSitemap_On_Ask.UseVisualStyleBackColor = true;

            label7.AutoSize = true;
            label7.Location = new Point(30, 93);
            label7.Name = "label7";
            label7.Size = new Size(182, 14);
            label7.TabIndex = 89;
            label7.Text = "Local file path to upload on FTP:";

            cmdChooseFileToFTPUpload.BackgroundImage = Resources.openfolder_Toolbar;
            cmdChooseFileToFTPUpload.BackgroundImageLayout = ImageLayout.Stretch;
            cmdChooseFileToFTPUpload.Location = new Point(531, 101);
            cmdChooseFileToFTPUpload.Name = "cmdChooseFileToFTPUpload";
            cmdChooseFileToFTPUpload.Size = new Size(32, 23);
            cmdChooseFileToFTPUpload.TabIndex = 0;
            cmdChooseFileToFTPUpload.UseVisualStyleBackColor = true;
            cmdChooseFileToFTPUpload.Click += cmdChooseFileToFTPUpload_Click;

            txtLocalFilePathforFTPUpload.BackColor = Color.WhiteSmoke;
            txtLocalFilePathforFTPUpload.BorderStyle = BorderStyle.None;
            txtLocalFilePathforFTPUpload.Location = new Point(30, 109);
            txtLocalFilePathforFTPUpload.Name = "txtLocalFilePathforFTPUpload";
            txtLocalFilePathforFTPUpload.Size = new Size(495, 15);
            txtLocalFilePathforFTPUpload.TabIndex = 87;

            label12.AutoSize = true;
            label12.Location = new Point(529, 138);
            label12.Name = "label12";
            label12.Size = new Size(132, 14);
            label12.TabIndex = 86;
            label12.Text = "(Upload as) File name ";

            label11.AutoSize = true;
            label11.Location = new Point(30, 138);
            label11.Name = "label11";
            label11.Size = new Size(86, 14);
            label11.TabIndex = 85;
            label11.Text = "FTP Server URI ";

            txtFTPUploadAs_FileName.Location = new Point(531, 154);
            txtFTPUploadAs_FileName.Name = "txtFTPUploadAs_FileName";
            txtFTPUploadAs_FileName.Size = new Size(158, 22);
            txtFTPUploadAs_FileName.TabIndex = 2;
            txtFTPUploadAs_FileName.Text = "sitemap.xml";

            txtFTPLocation_for_FileUpload.Location = new Point(30, 154);
            txtFTPLocation_for_FileUpload.Name = "txtFTPLocation_for_FileUpload";
            txtFTPLocation_for_FileUpload.Size = new Size(495, 22);
            txtFTPLocation_for_FileUpload.TabIndex = 1;
            txtFTPLocation_for_FileUpload.Text = "ftp://ftp.yourdomain.com:21/public_html/";

            panelBottomSection.Controls.Add(label6);
            panelBottomSection.Controls.Add(label9);
            panelBottomSection.Controls.Add(label8);
            panelBottomSection.Controls.Add(txtFTPPassword);
            panelBottomSection.Controls.Add(txtFTPUserName);
            panelBottomSection.Controls.Add(label7);
            panelBottomSection.Controls.Add(cmdChooseFileToFTPUpload);
            panelBottomSection.Controls.Add(txtLocalFilePathforFTPUpload);
            panelBottomSection.Controls.Add(cmdUploadFile);
            panelBottomSection.Controls.Add(label12);
            panelBottomSection.Controls.Add(label11);
            panelBottomSection.Controls.Add(txtFTPUploadAs_FileName);
            panelBottomSection.Controls.Add(txtFTPLocation_for_FileUpload);
            panelBottomSection.Controls.Add(label2);
            panelBottomSection.Controls.Add(pictureBox1);
            panelBottomSection.Controls.Add(pbBottomSectionBar);
            panelBottomSection.Dock = DockStyle.Top;
            panelBottomSection.Location = new Point(0, 175);
            panelBottomSection.Name = "panelBottomSection";
            panelBottomSection.Size = new Size(1000, 196);
            panelBottomSection.TabIndex = 0;

            label9.AutoSize = true;
            label9.Location = new Point(627, 62);
            label9.Name = "label9";
            label9.Size = new Size(68, 14);
            label9.TabIndex = 93;
            label9.Text = "Password : ";

            label8.AutoSize = true;
            label8.Location = new Point(622, 34);
            label8.Name = "label8";
            label8.Size = new Size(73, 14);
            label8.TabIndex = 92;
            label8.Text = "User Name :";

            txtFTPPassword.Location = new Point(700, 58);
            txtFTPPassword.Name = "txtFTPPassword";
            txtFTPPassword.PasswordChar = '*';
            txtFTPPassword.Size = new Size(114, 22);
            txtFTPPassword.TabIndex = 4;

            txtFTPUserName.Location = new Point(700, 30);
            txtFTPUserName.Name = "txtFTPUserName";
            txtFTPUserName.PasswordChar = '*';
            txtFTPUserName.Size = new Size(114, 22);
            txtFTPUserName.TabIndex = 3;

            cmdUploadFile.BackColor = Color.Transparent;
            cmdUploadFile.BackgroundImage = (Image)resources.GetObject("cmdUploadFile.BackgroundImage");
            cmdUploadFile.BackgroundImageLayout = ImageLayout.Stretch;
            cmdUploadFile.LabelText = "Upload File";
            cmdUploadFile.Location = new Point(695, 154);
            cmdUploadFile.Name = "cmdUploadFile";
            cmdUploadFile.Size = new Size(114, 22);
            cmdUploadFile.TabIndex = 5;
            cmdUploadFile.Click += cmdUploadFile_Click;

            pbBottomSectionBar.BackColor = Color.SkyBlue;
            pbBottomSectionBar.Dock = DockStyle.Bottom;
            pbBottomSectionBar.Location = new Point(0, 192);
            pbBottomSectionBar.Name = "pbBottomSectionBar";
            pbBottomSectionBar.Size = new Size(1000, 4);
            pbBottomSectionBar.TabIndex = 68;
            pbBottomSectionBar.TabStop = false;

            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(panelMidArea);
            Controls.Add(panelBottomSection);
            Controls.Add(panelTop);
            Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "UC_ManageSiteMap";
            Size = new Size(1000, 600);
            ((ISupportInitialize)pictureBox4).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            ((ISupportInitialize)pbBlue).EndInit();
            panelMidArea.ResumeLayout(false);
            panelMidArea.PerformLayout();
            panelBottomSection.ResumeLayout(false);
            panelBottomSection.PerformLayout();
            ((ISupportInitialize)pbBottomSectionBar).EndInit();
            ResumeLayout(false);
        }

        private void InitializeControls()
        {
            // Any failure is swallowed, which leaves the label and upload box empty and SS
            // possibly unassigned.
            try
            {
                SS = Program.AppDataStore.SS;
                lbl_SubmitSiteMap_SitemapLocalFilePath.Text = Util.N2S(SS.SiteMapLocalFilePath);
                // The upload box starts from the same saved path as the label, so a generated
                // sitemap can be uploaded without browsing.
                txtLocalFilePathforFTPUpload.Text = lbl_SubmitSiteMap_SitemapLocalFilePath.Text;
            }
            catch
            {
            }
        }

        public string Status
        {
            get => _lastStatus;
            // Stores the text and then raises StatusChanged, so listeners see the new value
            // through the getter as well.
            set
            {
                var args = new NewMessageEventArg();
                _lastStatus = value;
                args.NewMessage = value;
                OnStatusChanged(args);
            }
        }

        protected virtual void OnStatusChanged(NewMessageEventArg e)
        {
            if (StatusChanged != null) StatusChanged(this, e);
        }

        private void cmdSaveSiteMap_Click(object sender, EventArgs e)
        {
            // The UI changes only when saving reports success. Setting the label fires its
            // TextChanged handler, which enables the local "Show in Browser" button.
            if (SS.SaveSiteMapToFile(chkIncludeLMDateInSiteMap.Checked, SiteMap_chkExcludeBrokenLinks.Checked))
            {
                lbl_SubmitSiteMap_SitemapLocalFilePath.Text = SS.SiteMapLocalFilePath;
                // A path the user already typed or chose for upload is kept; it is only filled
                // when empty.
                if (txtLocalFilePathforFTPUpload.Text.Length == 0)
                    txtLocalFilePathforFTPUpload.Text = SS.SiteMapLocalFilePath;
            }
        }

        private void cmdShowInBrowser_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = lbl_SubmitSiteMap_SitemapLocalFilePath.Text.Trim();
                // An empty or missing path does nothing silently; only an exception from launching
                // shows the browser message.
                if (filePath.Length > 0)
                    if (File.Exists(filePath))
                        Util.LaunchURLInBrowser(filePath);
            }
            catch
            {
                MessageBox.Show(
                    "Failed to launch default browser. Please check that your system default browser is set correctly.");
            }
        }

        private void lbl_SubmitSiteMap_SitemapLocalFilePath_TextChanged(object sender, EventArgs e)
        {
            cmdShowLocalSMFileInBrowser.Enabled = lbl_SubmitSiteMap_SitemapLocalFilePath.Text.Trim().Length > 0;
        }

        private void cmdChooseFileToFTPUpload_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = "";
                // The dialog starts from the last generated sitemap path when SS is available,
                // otherwise from an empty name.
                if (SS != null) fileName = SS.SiteMapLocalFilePath;
                fileName = Util.GetOpen_FileName(fileName, "xml", "Select file to upload...", "XML Configuration File|*.xml", 1);
                // An empty result leaves both boxes unchanged.
                if (fileName.Length == 0) return;
                if (File.Exists(fileName) == false)
                {
                    MessageBox.Show("File does not exists: " + fileName);
                    return;
                }
                txtLocalFilePathforFTPUpload.Text = fileName;
                // The remote name follows the chosen file, e.g. C:\out\map.xml gives map.xml.
                txtFTPUploadAs_FileName.Text = Path.GetFileName(fileName);
            }
            catch
            {
            }
        }

        private void cmdUploadFile_Click(object sender, EventArgs e)
        {
            UploadFileOnFTP();
        }

        private void UploadFileOnFTP()
        {
            try
            {
                if (txtLocalFilePathforFTPUpload.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Please enter a valid local file path to upload");
                    return;
                }

                // The default server text contains "yourdomain", so uploads are refused until the
                // user replaces it.
                if (txtFTPLocation_for_FileUpload.Text.Contains("yourdomain"))
                {
                    MessageBox.Show("Please enter a valid FTP server name/IP address");
                    return;
                }


                Exception ftpError = null;
                // Month and day are appended without padding, so month 3, day 7 adds "37" after
                // the year digits, before ".bkp".
                string backupFileName = txtFTPUploadAs_FileName.Text + "_" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day +
                           ".bkp";
                string Destinationfile = "";
                try
                {
                    // A location ending in "/" is treated as a folder, and the upload-as name is
                    // added to it; otherwise the location itself is the full remote file path.
                    if (txtFTPLocation_for_FileUpload.Text.EndsWith("/"))
                        Destinationfile = txtFTPLocation_for_FileUpload.Text + txtFTPUploadAs_FileName.Text;
                    else
                        Destinationfile = txtFTPLocation_for_FileUpload.Text;
                }
                catch
                {
                }

                Status = "Checking existing file name with same name...";
                cmdUploadFile.Enabled = false;
                // The button is disabled and messages pumped so the status text repaints before
                // the blocking FTP calls.
                Application.DoEvents();

                string FTPResp = "";
                // Any existing remote file is first renamed to the backup name. FileActionOK means
                // a file was there and was moved aside; any other result still lets the upload go
                // ahead, and only the final message differs.
                if (Util.FTPFileRename(Destinationfile, backupFileName, txtFTPUserName.Text, txtFTPPassword.Text, out ftpError) ==
                    FtpStatusCode.FileActionOK)
                    FTPResp = "File has been uploaded on FTP Server and existing file renamed as '" + backupFileName + "'";
                else FTPResp = "File has been uploaded on FTP Server";

                Status = "Uploading file...";
                Application.DoEvents();

                // The same ftpError variable is reused, so any error left by the rename step is
                // replaced by this call's result.
                var uploadStatus = Util.FTPUpload(txtLocalFilePathforFTPUpload.Text, Destinationfile, txtFTPUserName.Text,
                    txtFTPPassword.Text,
                    out ftpError, 900000);

                // ClosingData is the only status taken as a completed upload.
                if (uploadStatus == FtpStatusCode.ClosingData)
                {
                    MessageBox.Show(FTPResp);
                }
                else
                {
                    if (ftpError != null)
                        MessageBox.Show("Error: " + ftpError.Message);
                    else
                        MessageBox.Show("File upload could not be verified. FTP Request Status Code is " + uploadStatus);
                }
            }
            catch (Exception ex)
            {
                Util.ShowError("FTP File Upload...", ex);
            }
            finally
            {
                // Runs after success, failure or an early return, so the button is never left
                // disabled.
                Status = "Ready";
                cmdUploadFile.Enabled = true;
            }
        }

        private void cmdLaunchSMapURLInBrowser_Click(object sender, EventArgs e)
        {
            string url = txtSiteMapURL.Text.Trim();
            if (url.Length == 0) return;
            Util.LaunchURLInBrowser(url);
        }

        private void cmdSubmitSiteMap_Click(object sender, EventArgs e)
        {
            SubmitSiteMap();
        }

        private void SubmitSiteMap()
        {
            try
            {
                // The Ask.com box is disabled in the designer and never read, so only Google and
                // Bing count here.
                if (chk_SubmitSitemap_On_Google.Checked == false && chk_SubmitSitemap_On_Bing.Checked == false)
                {
                    MessageBox.Show("No search engine secleted for submission.");
                    return;
                }

                // Anything other than Yes cancels before the button is disabled or the status
                // changes.
                if (MessageBox.Show(
                    "The given sitemap url will be auto submitted to selected search engines, please ensure sitemap url is correct." +
                    Environment.NewLine + "Do you want to continue?", "Submit Sitemap to Search Engines",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                cmdSubmitSiteMap.Enabled = false;
                Status = "Please wait while submitting sitemap...";
                Application.DoEvents();
                bool submitToGoogle = chk_SubmitSitemap_On_Google.Checked;
                bool submitToBing = chk_SubmitSitemap_On_Bing.Checked;

                // The text returned by the submission call is shown as the message body.
                MessageBox.Show(SS.SubmitSiteMaptoSearchEngines(txtSiteMapURL.Text, submitToGoogle, submitToBing),
                    "Sitemap submission status...");
            }
            catch (Exception exp)
            {
                Util.ShowError("Submit sitemap...", exp);
            }
            finally
            {
                Status = "Ready";
                cmdSubmitSiteMap.Enabled = true;
                Application.DoEvents();
            }
        }

        private void txtSiteMapURL_TextChanged(object sender, EventArgs e)
        {
            cmdLaunchSMapURLInBrowser.Enabled = txtSiteMapURL.Text.Trim().Length > 8;
        }
    }
}
