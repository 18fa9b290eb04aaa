using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// ListView aux couleurs du style courant (Style.ListView) dont les lignes peuvent être réordonnées par
    /// glisser-déposer (AllowRowReorder) ; DragAndDropValidated est levé après chaque déplacement.
    /// </summary>
    public class RalbenexListView : ListView
    {
        /// <summary>A column header whose values come from a data property.</summary>
        public class ColumnHeaderEx : ColumnHeader
        {
            [DefaultValue("")]
            public string DataPropertyName { get; set; } = string.Empty;
        }

        public RalbenexListView()
        {
            ApplyCurrentStyle();
        }

        /// <summary>Raised after rows were moved by drag and drop.</summary>
        public event EventHandler DragAndDropValidated;

        [Category("Behavior"), DefaultValue(false)]
        public bool AllowRowReorder
        {
            get { return _allowRowReorder; }
            set { _allowRowReorder = value; AllowDrop = value || AllowDrop; }
        }
        private bool _allowRowReorder;

        public void ApplyCurrentStyle()
        {
            RalbenexListViewStyle s = StyleManager.Style.ListView;
            if (s == null) return;
            if (!s.BackColor.IsEmpty) BackColor = s.BackColor;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (_allowRowReorder) DoDragDrop(SelectedItems, DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (_allowRowReorder && e.Data.GetDataPresent(typeof(SelectedListViewItemCollection))) e.Effect = DragDropEffects.Move;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (!_allowRowReorder || SelectedItems.Count == 0) return;
            Point p = PointToClient(new Point(e.X, e.Y));
            ListViewItem target = GetItemAt(p.X, p.Y);
            MoveSelectedItemsTo(target == null ? Items.Count : target.Index);
        }

        /// <summary>Moves the selected rows before the row at an index (or to the end), keeping their order.</summary>
        public void MoveSelectedItemsTo(int index)
        {
            var moved = new ListViewItem[SelectedItems.Count];
            SelectedItems.CopyTo(moved, 0);
            BeginUpdate();
            foreach (ListViewItem item in moved)
            {
                if (item.Index < index) index--;
                Items.Remove(item);
            }
            foreach (ListViewItem item in moved) Items.Insert(index++, item);
            EndUpdate();
            if (DragAndDropValidated != null) DragAndDropValidated(this, EventArgs.Empty);
        }
    }
}
