/*
 * Shows a small strip of minimize, maximize and close picture buttons that stands in for a form's
 * own title bar. On load it sizes itself to fit the three buttons and pins itself to the top right
 * of the form. On its first load it also removes the parent form's caption and control box, then
 * watches the form's client size so that a title appears only while the form is minimized. Each
 * click first checks its Allow flag. When AutoHandleEvents is set and a parent form exists, it
 * acts on that form directly; otherwise it raises the matching public event for the host to
 * handle.
 */
using System;
using System.Windows.Forms;

namespace PrilaTix.Controls
{
    public partial class ToolbarControls : UserControl
    {

        #region Extended events to handle minimise, maximize and close button clicks
        /// <summary>
        /// These events fire only when AutoHandleEvents is false or the control sits on no form;
        /// when the form is handled directly, no event is raised.
        /// </summary>
        public event EventHandler MaximizeButtonClick;
        public event EventHandler MinimizeButtonClick;
        public event EventHandler CloseButtonClick;

        /// <summary>
        /// Raises the event with this control as sender; the null check skips the call when nothing
        /// is subscribed.
        /// </summary>
        protected virtual void OnMinimizeButtonClick(EventArgs e)
        {
            if (MinimizeButtonClick != null)
                MinimizeButtonClick(this, e);
        }
        protected virtual void OnMaximizeButtonClick(EventArgs e)
        {
            if (MaximizeButtonClick != null)
                MaximizeButtonClick(this, e);
        }
        protected virtual void OnCloseButtonClick(EventArgs e)
        {
            if (CloseButtonClick != null)
                CloseButtonClick(this, e);
        }

        #endregion

        /// <summary>
        /// Exposes the inner picture boxes typed as Control, so hosts can reach them without
        /// touching the private fields.
        /// </summary>
        public Control MinimizeButton
        {
            get { return ButtonMinimize; }
        }

        public Control CloseButton
        {
            get { return ButtonClose; }
        }

        public Control MaximizeButton
        {
            get { return ButtonMaximize; }
        }

        /// <summary>
        /// Shown in the confirmation box only when ShowWarningOnCloseEvent is true.
        /// </summary>
        private string _warningMessageToShowOnCloseEvent = "Are you sure you want to close the window?";
        public string WarningMessageToShowOnCloseEvent
        {
            get { return _warningMessageToShowOnCloseEvent; }
            set { _warningMessageToShowOnCloseEvent = value; }
        }

        /// <summary>
        /// Off by default, so a close click acts at once unless this is turned on.
        /// </summary>
        private bool _showWarningOnCloseEvent = false;
        public bool ShowWarningOnCloseEvent
        {
            get { return this._showWarningOnCloseEvent; }
            set
            {
                _showWarningOnCloseEvent = value;
            }
        }

        /// <summary>
        /// Read only by the Load handler, so changing it after the control has loaded does not
        /// alter the parent form.
        /// </summary>
        private bool _autoRemoveParentToolbar = true;
        public bool AutoRemoveParentToolbar
        {
            get { return _autoRemoveParentToolbar; }
            set { _autoRemoveParentToolbar = value; }
        }

        /// <summary>
        /// Checked on every click, so it can be switched at run time.
        /// </summary>
        private bool _autoHandleEvents = true;
        public bool AutoHandleEvents
        {
            get { return _autoHandleEvents; }
            set { _autoHandleEvents = value; }
        }

        /// <summary>
        /// Off by default, so the maximize button ignores clicks until a host enables it.
        /// </summary>
        private bool _allowMaximize = false;
        public bool AllowMaximize
        {
            get { return this._allowMaximize; }
            set
            {
                _allowMaximize = value;
            }
        }

        private bool _allowMinimize = true;
        public bool AllowMinimize
        {
            get { return this._allowMinimize; }
            set
            {
                _allowMinimize = value;
            }
        }

        private bool _allowClose = true;
        public bool AllowClose
        {
            get { return this._allowClose; }
            set
            {
                _allowClose = value;
            }
        }

        /// <summary>
        /// Set to false the first time the parent form is altered, so the border change and the
        /// ClientSizeChanged subscription happen only once even if InitializeParentForm runs again.
        /// </summary>
        bool firstTimeLoad = true;
        #region Constructor methods
        public ToolbarControls()
        {
            InitializeComponent();
        }
        #endregion

