using System;
using System.Collections;
using System.Windows.Forms;

namespace PrilaTix
{
    /// <summary>
    /// Sorts ListView rows by the text of one column; a row without that column sorts first.
    /// </summary>
    class ListViewItemComparer : IComparer
    {
        private int _column;

        public ListViewItemComparer(int _sortColumn)
        {
            _column = _sortColumn;
        }

        public int Compare(object _x, object _y)
        {
            return String.Compare(ColumnText((ListViewItem)_x), ColumnText((ListViewItem)_y));
        }

        private string ColumnText(ListViewItem _item)
        {
            return _item.SubItems.Count > _column ? _item.SubItems[_column].Text : null;
        }
    }
}
