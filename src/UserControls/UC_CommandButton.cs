/*
 * A clickable image button: a label filling the whole control shows the text, and the control's
 * background swaps between a start image and a pressed image while the mouse is held down. Because
 * the label covers the control, clicks land on the label and are passed through OnClick to the
 * control's own Click event, so subscribers see the user control as the sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PrilaTix.UserControls
{
    /// <summary>
    /// Custom button user control
    /// </summary>
    
    [DefaultEvent( "Click" )]
    public class UC_CommandButton : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to fill the control, so it receives every mouse event and shows the hand cursor
        /// over the whole button.
        /// </summary>
        private Label lblText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.ForeColor = System.Drawing.Color.Black;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Margin = new System.Windows.Forms.Padding(0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(114, 22);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "Start";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText.Click += new System.EventHandler(this.lblText_Click);
            this.lblText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblText_MouseDown);
            this.lblText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblText_MouseUp);
            // 
            // UC_CommandButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::PrilaTix.Properties.Resources.BtnOnStart;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblText);
            this.Name = "UC_CommandButton";
            this.Size = new System.Drawing.Size(114, 22);
            this.ResumeLayout(false);

        }

        #endregion

        #region Code
        /// <summary>
        /// Hides Control.Click. OnClick invokes only the handlers added here.
        /// </summary>
        public event EventHandler Click;

        protected override void OnClick(EventArgs e)
        {
            // Click is null while nothing is subscribed.
            if (Click != null)
            {
                Click(this, e);
            }
        }

        public UC_CommandButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the button text
        /// </summary>
        public string LabelText
        {
            // Reads and writes the label directly, so the designer default "Start" shows until
            // this is set.
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }


        /// <summary>
        /// The pressed image shows while the button is held, and MouseUp restores the start image.
        /// Each resource read makes a new bitmap, so the replaced one is disposed.
        /// </summary>
        private void lblText_MouseDown(object sender, MouseEventArgs e)
        {
            Image _replaced = this.BackgroundImage;
            this.BackgroundImage = global::PrilaTix.Properties.Resources.BtnOnPress;
            _replaced.Dispose();
        }

        private void lblText_MouseUp(object sender, MouseEventArgs e)
        {
            Image _replaced = this.BackgroundImage;
            this.BackgroundImage = global::PrilaTix.Properties.Resources.BtnOnStart;
            _replaced.Dispose();
        }

        private void lblText_Click(object sender, EventArgs e)
        {
            // Passes the label's click to OnClick, which raises this control's Click with this
            // control as the sender rather than the label.
            OnClick(e);
        }
        #endregion
    }
}
