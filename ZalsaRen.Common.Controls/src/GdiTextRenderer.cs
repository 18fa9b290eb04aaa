/*
 * Static entry points that measure and draw text through GDI with cached font handles. Each call
 * wraps the given IDeviceContext in a GdiDeviceContext for that call only, so DC state changes are
 * undone on return.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls
{
    public static class GdiTextRenderer
    {
        /// <summary>
        /// Measures against a screen Graphics from Graphics.FromHwnd(IntPtr.Zero) when no target is
        /// at hand.
        /// </summary>
        public static Size MeasureText(string text, Font font)
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                return MeasureText(g, text, font);
            }
        }

        public static Size MeasureText(IDeviceContext g, string text, Font font)
        {
            using (GdiDeviceContext gdi = GdiDeviceContext.FromGraphics(g))
            {
                IntPtr hfont = GdiFontCache.GetHFont(font);
                // The original font is put back after measuring so the wrapped DC ends up as it
                // started.
                IntPtr origFont = gdi.SelectObject(hfont);
                Size size = gdi.GetTextExtentPoint32(text);
                gdi.SelectObject(origFont);
                return size;
            }
        }

        /// <summary>
        /// Color.Transparent has alpha 0, so SetBackColor keeps transparent mode and no background
        /// fill is drawn.
        /// </summary>
        public static void DrawText(IDeviceContext g, string text, Font font,
            Rectangle rect, Color foreColor, TextFormatFlags tf)
        {
            DrawText(g, text, font, rect, foreColor, Color.Transparent, tf);
        }

        public static void DrawText(IDeviceContext g, string text, Font font, 
            Rectangle rect, Color foreColor, Color backColor, TextFormatFlags tf)
        {
            using (GdiDeviceContext gdi = GdiDeviceContext.FromGraphics(g))
            {
                IntPtr hfont = GdiFontCache.GetHFont(font);
                // Unless NoPadding is set, shrinks the rectangle by 4 pixels on the left and right
                // and 2 on the top and bottom: 100x20 at (0,0) becomes 92x16 at (4,2).
                if ((tf & TextFormatFlags.NoPadding) == 0)
                    rect.Inflate(-4, -2);
                gdi.DrawText(text, rect, hfont, foreColor, backColor, tf);
                if ((tf & TextFormatFlags.NoPadding) == 0)
                    rect.Inflate(-4, -2);
            }
        }
    }
}
