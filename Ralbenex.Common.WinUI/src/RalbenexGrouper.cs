/*
 * Draws a group box whose client area is filled, after the normal background paint, with a linear
 * gradient from BackColor to BackgroundGradientColor in the direction BackgroundGradientMode
 * picks; None leaves the plain background.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
    /// <summary>A group box whose background is filled with a gradient (RalbenexGrouperStyle's values).</summary>
    public class RalbenexGrouper : GroupBox
    {
        public enum GroupBoxGradientMode { None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal }

        public Color BackgroundGradientColor { get; set; } = Color.White;
        public GroupBoxGradientMode BackgroundGradientMode { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // A zero-sized rectangle would make LinearGradientBrush throw, hence the size guard.
            if (BackgroundGradientMode == GroupBoxGradientMode.None || Width <= 0 || Height <= 0) return;
            // Values after None line up one above LinearGradientMode: Horizontal (1) minus 1 gives
            // LinearGradientMode.Horizontal (0), and BackwardDiagonal (4) gives 3.
            using (var b = new LinearGradientBrush(ClientRectangle, BackColor, BackgroundGradientColor, (LinearGradientMode)(BackgroundGradientMode - 1)))
                e.Graphics.FillRectangle(b, ClientRectangle);
        }
    }
}
