/*
 * Keeps a process-wide map from a font's name, size and style to a GDI HFONT made from that Font,
 * so repeated text drawing reuses handles instead of creating one per call. Handles stay alive
 * until Reset deletes them all and empties the map. Callers receive shared handles and must not
 * delete them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
    static class GdiFontCache
    {
        /// <summary>
        /// Keyed on name, size and style only, so fonts that differ in other properties share the
        /// first entry stored.
        /// </summary>
        static Dictionary<string, GdiFontWrapper> cache = new Dictionary<string,GdiFontWrapper>();

        class GdiFontWrapper : IDisposable
        {
            Font font = null;
            IntPtr hFont = IntPtr.Zero;

            /// <summary>
            /// Creates the HFONT immediately; the wrapper owns it until Dispose.
            /// </summary>
            public GdiFontWrapper(Font font)
            {
                this.font = font;
                hFont = Font.ToHfont();
            }

            public Font Font
            {
                get { return font; }
            }

            /// <summary>
            /// Recreates the handle on demand if it is zero.
            /// </summary>
            public IntPtr HFONT
            {
                get
                {
                    if (hFont == IntPtr.Zero && Font != null)
                        hFont = Font.ToHfont();
                    return hFont;
                }
            }

            public void Dispose()
            {
                if (hFont != IntPtr.Zero)
                {
                    NativeMethods.DeleteObject(hFont);
                    hFont = IntPtr.Zero;
                }
            }
        }

        public static IntPtr GetHFont(Font font)
        {
            if (font == null)
                return IntPtr.Zero;

            // For example, "Arial,9,Bold".
            string fontKey = font.Name + "," + font.Size + "," + font.Style;
            if (cache.ContainsKey(fontKey))
                return cache[fontKey].HFONT;

            GdiFontWrapper gfw = new GdiFontWrapper(font);
            cache[fontKey] = gfw;
            return gfw.HFONT;
        }

        /// <summary>
        /// Deletes every cached handle, which makes handles returned earlier invalid.
        /// </summary>
        public static void Reset()
        {
            foreach (KeyValuePair<string, GdiFontWrapper> iter in cache)
                iter.Value.Dispose();
            cache.Clear();
        }
    }
}
