using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Draws a light halo on the parent around a control while it has the focus.
    /// </summary>
    public class GlowManager
    {
        private readonly Control _control;
        private Control _parent;

        private GlowManager(Control control)
        {
            _control = control;
            _control.GotFocus += (s, e) => InvalidateHalo();
            _control.LostFocus += (s, e) => InvalidateHalo();
            _control.Enter += (s, e) => InvalidateHalo();
            _control.Leave += (s, e) => InvalidateHalo();
            // The halo is painted by the parent. On reparenting, Attach moves the Paint handler
            // from the old parent to the new one.
            _control.ParentChanged += (s, e) => Attach();
            Attach();
        }

        public static GlowManager CreateGlowManager(Control control)
        {
            return new GlowManager(control);
        }

        public Color GlowColor { get; set; } = Color.FromArgb(120, Color.SkyBlue);

        /// <summary>
        /// The halo adds two pixels on each side: a 100×20 control at (10,10) gives 104×24 at
        /// (8,8).
        /// </summary>
        private Rectangle Halo { get { Rectangle r = _control.Bounds; r.Inflate(2, 2); return r; } }

        private void Attach()
        {
            if (_parent != null) _parent.Paint -= Parent_Paint;
            _parent = _control.Parent;
            if (_parent != null) _parent.Paint += Parent_Paint;
        }

        private void InvalidateHalo()
        {
            // One pixel wider than the halo, because the 2-pixel pen straddles its edge.
            if (_parent != null) _parent.Invalidate(Rectangle.Inflate(Halo, 1, 1));
        }

        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            if (!_control.ContainsFocus || !_control.Visible) return;
            using (var p = new Pen(GlowColor, 2)) e.Graphics.DrawRectangle(p, Halo);
        }
    }
}
