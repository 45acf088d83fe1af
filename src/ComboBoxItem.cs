using System.Windows.Forms;

namespace PrilaTix
{
    /// <summary>
    /// Pairs display text with a hidden value for list controls.
    /// </summary>
    public class ComboBoxItem
    {
        public string Text;                 // To Be Displayed
        public object Value;                // Hidden From Display But Contains The Info

        public ComboBoxItem(string _text, object _value)
        {  
            this.Text = _text;
            this.Value = _value;
        }

        /// <summary>
        /// A ComboBox shows this result, so only Text appears in the list.
        /// </summary>
        public override string ToString()
        {
            return (this.Text);
        }
    }
}
