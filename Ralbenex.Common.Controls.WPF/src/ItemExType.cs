/*
 * A tree node that holds display data, a tag, image index, state flags and child nodes of the same
 * type.
 */
using System.Collections.Generic;

namespace Ralbenex.Common.Controls.WPF
{
    public class ItemExType
    {
        List<ItemExType> _items;
        public string Text { get; set; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; }
        public object Header { get; set; }
        public bool IsExpanded { get; set; }
        public bool IsFavori { get; set; }
        public bool IsSelected { get; set; }
        public List<ItemExType> Items
        {
            get
            {
                // The list is created on first read, so reading Items never returns null, even
                // after a caller assigns null.
                return _items ?? (_items = new List<ItemExType>());
            }
            set
            {
                _items = value;
            }
        }
    }
}
