using System;
using System.Windows.Forms;

namespace PrilaTix.UserControls
{
    /// <summary>
    /// The status line at the bottom of the main window.
    /// </summary>
    public partial class UC_StatusBar : UserControl
    {
        public UC_StatusBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows "Ready" whenever the status is set empty.
        /// </summary>
        public bool ShowReadyStatusBydefault { get; set; }

        public string Status
        {
            get { return lblStatus.Text; }
            set { lblStatus.Text = (String.IsNullOrEmpty(value) && ShowReadyStatusBydefault) ? "Ready" : value; }
        }
    }
}
