/*
 * Draws glowing caption-style text for glass areas. The main DrawText does nothing unless
 * composition is enabled. Otherwise it copies the target area into a 32-bit top-down DIB in a
 * memory DC, draws the text with DrawThemeTextEx using the active window caption theme, and copies
 * the result back. The shorter overloads fill in black text, centered alignment, and Color.White
 * as clrGlow.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
    public static class GlassTextRenderer
    {
        public static void DrawText(IDeviceContext g, string text, Font font, Rectangle ctlrct, Int32 iglowSize)
        {
            GlassTextRenderer.DrawText(g, text, font, ctlrct, iglowSize, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        public static void DrawText(IDeviceContext g, string text, Font font, Rectangle ctlrct, Int32 iglowSize, Color clrText)
        {
            GlassTextRenderer.DrawText(g, text, font, ctlrct, iglowSize, clrText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        public static void DrawText(IDeviceContext g, string text, Font font, Rectangle ctlrct, Int32 iglowSize, Color clrText, TextFormatFlags tf)
        {
            GlassTextRenderer.DrawText(g, text, font, ctlrct, iglowSize, clrText, Color.White, tf);
        }

        public static void DrawTextTst(IDeviceContext g, string text, Font font, Rectangle ctlrct, Int32 iglowSize, Color clrText, Color clrGlow, TextFormatFlags tf)
        {
            using (StringFormat format = new StringFormat())
            {
                if ((tf & TextFormatFlags.VerticalCenter) == TextFormatFlags.VerticalCenter)
                    format.LineAlignment = StringAlignment.Center;

                if ((tf & TextFormatFlags.HorizontalCenter) == TextFormatFlags.HorizontalCenter)
                    format.Alignment = StringAlignment.Center;

                format.FormatFlags = StringFormatFlags.NoWrap;

                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddString(text, font.FontFamily, (int)font.Style, font.Size * 1.26f, ctlrct, format);

                    Graphics gr = g as Graphics;
                    if (gr != null)
                        gr.DrawPath(Pens.Red, path);
                }
                TextRenderer.DrawText(g, text, font, ctlrct, clrText, tf);
            }
        }

        /// <summary>
        /// Returns without drawing when composition is off.
        /// </summary>
        public static void DrawText(IDeviceContext g, string text, Font font, Rectangle ctlrct, Int32 iglowSize, Color clrText, Color clrGlow, TextFormatFlags tf)
        {
            if (!ControlTools.IsCompositionEnabled)
                return;

            // rectGlow is the target area in device coordinates; rectDest is the same size but
            // starts at the DIB's origin.
            RECT rectGlow = new RECT(ctlrct.Left, ctlrct.Top, ctlrct.Right, ctlrct.Bottom);
            RECT rectDest = new RECT(0, 0, rectGlow.right - rectGlow.left, rectGlow.bottom - rectGlow.top);
            IntPtr hdc = g.GetHdc();
            IntPtr hdcMem = NativeMethods.CreateCompatibleDC(hdc);
            IntPtr hOldDIB = IntPtr.Zero;
            IntPtr hNewDIB;
            IntPtr hOldFont;
            // Converts the TextFormatFlags into DrawText format codes for DrawThemeTextEx.
            int iFormat = ControlTools.TextFormatToDT(tf);

            // prepare rendering area
            BITMAPINFO dib;
            dib = new BITMAPINFO();
            dib.bmiHeader.biSize = Marshal.SizeOf(typeof(BITMAPINFOHEADER));
            // A negative height makes the DIB top-down, so row 0 is at the top, matching rectDest;
            // 32 bits per pixel gives room for the alpha the glow needs.
            dib.bmiHeader.biHeight = -(rectGlow.bottom - rectGlow.top);
            dib.bmiHeader.biWidth = rectGlow.right - rectGlow.left;
            dib.bmiHeader.biPlanes = 1;
            dib.bmiHeader.biBitCount = 32;
            dib.bmiHeader.biCompression = 0 /*BI_RGB*/;

            // SaveDC returns zero on failure; then nothing is drawn and only the HDC is released.
            if (NativeMethods.SaveDC(hdcMem) != 0)
            {
                hNewDIB = NativeMethods.CreateDIBSection(hdcMem, ref dib,
                                        0 /*DIB_RGB_COLORS*/, 0, IntPtr.Zero, 0);
                if (hNewDIB != IntPtr.Zero)
                {
                    hOldDIB = NativeMethods.SelectObject(hdcMem, hNewDIB);
                    // Copies the existing background into the DIB so the glow is composited over
                    // what is already there.
                    NativeMethods.BitBlt(hdcMem, 0, 0, ctlrct.Width, ctlrct.Height,
                        hdc, ctlrct.Left, ctlrct.Top, CopyPixelOperation.SourceCopy);

                    // A new HFONT, separate from GdiFontCache, which the cleanup deletes.
                    IntPtr hfont = font.ToHfont();
                    hOldFont = NativeMethods.SelectObject(hdcMem, hfont);

                    try
                    {
                        VisualStyleRenderer vsRenderer = new VisualStyleRenderer(
                            VisualStyleElement.Window.Caption.Active);
                        // text out
                        DTTOPTS textOptions;
                        textOptions = new DTTOPTS();
                        textOptions.dwSize = (UInt32)Marshal.SizeOf(typeof(DTTOPTS));
                        textOptions.iGlowSize = iglowSize;
                        // Only the composited and glow-size options are set; text color is added
                        // only when not black, because an unset crText is 0, which is black as a
                        // COLORREF.
                        textOptions.dwFlags = 10240 /*DTT_COMPOSITED | DTT_GLOWSIZE*/;
                        if (clrText != Color.Black)
                        {
                            textOptions.crText = ControlTools.RGB(clrText);
                            textOptions.dwFlags |= 1 /*DTT_TEXTCOLOR*/;
                        }
                        NativeMethods.DrawThemeTextEx(vsRenderer.Handle,
                            hdcMem, 0, 0, text, -1, iFormat, ref rectDest, ref textOptions);

                        // Copies the whole DIB back at rectGlow's origin, replacing the target
                        // pixels with the composited result.
                        NativeMethods.BitBlt(hdc, rectGlow.left, rectGlow.top,
                            rectGlow.right - rectGlow.left, rectGlow.bottom - rectGlow.top,
                            hdcMem, 0, 0, CopyPixelOperation.SourceCopy);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from any call in the try block are traced, and the cleanup
                        // below still runs.
                        Trace.WriteLine(ex.Message);
                    }
                    // clean up
                    NativeMethods.SelectObject(hdcMem, hOldDIB);
                    NativeMethods.SelectObject(hdcMem, hOldFont);
                    NativeMethods.DeleteObject(hNewDIB);
                    NativeMethods.DeleteObject(hfont);
                    NativeMethods.ReleaseDC(hdcMem, -1);
                    NativeMethods.DeleteDC(hdcMem);
                }
            }
            // Releases the HDC on every path, including when SaveDC or CreateDIBSection fails.
            g.ReleaseHdc();
        }
    }
}
