/*
 * Shows one MultiPanePage at a time. Each added page fills the panel; the first becomes selected
 * and later ones start hidden. Setting SelectedPage makes only that page visible.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// A panel holding MultiPanePage pages of which one is shown at a time (SelectedPage).
    /// </summary>
    public class MultiPagePanel : Panel
    {
        private MultiPanePage _selectedPage;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultiPanePage SelectedPage
        {
            get { return _selectedPage; }
            set
            {
                _selectedPage = value;
                // Children that are not pages keep their visibility; a null page, or one not in
                // the panel, hides every page.
                foreach (Control c in Controls)
                    if (c is MultiPanePage)
                        c.Visible = c == value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            MultiPanePage page = e.Control as MultiPanePage;
            if (page != null)
            {
                page.Dock = DockStyle.Fill;
                // The first page is shown through the setter, so the visibility rule lives in one
                // place.
                if (_selectedPage == null)
                    SelectedPage = page;
                else
                    page.Visible = false;
            }
        }
    }
}
