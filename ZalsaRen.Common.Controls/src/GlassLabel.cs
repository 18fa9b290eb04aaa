using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// A label that stays readable on a glass (black, DWM-extended) background: there its text
    /// gets a white glow; elsewhere it paints as a plain label.
    /// </summary>
    public class GlassLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            Form form = FindForm();
            bool onGlass = ControlTools.IsCompositionEnabled && form != null && form.BackColor == Color.Black;
            if (!onGlass)
            {
                base.OnPaint(e);
                return;
            }
            TextFormatFlags flags = ControlTools.GetTextFormatFlags(TextAlign);
            ControlTools.DrawGlowText(e.Graphics, ClientRectangle, Text, Font, ForeColor, Color.White, flags, 8);
        }
    }
}
