/*
 * Carries one list view item to a handler; only this assembly can create it or reassign the item.
 */
using System;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
    public class ListViewItemCallbackEventArgs : EventArgs
    {
        internal ListViewItemCallbackEventArgs (ListViewItem item)
        {
            Item = item;
        }

        public ListViewItem Item { get; internal set; }
    }
}
