/*
 * A menu item that handles right clicks separately: a right-button press raises RightMouseDown and
 * is not passed to the base, so standard press handling runs only for the other buttons. It
 * creates a component container at construction and disposes it with the item.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public class NavigationToolStripMenuItem : ToolStripMenuItem
    {

        #region Constructor

        public NavigationToolStripMenuItem()
        {
            InitializeComponent();
        }

        public NavigationToolStripMenuItem(string text)
        {
            Text = text;
            InitializeComponent();
        }
        #endregion
        #region Events

        public event MouseEventHandler RightMouseDown;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // With no RightMouseDown subscriber, a right-button press has no effect at all.
            if (e.Button == MouseButtons.Right)
            {
                if (RightMouseDown != null)
                    RightMouseDown(this, e);
            }
            else
                base.OnMouseDown(e);

        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponents
        private System.ComponentModel.IContainer components;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