        #region PrivateMethods

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            if (_allowClose == false) return;
            try
            {
                if (ShowWarningOnCloseEvent)
                {
                    // Only OK continues; Cancel or closing the box leaves the form open and raises
                    // nothing.
                    if (MessageBox.Show(this.WarningMessageToShowOnCloseEvent, "Please confirm...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                        return;
                }

                if (AutoHandleEvents == true)
                {
                    // With a parent form, the form is closed and CloseButtonClick is not raised;
                    // without one, raising the event is the only outcome.
                    Control ctrParentForm = this.FindForm();
                    if (ctrParentForm != null)
                        this.FindForm().Close();
                    else
                        OnCloseButtonClick(new EventArgs());
                }
                else
                    OnCloseButtonClick(new EventArgs());
            }
            catch
            {}
        }

        private void ButtonMinimize_Click(object sender, EventArgs e)
        {
            if (AllowMinimize == false) return;
            try
            {
                if (AutoHandleEvents == true)
                {
                    Control ctrParentForm = this.FindForm();
                    if (ctrParentForm != null)
                    {
                        // InitializeParentForm blanks the form's Text, so a fixed title is set
                        // before minimizing; parentForm_ClientSizeChanged blanks it again once the
                        // form leaves the minimized state.
                        ctrParentForm.Text = "SiteXposure";
                        this.FindForm().WindowState = FormWindowState.Minimized;
                    }
                    else
                        OnMinimizeButtonClick(new EventArgs());
                }
                else
                    OnMinimizeButtonClick(new EventArgs());
            }
            catch
            { }
        }

        private void ToolbarControls_Load(object sender, EventArgs e)
        {
            InitializeParentForm();
        }
        private void InitializeParentForm()
        {
            try
            {
                // Anchoring to the top and right keeps the strip at the right edge when the form
                // is resized after Left is set below.
                this.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                this.Top = 0;
                this.Height = ButtonClose.Height;
                // With three 28 by 27 buttons, this gives a strip of 84 by 27.
                this.Width = ButtonClose.Width + ButtonMaximize.Width + ButtonMinimize.Width;

                if (this.AutoRemoveParentToolbar == true && firstTimeLoad == true)
                {
                    firstTimeLoad = false;
                    Form ctrParentForm = this.FindForm();
                    if (ctrParentForm != null)
                    {
                        Util.Assert((ctrParentForm.Text.Length > 0), ctrParentForm.GetType().ToString() + " is using the custom control box but title is not empty");    
                        

                        // The left edge is the form's client width minus 84, which places the
                        // control against the right side of the client area.
                        this.Left = ctrParentForm.ClientSize.Width - this.Width;
                        // With an empty Text and no control box, the form draws no title bar, so
                        // this strip takes its place while the single fixed border remains.
                        ctrParentForm.FormBorderStyle = FormBorderStyle.FixedSingle;
                        ctrParentForm.Text = "";
                        ctrParentForm.ControlBox = false;
                        // Subscribed only once because of firstTimeLoad; the handler switches the
                        // title as the form enters or leaves the minimized state.
                        ctrParentForm.ClientSizeChanged += new EventHandler(parentForm_ClientSizeChanged);
                    }
                }
            }
            catch (Exception ex)
            { 
                Util.Assert(true, ex.Message); 
            }
        }

        void parentForm_ClientSizeChanged(object sender, EventArgs e)
        {
            try
            {
                Form frmParent = this.FindForm();
                // Runs on every client size change of the parent, including minimize and restore;
                // a minimized form gets the fixed title, and any other state gets an empty one so
                // the title bar stays hidden.
                if (frmParent.WindowState == FormWindowState.Minimized)
                {
                    frmParent.Text = "SiteXposure";
                }
                else
                {
                    frmParent.Text = "";
                }
            }
            catch (Exception ex)
            {
                Util.Assert(true, ex.Message);
            }
        }

        private void ButtonMaximize_Click(object sender, EventArgs e)
        {
            if (AllowMaximize == false) return;
            try
            {
                if (AutoHandleEvents == true)
                {
                    Control ctrParentForm = this.FindForm();
                    if (ctrParentForm != null)
                    {
                        // Toggles between Normal and Maximized; any state other than Normal goes
                        // back to Normal.
                        if (this.FindForm().WindowState == FormWindowState.Normal)
                            this.FindForm().WindowState = FormWindowState.Maximized;
                        else
                            this.FindForm().WindowState = FormWindowState.Normal;
                    }
                    else
                        OnMaximizeButtonClick(new EventArgs());
                }
                else
                    OnMaximizeButtonClick(new EventArgs());
            }
            catch
            { }
        }
        #endregion

    }
}
