/*
 * A dialog built in code that shows the tool strip's customizable buttons as a checked list and,
 * when closed with OK, applies the check marks to those buttons directly. The list holds the
 * strip's own item objects, so no copy is kept, and nothing is applied when the dialog closes any
 * other way.
 */
using System.Windows.Forms;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Lists the customizable buttons of the application tool strip; on OK the unchecked ones are
    /// hidden (disabled, as SaveState reads them) and the checked ones shown.
    /// </summary>
    public class WinnotApplicationToolStripCustomizeFrm : Form
    {
        private readonly WinnotApplicationToolStrip _toolStrip;
        private readonly CheckedListBox _lstItems = new CheckedListBox();

        public WinnotApplicationToolStripCustomizeFrm(WinnotApplicationToolStrip toolStrip)
        {
            _toolStrip = toolStrip;
            Text = "Personnaliser la barre d'outils";
            _lstItems.Dock = DockStyle.Fill;
            _lstItems.DisplayMember = "Text";
            foreach (ToolStripItem item in toolStrip.Items)
            {
                // Only items that have a Tag, are not separators and are reported customizable by
                // the strip are listed.
                if (item.Tag == null || item is ToolStripSeparator || !toolStrip.GetIsCustomizable(item))
                    continue;
                // Each check mark starts from the item's Enabled state, which the OK step keeps
                // equal to Visible.
                _lstItems.Items.Add(item, item.Enabled);
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(_lstItems);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                for (int i = 0; i < _lstItems.Items.Count; i++)
                {
                    ToolStripItem item = (ToolStripItem)_lstItems.Items[i];
                    item.Enabled = item.Visible = _lstItems.GetItemChecked(i);
                }
            }
            base.OnFormClosing(e);
        }
    }
}
