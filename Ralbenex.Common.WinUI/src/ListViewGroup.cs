/*
 * Defines event data for custom list view behaviour. One type hands a handler the graphics,
 * bounds, group and state flags needed to paint a group header. One carries the item and column
 * used when a group is created, plus an editable group name. One carries a row about to be added,
 * with a cancel flag. The last two have internal constructors, so only this assembly can raise
 * them with new data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Ralbenex.Common.WinUI
{
    public class DrawListViewGroupEventArgs : EventArgs
    {
        public DrawListViewGroupEventArgs(Graphics graphics, ListViewGroup group, Rectangle bounds, bool isCollapsible, bool isCollapsed, bool isSelected, bool isActive, bool isHighlight)
        {
            Graphics = graphics;
            Bounds = bounds;
            Group = group;
            IsGroupCollapsible = isCollapsible;
            IsGroupCollapsed = isCollapsed;
            IsGroupSelected = isSelected;
            IsGroupActive = isActive;
            IsGroupHighlight = isHighlight;
            // Handled always starts false and is the only writable member, so any true value comes
            // from a handler.
            Handled = false;
        }

        public Graphics Graphics { get; private set; }

        public Rectangle Bounds { get; private set; }

        public ListViewGroup Group { get; private set; }

        public bool IsGroupCollapsible { get; private set; }

        public bool IsGroupCollapsed { get; private set; }

        public bool IsGroupSelected { get; private set; }

        public bool IsGroupActive { get; private set; }

        public bool IsGroupHighlight { get; private set; }

        public bool Handled { get; set; }
    }

    public class ListViewCreateGroupEventArgs : EventArgs
    {
        internal ListViewCreateGroupEventArgs(ListViewItem item, ColumnHeader column)
        {
            Item = item;
            Column = column;

            // The group name defaults to the column header text, and the public setter lets a
            // handler replace it.
            GroupName = column.Text;
        }

        public ListViewItem Item { get; internal set; }

        public ColumnHeader Column { get; internal set; }

        public string GroupName { get; set; }
    }

    public class ListViewRowAddingEventArgs : EventArgs
    {
        internal ListViewRowAddingEventArgs(object row, bool cancel)
        {
            Row = row;
            // Cancel keeps the value given by the caller; a handler can overwrite it through the
            // public setter.
            Cancel = cancel;
        }

        public object Row { get; internal set; }

        public bool Cancel { get; set; }
    }
}
