/*
 * A header bar made of a label over a background image, whose look is set through two properties.
 * Setting HeaderStyle picks a font size and a background image; setting HeaderFontSize rebuilds
 * the label font as an offset from 11.25 points. Until one of these setters runs, the label and
 * background stay as the designer set them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PrilaTix.UserControls
{
    /// <summary>
    /// User control for showing section header with defined message
    /// </summary>
    public class UC_SectionHeader : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Public, so other code can reach the label directly, apart from the HeaderText and
        /// HeaderFontSize properties.
        /// </summary>
        public Label lblHeaderText;

        /// <summary>
        /// Each value maps to an offset from _defaultFontSize in ChangeFontSize: Strong -2 and
        /// bold, SubHeader -1, X +0, XX +2, XXX +4.
        /// </summary>
        public enum FontSize
        {
            X,
            XX,
            XXX,
            SubHeader,
            Strong,
        } // Predefined font sizes

        public enum HeaderStyleEnum
        {
            H1,
            H2,
            h3
        }

        /// <summary>
        /// Both images are read from resources when the control is created; HeaderStyle switches
        /// between them.
        /// </summary>
        private Image BGImage_Default = global::PrilaTix.Properties.Resources.HeaderStyleH1;
        private Image BGImage_H2_H3 = global::PrilaTix.Properties.Resources.HeaderStyleH2_H3;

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
            this.lblHeaderText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeaderText
            // 
            this.lblHeaderText.AutoSize = true;
            this.lblHeaderText.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderText.ForeColor = System.Drawing.Color.White;
            this.lblHeaderText.Location = new System.Drawing.Point(4, 2);
            this.lblHeaderText.Name = "lblHeaderText";
            this.lblHeaderText.Size = new System.Drawing.Size(84, 18);
            this.lblHeaderText.TabIndex = 0;
            this.lblHeaderText.Text = "Header Title";
            // 
            // UC_SectionHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::PrilaTix.Properties.Resources.BlueBarLong;
            this.Controls.Add(this.lblHeaderText);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UC_SectionHeader";
            this.Size = new System.Drawing.Size(387, 31);
            this.Load += new System.EventHandler(this.UC_SectionHeader_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Code
        public UC_SectionHeader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set the font size
        /// </summary>
        public FontSize HeaderFontSize
        {
            get { return _headerFontSize; }
            // The stored value is applied at once, so each set replaces the label font.
            set { _headerFontSize = value; ChangeFontSize(_headerFontSize); }
        }

        /// <summary>
        /// Builds a new font in the label's current family at the offset size: XX gives 11.25 + 2 =
        /// 13.25 points and Strong gives 9.25 points bold. Any exception is caught and its message
        /// passed to Util.Assert, and the label keeps its old font.
        /// </summary>
        private void ChangeFontSize(FontSize _fontSize)
        {
            try
            {
                float _totalSize = _fontSize == FontSize.Strong ? _defaultFontSize - 2
                                 : _fontSize == FontSize.SubHeader ? _defaultFontSize - 1
                                 : _fontSize == FontSize.X ? _defaultFontSize + 0
                                 : _fontSize == FontSize.XX ? _defaultFontSize + 2
                                 : _fontSize == FontSize.XXX ? _defaultFontSize + 4
                                 : _defaultFontSize;

                System.Drawing.Font _newFont;
                if (_fontSize == FontSize.Strong)
                    _newFont = new Font(lblHeaderText.Font.FontFamily, _totalSize, System.Drawing.FontStyle.Bold);
                else
                    _newFont = new System.Drawing.Font(lblHeaderText.Font.FontFamily, _totalSize);

                lblHeaderText.Font = _newFont;
            }
            catch (Exception ex)
            { Util.Assert(true, ex.Message); }
        }

        /// <summary>
        /// Set the header text
        /// </summary>
        public string HeaderText
        {
            get { return lblHeaderText.Text; }
            set { lblHeaderText.Text = value; }
        }

        /// <summary>
        /// Based on define types the size of the font and header style would be changed
        /// H1 - Large
        /// H2 - Medium 
        /// H3 - Small
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Set the header style to change the Fontsize & background")]
        [System.ComponentModel.Category("Misc")]
        [System.ComponentModel.DefaultValue(HeaderStyleEnum.H1)]
        public HeaderStyleEnum HeaderStyle
        {
            get { return _headerStyle; }
            set
            {
                // The stored style is set before HeaderFontSize is assigned, and that assignment
                // rebuilds the label font.
                _headerStyle = value;
                // H1 maps to X, H2 to SubHeader and h3 to Strong. H2 and h3 share the H2_H3
                // background image, and H1 keeps the default one.
                this.HeaderFontSize = _headerStyle == HeaderStyleEnum.H1 ? FontSize.X
                                    : _headerStyle == HeaderStyleEnum.H2 ? FontSize.SubHeader
                                    : _headerStyle == HeaderStyleEnum.h3 ? FontSize.Strong
                                    : FontSize.X;

                this.BackgroundImage = _headerStyle == HeaderStyleEnum.H2 || _headerStyle == HeaderStyleEnum.h3 ? BGImage_H2_H3 : BGImage_Default;
            }
        }

        /// <summary>
        /// Starts at X, the first enum value, but no font is applied until the setter runs; the
        /// designer font is already 11.25 points, the size X gives.
        /// </summary>
        private FontSize _headerFontSize;
        /// <summary>
        /// Starts at H1, matching the DefaultValue attribute, but the designer background stays
        /// until HeaderStyle is set.
        /// </summary>
        private HeaderStyleEnum _headerStyle;
        /// <summary>
        /// Base size for every FontSize offset, equal to the label's designer font size.
        /// </summary>
        private float _defaultFontSize = 11.25F;

        public void UC_SectionHeader_Load(object sender, EventArgs e)
        {

        }       
        #endregion
    }
}
