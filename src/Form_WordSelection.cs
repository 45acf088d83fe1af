using System.Collections.Generic;
using System.Windows.Forms;

namespace PrilaTix
{
    /// <summary>
    /// Lets the user tick which words of a list take part in a scan. The caller reads
    /// SelectedWordsList after OK.
    /// </summary>
    public partial class Form_WordSelection : Form
    {
        public Form_WordSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every word of the list, ticked when its value is true.
        /// </summary>
        public Dictionary<string, bool> SelectedWordsList
        {
            get
            {
                Dictionary<string, bool> _wordList = new Dictionary<string, bool>();
                for (int i = 0; i < clbWords.Items.Count; i++)
                {
                    _wordList[clbWords.Items[i].ToString()] = clbWords.GetItemChecked(i);
                }
                return _wordList;
            }
        }

        /// <summary>
        /// Shows the words of the list, ticked as given; the list itself is not kept.
        /// </summary>
        public void UpdateUIList_With_WordList(Dictionary<string, bool> _wordList)
        {
            clbWords.Items.Clear();
            foreach (KeyValuePair<string, bool> _word in _wordList)
            {
                clbWords.Items.Add(_word.Key, _word.Value);
            }
        }
    }
}
