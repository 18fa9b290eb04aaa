/*
 * A dialog that edits a list in place. An enum item type gets a checked list of every enum value,
 * ticked where the list already holds it, and each tick adds or removes that value at once. Any
 * other type gets a plain list with add, edit and remove buttons that use PropertyEditorItemForm
 * and refill the view after each change. Fermer only closes the dialog, because the list has
 * already changed.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls.PropertyEditor
{
    /// <summary>
    /// Dialog editing a list property in place: for a list of enum values, one box to tick per
    /// value; for other items, the list with Ajouter, Modifier (PropertyEditorItemForm) and
    /// Supprimer. Changes go straight into the list.
    /// </summary>
    public class PropertyEditorListForm : WinnotForm
    {
        private readonly IList _list;
        private readonly Type _itemType;
        private readonly ListBox _listBox;
        private readonly CheckedListBox _checkedList;

        public PropertyEditorListForm(IList list, Type itemType, string title)
        {
            _list = list;
            _itemType = itemType;
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            Width = 360;
            Height = 320;
            MinimizeBox = false;
            MaximizeBox = false;

            // Right-to-left flow puts Fermer, the first button added, at the far right. The others
            // then read Ajouter, Modifier, Supprimer from left to right.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            Button ok = new Button { Text = "&Fermer", DialogResult = DialogResult.OK };
            buttons.Controls.Add(ok);
            AcceptButton = ok;

            if (itemType.IsEnum)
            {
                _checkedList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                // The boxes are ticked before ItemCheck is hooked up, so this first fill does not
                // write back into the list.
                foreach (object value in Enum.GetValues(itemType))
                    _checkedList.Items.Add(value, list.Contains(value));
                _checkedList.ItemCheck += OnItemCheck;
                Controls.Add(_checkedList);
            }
            else
            {
                _listBox = new ListBox { Dock = DockStyle.Fill };
                Button add = new Button { Text = "&Ajouter" };
                Button edit = new Button { Text = "&Modifier" };
                Button remove = new Button { Text = "&Supprimer" };
                add.Click += (s, e) => AddItem();
                edit.Click += (s, e) => EditItem();
                remove.Click += (s, e) => RemoveItem();
                _listBox.DoubleClick += (s, e) => EditItem();
                buttons.Controls.Add(remove);
                buttons.Controls.Add(edit);
                buttons.Controls.Add(add);
                Controls.Add(_listBox);
                FillList();
            }
            // The panel is added last, so it is docked first and takes the bottom strip before the
            // Fill list gets the rest.
            Controls.Add(buttons);
        }

        /// <summary>
        /// ItemCheck fires before the tick changes, so the new state comes from e.NewValue. The
        /// Contains test stops a value from being added twice.
        /// </summary>
        private void OnItemCheck(object sender, ItemCheckEventArgs e)
        {
            object value = _checkedList.Items[e.Index];
            if (e.NewValue == CheckState.Checked && !_list.Contains(value))
                _list.Add(value);
            else if (e.NewValue != CheckState.Checked)
                _list.Remove(value);
        }

        private void FillList()
        {
            _listBox.Items.Clear();
            foreach (object o in _list)
                _listBox.Items.Add(o);
        }

        private void AddItem()
        {
            // string has no parameterless constructor, so Activator would fail. An empty string is
            // used instead. The item joins the list only if the dialog returns OK.
            object item = _itemType == typeof(string) ? string.Empty : Activator.CreateInstance(_itemType);
            using (PropertyEditorItemForm form = new PropertyEditorItemForm(item))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    _list.Add(item);
                    FillList();
                }
            }
        }

        private void EditItem()
        {
            if (_listBox.SelectedItem == null)
                return;
            // The selected object is edited in place. The view is refilled whatever the dialog
            // returns, so the shown text follows the edit.
            using (PropertyEditorItemForm form = new PropertyEditorItemForm(_listBox.SelectedItem))
                form.ShowDialog(this);
            FillList();
        }

        private void RemoveItem()
        {
            if (_listBox.SelectedItem == null)
                return;
            // IList.Remove drops only the first item equal to the selection.
            _list.Remove(_listBox.SelectedItem);
            FillList();
        }
    }
}
