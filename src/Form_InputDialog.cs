using System.Windows.Forms;

namespace PrilaTix
{
    /// <summary>
    /// Asks the user for one line of text; Util.ShowInputDialog reads txtInput after OK.
    /// </summary>
    public partial class Form_InputDialog : Form
    {
        public Form_InputDialog(string _messageToDisplay, string _defaultTextInput)
        {
            InitializeComponent();
            lblMessage.Text = _messageToDisplay;
            txtInput.Text = _defaultTextInput;
        }
    }
}
