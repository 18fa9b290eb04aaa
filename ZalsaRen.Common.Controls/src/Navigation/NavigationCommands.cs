using System.Windows.Forms;

namespace ZalsaRen.Common.Controls.Navigation
{
    /// <summary>The command strip of the navigation bar: the items of the page's tool strip, listed vertically.</summary>
    public class NavigationCommands : ToolStrip
    {
        public NavigationCommands()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            ImageList = SharedImageList.ImageList;
        }

        /// <summary>Replaces the commands by the given items (they move to this strip).</summary>
        public void LoadActions(ToolStripItemCollection items)
        {
            SuspendLayout();
            Items.Clear();
            if (items != null)
            {
                ToolStripItem[] copy = new ToolStripItem[items.Count];
                items.CopyTo(copy, 0);
                Items.AddRange(copy);
            }
            ResumeLayout(true);
        }
    }
}
