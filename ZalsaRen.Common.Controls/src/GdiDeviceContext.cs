/*
 * Holds an IDeviceContext's HDC for GDI text measuring and drawing. The constructor locks the HDC,
 * saves its state, and sets a transparent background and MM_TEXT mapping; later font, color and
 * text calls all change that HDC, and Dispose restores the saved state and releases it. Each
 * instance should be disposed when drawing ends. GetHdc returns the held handle and ReleaseHdc
 * does nothing, so code handed this object cannot release the HDC early.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
    class GdiDeviceContext : IDeviceContext
    {
        private IntPtr hdc;
        private IDeviceContext graphics;
        /// <summary>
        /// State number from SaveDC; Dispose passes it to RestoreDC to undo every change made
        /// through this wrapper.
        /// </summary>
        private int iSaveDc = 0;

        public static GdiDeviceContext FromGraphics(IDeviceContext g)
        {
            return new GdiDeviceContext(g);
        }

        private GdiDeviceContext(IDeviceContext g)
        {
            graphics = g;
            hdc = graphics.GetHdc();
            iSaveDc = NativeMethods.SaveDC(hdc);
            NativeMethods.SetBkMode(hdc, 1 /*TRANSPARENT*/);
            NativeMethods.SetMapMode(hdc, 1 /*MM_TEXT*/);
        }

        /// <summary>
        /// Size of the text in the currently selected font, in pixels under MM_TEXT.
        /// </summary>
        public Size GetTextExtentPoint32(string text)
        {
            SIZE size = new SIZE();
            NativeMethods.GetTextExtentPoint32(hdc, text, size);
            return size.ToSize();
        }

        public IntPtr SelectObject(IntPtr hObject)
        {
            return NativeMethods.SelectObject(hdc, hObject);
        }

        /// <summary>
        /// Packs COLORREF-style: red in the low byte, then green, blue, and alpha in the top byte;
        /// (0x12, 0x34, 0x56, 0) gives 0x00563412.
        /// </summary>
        public static UInt32 RGB(UInt32 red, UInt32 green, UInt32 blue, UInt32 alpha)
        {
            return ((UInt32)red | ((UInt32)green << 8) | ((UInt32)blue << 16) | 
                    ((UInt32)alpha << 24));
        }

        /// <summary>
        /// Splits the value into four bytes and packs them again in the same order, so the result
        /// equals the input.
        /// </summary>
        public static UInt32 RGB(UInt32 colorref)
        {
            UInt32 red = (UInt32)(colorref) & (UInt32)0xFF;
            UInt32 green = (UInt32)(colorref >> 8) & (UInt32)0xFF;
            UInt32 blue = (UInt32)(colorref >> 16) & (UInt32)0xFF;
            UInt32 alpha = (UInt32)(colorref >> 24) & (UInt32)0xFF;
            return RGB(red, green, blue, alpha);
        }

        /// <summary>
        /// Alpha is forced to zero, giving a plain COLORREF; Color.Red gives 0x000000FF.
        /// </summary>
        public static UInt32 RGB(Color color)
        {
            return RGB((UInt32)color.R, (UInt32)color.G, (UInt32)color.B, (UInt32)0);
        }

        public int SetTextColor(Color color)
        {
            return NativeMethods.SetTextColor(hdc, RGB(color));
        }

        /// <summary>
        /// Only a fully opaque color switches to OPAQUE mode with that fill; any alpha below 255
        /// returns to TRANSPARENT mode and returns 0 rather than the previous color.
        /// </summary>
        public int SetBackColor(Color color)
        {
            if (color.A == 255)
            {
                NativeMethods.SetBkMode(hdc, 2 /*OPAQUE*/);
                return NativeMethods.SetBkColor(hdc, (int)RGB(color));
            }
            else
            {
                NativeMethods.SetBkMode(hdc, 1/*TRANSPARENT*/);
                return 0;
            }
        }

        public bool RectVisible(Rectangle rect)
        {
            RECT gdiRect = new CRect(rect);
            return NativeMethods.RectVisible(hdc, ref gdiRect) != 0;
        }

        public void DrawText(string text, Rectangle rect, TextFormatFlags tf)
        {
            DrawText(text, rect, IntPtr.Zero, Color.Empty, Color.Empty, tf);
        }

        public void DrawText(string text, Rectangle rect, IntPtr hFont, TextFormatFlags tf)
        {
            DrawText(text, rect, hFont, Color.Empty, Color.Empty, tf);
        }

        /// <summary>
        /// A zero font or an empty color leaves that DC setting as it is. On both return paths a
        /// font chosen here is swapped back out.
        /// </summary>
        public void DrawText(string text, Rectangle rect, IntPtr hFont, 
            Color foreColor, Color backColor, TextFormatFlags tf)
        {
            if (String.IsNullOrEmpty(text))
                return;

            RECT gdiRect = new CRect(rect);
            IntPtr origFont = IntPtr.Zero;
            if (hFont != IntPtr.Zero)
                origFont = this.SelectObject(hFont);
            if (foreColor != Color.Empty)
                this.SetTextColor(foreColor);
            if (backColor != Color.Empty)
                this.SetBackColor(backColor);

            // Measured once, before any ellipsis trimming, for the vertical offset.
            Size measure = GetTextExtentPoint32(text);
            int yOffset = 0;
            // For a rectangle 20 high and text 14 high, centering gives yOffset 3; Bottom is
            // checked afterwards, so it wins when both flags are set (offset 6).
            if ((tf & TextFormatFlags.VerticalCenter) != 0)
            {
                tf |= TextFormatFlags.SingleLine;
                yOffset = (rect.Height - measure.Height) / 2;
            }
            if ((tf & TextFormatFlags.Bottom) != 0)
            {
                tf |= TextFormatFlags.SingleLine;
                yOffset = rect.Height - measure.Height;
            }

            // With HidePrefix and an ampersand, the text goes through DrawTextA with the flag
            // value passed as its format, skipping the trimming and alignment below.
            if ((tf & TextFormatFlags.HidePrefix) == TextFormatFlags.HidePrefix && text.Contains("&"))
            {
                NativeMethods.DrawTextA(hdc, text, text.Length, ref gdiRect, (int)tf);
                if (hFont != IntPtr.Zero)
                    SelectObject(origFont);
                return;
            }

            // Shortens in proportion until the text fits: 20 characters measuring 200 in a
            // 100-wide rectangle give cutoff 19 × 0.5 = 9, so nine characters plus "...", which is
            // remeasured and cut again if still too wide. A cutoff that reaches zero falls back to
            // "...", or to an empty string if even that does not fit.
            if ((tf & TextFormatFlags.EndEllipsis) != 0)
            {
                for (int cutoff = text.Length - 1; cutoff > 0 && measure.Width > rect.Width && measure.Width > 0;
                    measure = GetTextExtentPoint32(text))
                {
                    float ratio = (float)rect.Width / (float)measure.Width;
                    cutoff = (int)(cutoff * ratio);

                    if (cutoff <= 0)
                    {
                        text = "...";
                        measure = GetTextExtentPoint32(text);
                        if (measure.Width > rect.Width)
                            text = "";
                        break;
                    }
                    text = text.Substring(0, cutoff) + "...";
                }
            }
            // ETO_OPAQUE fills the rectangle only for a fully opaque backColor; Color.Empty has
            // alpha 0 and gets clipping only. NoClipping subtracts 4, leaving 2 or 0.
            UInt32 Flags = 6; // ETO_CLIPPED | ETO_OPAQUE
            if (!(backColor.A == 255))
                Flags = 4; // ETO_CLIPPED
            if ((tf & TextFormatFlags.NoClipping) != 0)
                Flags -= 4; // remove ETO_CLIPPED from flags if NoClipping
            // Right takes precedence over HorizontalCenter. The x reference is the right edge, the
            // midpoint or the left edge, with matching alignment; y is the top plus yOffset.
            if ((tf & TextFormatFlags.Right) != 0)
            {
                NativeMethods.SetTextAlign(hdc, 2 /*TA_RIGHT*/);
                NativeMethods.ExtTextOut(hdc, gdiRect.right, yOffset + gdiRect.top, Flags, ref gdiRect, text, (UInt32)text.Length, IntPtr.Zero);
            }
            else if ((tf & TextFormatFlags.HorizontalCenter) != 0)
            {
                NativeMethods.SetTextAlign(hdc, 6 /*TA_CENTER*/);
                NativeMethods.ExtTextOut(hdc, gdiRect.left + rect.Width / 2, 
                    yOffset + gdiRect.top, Flags, ref gdiRect, text, (UInt32)text.Length, IntPtr.Zero);
            }
            else
            {
                NativeMethods.SetTextAlign(hdc, 0 /*TA_LEFT*/);
                NativeMethods.ExtTextOut(hdc, gdiRect.left, yOffset + gdiRect.top, Flags, ref gdiRect, text, (UInt32)text.Length, IntPtr.Zero);
            }

            if (hFont != IntPtr.Zero)
                SelectObject(origFont);
        }

        /// <summary>
        /// Returns the HDC held since construction, so nested drawing uses the same DC and state.
        /// </summary>
        public IntPtr GetHdc()
        {
            return hdc;
        }

        public void ReleaseHdc()
        {
            // no-op
        }

        /// <summary>
        /// Only the first call restores and releases; after that graphics is null and later calls
        /// do nothing.
        /// </summary>
        public void Dispose()
        {
            if (graphics != null)
            {
                NativeMethods.RestoreDC(hdc, iSaveDc);
                graphics.ReleaseHdc();
                graphics = null;
                hdc = IntPtr.Zero;
            }
        }
    }
}
