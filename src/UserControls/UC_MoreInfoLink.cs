/*
 * A label link with an optional help icon that, on a click of either one, opens the stored string
 * as a web address or shows it as text in an information message box, depending on the chosen
 * click behavior. Both click handlers go to ShowHelp, which reads the behavior and then either
 * calls LaunchURL or shows the message box. A null or empty stored string makes a click do
 * nothing. Exceptions raised while showing or launching are caught and passed to Util.Assert. A
 * static helper shows any help text without needing an instance.
 */
using System;
using System.Windows.Forms;

namespace PrilaTix.UserControls
{
    public partial class UC_MoreInfoLink : UserControl
    {
        /// <summary>
        /// Decides how InfoText_or_URL is used on a click; a new control uses ShowMessageBox until
        /// this is set.
        /// </summary>
        public enum InfoLink_ClickBehavior
        {
            LaunchURL,
            ShowMessageBox
        }

        InfoLink_ClickBehavior _infoLink_ClickBehavior = InfoLink_ClickBehavior.ShowMessageBox;

        public InfoLink_ClickBehavior LinkOnClickBehavior
        {
            get
            {
                return this._infoLink_ClickBehavior;
            }
            set
            {
                this._infoLink_ClickBehavior = value;
            }
        }

        public bool ShowIcon
        {
            get
            {
                return pbInfoIcon.Visible;
            }

            set
            {
                pbInfoIcon.Visible = value;
                // Moves the label to follow the icon's visibility: shown puts it at 20, just right
                // of the 18-pixel-wide icon, and hidden moves it to 2.
                lblInfoLink.Left = pbInfoIcon.Visible ? 20 : 2;
            }
        }

        string _infoText_or_URL = string.Empty;

        public string InfoText_or_URL // the "info" held in this object (text or URL) are to be interpreted acc. to "ClickBehavior"(enum) of this object
        {
            get
            {
                return this._infoText_or_URL;
            }

            set
            {
                this._infoText_or_URL = value;
            }
        }

        public string LinkText
        {
            get
            {
                return this.lblInfoLink.Text;
            }

            set
            {
                this.lblInfoLink.Text = value;
            }
        }

        string _infoDialogTitle = @"";

        /// <summary>
        /// Used only as the message box caption in the ShowMessageBox case; the URL case ignores
        /// it.
        /// </summary>
        public string InfoDialogTitle //useful if ClickBehavior is to show the text
        {
            get
            {
                return this._infoDialogTitle;
            }

            set
            {
                this._infoDialogTitle = value;
            }
        }

        public UC_MoreInfoLink()
        {
            InitializeComponent();
        }

        private void UC_MoreInfoLink_Load(object sender, EventArgs e)
        {
        }

        private void lblInfoLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ShowHelp();
        }

        private void ShowHelp()
        {
            try
            {
                if (this.LinkOnClickBehavior == InfoLink_ClickBehavior.LaunchURL)
                {
                    this.LaunchURL();
                }
                else
                {
                    // A null or empty text shows no dialog, so a control left unconfigured does
                    // nothing on a click.
                    if (!string.IsNullOrEmpty(InfoText_or_URL))
                        MessageBox.Show(this.InfoText_or_URL, this._infoDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Util.Assert(true, ex.Message);
            }
        }


        private void LaunchURL()
        {
            try
            {
                // Same empty check as the message box path, so Util.LaunchURLInBrowser never
                // receives a null or empty string.
                if (!string.IsNullOrEmpty(InfoText_or_URL))
                {
                    Util.LaunchURLInBrowser(this.InfoText_or_URL);
                }
            }
            catch (Exception ex)
            {
                Util.Assert(true, ex.Message);
            }

        }

        /// <summary>
        /// Static, so callers can show help text without placing the control; the title has a
        /// default when omitted.
        /// </summary>
        public static void ShowHelpText(string _helpText, string _title = @"SiteXposure: Help")
        {
            MessageBox.Show(_helpText, _title, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return;
        }

        /// <summary>
        /// Clicking the icon goes through the same ShowHelp path as clicking the link.
        /// </summary>
        private void pbInfoIcon_Click(object sender, EventArgs e)
        {
            this.ShowHelp();
        }
    }
}
