using System.Windows.Forms;

namespace PrilaTix
{
    /// <summary>
    /// Asks for the program a custom-program monitor runs and the text its output is checked for.
    /// </summary>
    public partial class Form_ShellCommand_Configuration : Form
    {
        /// <summary>
        /// Filled from the form when the user ends with Continue.
        /// </summary>
        public CJob_ExternalProgram_Configuration ExternalProgram_Configuration
        {
            get
            {
                return ucExternalProgram_Configuration.ExternalProgram_Configuration;
            }
        }

        public Form_ShellCommand_Configuration()
        {
            InitializeComponent();
        }
    }
}
