/*
 * Renders and measures a small HTML-like markup (bold, italic, underline, paragraphs, line breaks,
 * alignment, colors and links) through a GDI device context. The public DrawText and MeasureText
 * overloads all call the private DrawText. It calls GetToken repeatedly to split the string into
 * tags and words. For each tag it updates the font style, the alignment flags or the color stack.
 * For each word it measures the word with a cached font and then either draws it or only tracks
 * the extent. Fonts are cached per style until ClearFontCache. Link hit areas are appended while
 * drawing and searched by RefAtPoint; DrawText never clears them, so they accumulate until
 * ClearRefs.
 */
namespace ZalsaRen.Common.Controls
{
    using System;
    using System.Drawing;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ZalsaRen.Common.Controls.Win32api;
    using System.Globalization;

    /// <summary>
    /// Instance state is the current color with its save stack, the per-style font cache and the
    /// collected link areas. The space-handling switch and the color cache are static and shared by
    /// every instance.
    /// </summary>
    internal class HtmlDraw : IDisposable
    {
        #region variable declarations

        /// <summary>
        /// Saved ForeColor values, one per unclosed color tag, up to STACKSIZE (8) entries.
        /// </summary>
        private Color[] stack = new Color[HtmlDraw.STACKSIZE];
        /// <summary>
        /// Index of the next free slot in stack. DrawText resets it to 0 at the start of every
        /// call.
        /// </summary>
        private int stacktop = 0;
        /// <summary>
        /// Current text color, set on the device context before every word is drawn. Color tags
        /// change it, and closing tags restore it from the stack.
        /// </summary>
        public Color ForeColor = SystemColors.WindowText;
        /// <summary>
        /// Keyed by style alone. A later call with another font family or size reuses the first
        /// font cached for that style until ClearFontCache empties the cache.
        /// </summary>
        private Dictionary<FontStyle, FontCacheItem> fontCache = new Dictionary<FontStyle, FontCacheItem>();
        /// <summary>
        /// Emptied together with the font cache in ClearFontCache.
        /// </summary>
        private Dictionary<string, Size> measureTextCache = new Dictionary<string, Size>();
        /// <summary>
        /// Link targets with their screen rectangles, appended during drawing only (not when
        /// measuring) and searched in order by RefAtPoint.
        /// </summary>
        private List<HTMLDrawRef> _ahRefs = new List<HTMLDrawRef>();

        #endregion variable declarations

        /// <summary>
        /// One row of the tag table: a mnemonic matched case-insensitively after '&lt;' or '&lt;/',
        /// the token it produces, and its flags.
        /// </summary>
        private class Tag
        {
            public string Mnemonic; // match string
            public TagInfo Token; // numeric value
            public bool Param; // TAG <PARAM> </PARAM>
            public bool Block; // New line

            /// <summary>
            /// Any nonzero param or block value sets the corresponding flag.
            /// </summary>
            public Tag(string mnemonic, TagInfo token, int param, int block)
            {
                this.Mnemonic = mnemonic;
                this.Token = token;
                this.Param = param != 0;
                this.Block = block != 0;
            }
        }

        /// <summary>
        /// Owns a Font and its GDI handle, plus the metrics that DrawText needs for every word,
        /// which are measured once at construction.
        /// </summary>
        private class FontCacheItem : IDisposable
        {
            public Font Font;
            private IntPtr hFont = IntPtr.Zero;
            public int WidthOfSpace;
            public int LineHeight;

            /// <summary>
            /// Selects the new font into the context only to measure it, then reselects the
            /// previous font so the caller's selection is unchanged.
            /// </summary>
            public FontCacheItem(GdiDeviceContext dc, Font font)
            {
                this.Font = font;
                IntPtr PrevFont = dc.SelectObject(this.HFONT);
                WidthOfSpace = dc.GetTextExtentPoint32(" ").Width;
                // Measuring a sample with a tall accented capital and a descender gives the full
                // line height used as the line step.
                LineHeight = dc.GetTextExtentPoint32("Åy").Height;
                dc.SelectObject(PrevFont);
            }

            /// <summary>
            /// The handle is created from Font on first access and kept until Dispose. It stays
            /// zero if Font is null.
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

            /// <summary>
            /// A handle from ToHfont is a GDI object, so it is freed with DeleteObject. Zeroing
            /// both fields makes a second Dispose do nothing.
            /// </summary>
            public void Dispose()
            {
                if (hFont != IntPtr.Zero)
                {
                    NativeMethods.DeleteObject(hFont);
                    hFont = IntPtr.Zero;
                }
                if (Font != null)
                {
                    Font.Dispose();
                    Font = null;
                }
            }
        }

        /// <summary>
        /// A link target and the rectangle, in drawing coordinates, that it was drawn into.
        /// </summary>
        class HTMLDrawRef
        {
            public Rectangle rchRef;
            public string strhRef;
        }

        /* enumerate all known tags */

        enum TagInfo
        {
            NONE = 0,
            B = 1,     // <b> </b>
            BR = 2,    // <br>
            FONT = 3,   // <font param>
            I = 4,     // <i> </i>
            P = 5,     // <p> </p>
            SUB = 6,   // <sub> </sub>
            SUP = 7,   // <sup> </sup>
            U = 8,     // <u> </u>
            /// <summary>
            /// NUMTAGS has no row in the tag table, so GetToken never returns it.
            /// </summary>
            NUMTAGS = 9,
            CENTER = 10,   // <c> </c>
            LEFT = 11,     // <l>
            RIGHT = 12,    // <d> </d>
            /// <summary>
            /// AHREF, RED, CUT and HIGHLIGHT correspond to the table mnemonics a, r, cut and
            /// highlight.
            /// </summary>
            AHREF = 13,
            RED = 14,
            CUT = 15,
            HIGHLIGHT = 16
        }

        /*

        HTML TAGS TABLE
        set in order of priority
            tag    token    param
        */

        static private Tag[] Tags = new Tag[]
		{
			new Tag("",		 TagInfo.NONE,   0, 0),
			new Tag("b",     TagInfo.B,      0, 0),
			new Tag("br",    TagInfo.BR,     0, 1),
			new Tag("em",    TagInfo.I,      0, 0),
			new Tag("font",  TagInfo.FONT,   1, 0),
			new Tag("i",     TagInfo.I,      0, 0),
			new Tag("p",     TagInfo.P,      0, 1),
			new Tag("strong",TagInfo.B,      0, 0),
			new Tag("sub",   TagInfo.SUB,    0, 0),
			new Tag("sup",   TagInfo.SUP,    0, 0),
			new Tag("u",     TagInfo.U,      0, 0),
            new Tag("c",     TagInfo.CENTER, 0, 0),
            new Tag("l",     TagInfo.LEFT,   0, 0),
            new Tag("d",     TagInfo.RIGHT,  0, 0),
            new Tag("a",     TagInfo.AHREF,  1, 0),
            new Tag("r",     TagInfo.RED,    1, 0),
            new Tag("cut",   TagInfo.CUT,    0, 0),
            new Tag("highlight",TagInfo.HIGHLIGHT,    0, 0)
		};

        /// <summary>
        /// ORed onto a token to mark a closing tag. 256 is above every TagInfo value, so masking it
        /// off gives back the tag.
        /// </summary>
        private const int ENDFLAG = 256;
        /// <summary>
        /// Depth of the color stack. DrawText also uses it as the starting value of L_blank.
        /// </summary>
        private const int STACKSIZE = 8;

        /// <summary>
        /// When false, spaces are not treated as separators, so a whole run of text up to the next
        /// tag becomes one token. The CENTER and RIGHT tags set it to false; LEFT and the closing
        /// tags set it back. The value persists across calls and instances.
        /// </summary>
        private static bool bDoSpace = true;
        /// <summary>
        /// Only the ASCII space counts. Tabs and line breaks are ordinary characters inside words.
        /// </summary>
        private static bool IsSpace(char tChar)
        {
            if (bDoSpace)
                return (tChar == ' ');
            return false;
        }

        /// <summary>
        /// Any character that is not a hex digit yields 0; for example 'F' gives 15 and 'g' gives
        /// 0.
        /// </summary>
        private static uint HexDigit(char ch)
        {
            if (ch >= '0' && ch <= '9') return (uint)(ch - '0');
            if (ch >= 'A' && ch <= 'F') return (uint)(ch - 'A' + 10);
            if (ch >= 'a' && ch <= 'f') return (uint)(ch - 'a' + 10);
            return 0;
        }

        /// <summary>
        /// Packs red into the low byte, then green and blue, with alpha in the top byte; RGB(0x12,
        /// 0x34, 0x56, 0) gives 0x00563412.
        /// </summary>
        private static uint RGB(uint red, uint green, uint blue, uint alpha)
        {
            return red | (green << 8) | (blue << 16) | (alpha << 24);
        }

        /// <summary>
        /// Returns 0 when parsing fails. The default integer style allows surrounding spaces, so "
        /// 20" from "rgb(10, 20, 30)" gives 20.
        /// </summary>
        private static int ToInt(string s)
        {
            int val = 0;
            int.TryParse(s, out val);
            return val;
        }

        /// <summary>
        /// Parses with the en-US culture, so '.' is the decimal separator whatever the current
        /// culture is. Returns 0 on failure; for example "0.5" gives 0.5.
        /// </summary>
        private static float ToFloat(string s)
        {
            var culture = new CultureInfo("en-US");
            var val = 0.0f;
            float.TryParse(s, System.Globalization.NumberStyles.Number, culture, out val);
            return val;
        }

        /// <summary>
        /// Maps attribute strings to parsed colors. It is static, so all instances share it, and
        /// entries are never removed.
        /// </summary>
        private static Hashtable _clrCache = new Hashtable();

        /// <summary>
        /// Value is usually the rest of the markup after "color=", so everything from the first
        /// '&gt;' is cut off. Forms are then tried in this order: no-color words, cache, color
        /// names, rgba(), rgb(), quoted names and hex. For example, "#FF8000&gt;text" becomes
        /// "#FF8000", then "FF8000", padded to "00FF8000", and Substring(2, 6) gives "FF8000", so
        /// red is 255, green 128 and blue 0.
        /// </summary>
        private static Color ParseColor(string value)
        {
            int i = value.IndexOf(">");
            if (i > 0)
                value = value.Substring(0, i);
            // These words mean no color, so Color.Empty is returned and nothing is cached.
            if (string.IsNullOrEmpty(value) || value == "auto" || value == "none" || value == "0")
                return Color.Empty;
            if (_clrCache[value] != null)
                return (Color)_clrCache[value];
            Color c = Color.FromName(value);
            if (c.IsKnownColor)
            {
                _clrCache[value] = c;
                return c;
            }

            // The fourth component is a 0–1 fraction scaled to 0–255, so "rgba(255,0,0,0.5)" gets
            // alpha (int)127.5 = 127. With fewer than four parts the result is black, and black is
            // cached. Components outside 0–255 make Color.FromArgb throw.
            if (value.ToLower().StartsWith("rgba("))
            {
                var rgb = value.Substring(5).Replace(")", "").Split(',');
                if (rgb.Length >= 4)
                {
                    c = Color.FromArgb((int)(ToFloat(rgb[3]) * 255), ToInt(rgb[0]), ToInt(rgb[1]), ToInt(rgb[2]));
                    _clrCache[value] = c;
                    return c;
                }
                else
                {
                    _clrCache[value] = Color.Black;
                    return Color.Black;
                }
            }

            // Same as rgba() but fully opaque. With fewer than three parts the result is black.
            if (value.ToLower().StartsWith("rgb("))
            {
                var rgb = value.Substring(4).Replace(")", "").Split(',');
                if (rgb.Length >= 3)
                {
                    c = Color.FromArgb(ToInt(rgb[0]), ToInt(rgb[1]), ToInt(rgb[2]));
                    _clrCache[value] = c;
                    return c;
                }
                else
                {
                    _clrCache[value] = Color.Black;
                    return Color.Black;
                }
            }

            // Quotes are stripped and the name lookup is retried. Unknown quoted text falls
            // through to hex parsing of the stripped value.
            if (value.StartsWith("'") || value.StartsWith("\""))
            {
                value = value.Trim('\'', '"');
                c = Color.FromName(value);
                if (c.IsKnownColor)
                {
                    _clrCache[value] = c;
                    return c;
                }
            }

            // Short values are left-padded with zeros before Substring(2, 6). For example "#abc"
            // becomes "00000abc", then "000abc", so red is 0, green 0x0a and blue 0xbc.
            if (value.StartsWith("#"))
            {
                value = value.Substring(1);
                if (value.Length < 8)
                    value = value.PadLeft(8, '0');

                if (value.Length >= 8)
                    value = value.Substring(2, 6); // HTML sets alpha in first 2 bytes, we don't care.
            }

            // The first six characters are read as RRGGBB pairs. A value reaching this point needs
            // at least six characters.
            uint red = HexDigit(value[0]) << 4 | HexDigit(value[1]);
            uint green = HexDigit(value[2]) << 4 | HexDigit(value[3]);
            uint blue = HexDigit(value[4]) << 4 | HexDigit(value[5]);
            c = Color.FromArgb((int)red, (int)green, (int)blue);
            _clrCache[value] = c;
            return c;
        }


        /// <summary>
        /// Saves the current color only while there is room, but always makes clr current. After
        /// more than eight nested pushes, a closing tag restores an earlier saved color. Always
        /// returns true.
        /// </summary>
        bool PushColor(Color clr)
        {
            if (stacktop < STACKSIZE)
                stack[stacktop++] = this.ForeColor;
            ForeColor = clr;
            return true;
        }

        /// <summary>
        /// Restores the most recently saved color and returns true. With an empty stack it restores
        /// stack[0] and returns false. stack[0] is the color saved by the first push, or
        /// Color.Empty if nothing was ever pushed.
        /// </summary>
        bool PopColor()
        {
            Color color;
            bool bReturn = (stacktop > 0);
            if (bReturn)
                color = stack[--stacktop];
            else
                color = stack[0];
            ForeColor = color;
            return bReturn;
        }

        #region HTMLDraw implementation area

        /// <summary>
        /// retrieves a token from the input string
        /// </summary>
        /// <returns>returns the token value ored with ENDFALG if it is an end tag. string position shifted to next token.</returns>
        static int GetToken(ref string String,  // original string to be analized
                          ref int Start, // start position in the original string
                          ref int Size, // Remainig bytes size of the original string
                          ref int TokenLength, // the length of the retrieved token
                          ref bool WhiteSpace) // a whitespace was used in previous token.
        {
            // Returns -1 on empty input or at the end of the string, which ends the DrawText loop.
            // Otherwise it returns the tag token, possibly with ENDFLAG; plain words and unmatched
            // opening tags return NONE (0), and unmatched closing tags return exactly ENDFLAG.
            // WhiteSpace becomes true when the token is preceded by a space. DrawText clears it
            // after each drawn word.
            if (string.IsNullOrEmpty(String))
                return -1;

            if (Start >= String.Length)
                return -1;

            /* A pointer to the HTML tags table: default tag */
            int bTag = 0;

            /* retrieve previous state */
            bool bPrecWhite = WhiteSpace;

            /* initialize status with the first character found */
            WhiteSpace = WhiteSpace || HtmlDraw.IsSpace(String[Start]);

            /* Delete all white spaces */
            while (Size > 0 && Start < String.Length && (IsSpace(String[Start])))
            {
                // Leading spaces are consumed by moving Start forward and reducing Size in step,
                // so TokenLength never counts them.
                ++Start;
                --Size;
            }

            // Only spaces remained, so no token is returned.
            if (Size <= 0)
                return -1;

            // p walks forward from the first non-space character. len counts the characters taken
            // and is bounded by Size.
            int p = Start;
            int len = 0;
            int Fin = 0; /* If it is an ending tag */

            /* if a starting tag is found */
            if (String[p] == '<')
            {
                // Skips '<'. A following '/' marks a closing tag, and the name then starts one
                // character later.
                p++;
                len++;
                /* if it is an ending tag, look for the following char */
                if (len < Size && String[p] == '/')
                {
                    Fin = ENDFLAG;
                    p++;
                    len++;
                }

                /* scan the tag until a space or another tag found */
                while (len < Size && !IsSpace(String[p]) && String[p] != '<' && String[p] != '>')
                {
                    // The tag name ends at a space, '<' or '>'.
                    p++;
                    len++;
                }

                /* compare the token retrieved with the tags table values for HTML compilance */
                int Test = Start + (Fin != 0 ? 2 : 1);

                /* check token correspondence with the tags dictionary - when found return  the token found */
                for (bTag = HtmlDraw.Tags.Length - 1; bTag > 0; bTag--)
                {
                    // The table is scanned from its last row down to row 1, and the first prefix
                    // match wins; row 0 is never tested. "<br>" is compared with "br" before "b",
                    // so it is not read as bold.
                    string TagMnemonic = HtmlDraw.Tags[bTag].Mnemonic;
                    // A name is compared only if at least one character follows it in the string,
                    // which the closing '>' normally supplies.
                    if (Test + TagMnemonic.Length < String.Length)
                    {
                        if (string.Compare(String, Test, TagMnemonic, 0, TagMnemonic.Length, true) == 0)
                        {
                            break; /* found a token : break for cycle */
                        }
                    }
                }

                // An opening tag with parameters (font, a, r) extends the scan to the next '>' or
                // '<', so its attributes become part of the token. Any other tag must be followed
                // directly by '>', otherwise it falls back to NONE and is drawn as text.
                if (bTag > 0)
                {
                    // matching tag found

                    /* follow the match */
                    if (HtmlDraw.Tags[bTag].Param && (Fin == 0))
                    {
                        while (len < Size && (String[p] != '<') && (String[p] != '>'))
                        {
                            p++;
                            len++;
                        }
                    }
                    else if (p >= String.Length || String[p] != '>')
                    {
                        bTag = 0; /* No match */
                    }

                    // Block tags (br, p) clear WhiteSpace so the first word on the new line gets
                    // no leading gap.
                    if (HtmlDraw.Tags[bTag].Block)
                        WhiteSpace = false;
                }

                /* shift the pointers to the next token/tag */
                if (p < String.Length && String[p] == '>')
                {
                    // The closing '>' belongs to the tag token.
                    p++;
                    len++;
                }
                /* skip white spaces */
                if ((bTag > 0) && (HtmlDraw.Tags[bTag].Block | bPrecWhite))
                {
                    while (len < Size && IsSpace(String[p]))
                    {
                        // After a block tag, or when a space came before the tag, spaces after the
                        // tag are absorbed into the token so the next word is not marked as
                        // preceded by a space.
                        p++;
                        len++;
                    }
                }
            }
            else /* do another matching selecting the next word or tag */
            {
                // A word runs until a space or '<'; '>' is ordinary here. "Hello <b>" yields
                // "Hello" with length 5.
                bTag = 0; /* default tag */
                while (len < Size && p < String.Length && !IsSpace(String[p]) && String[p] != '<')
                {
                    p++;
                    len++;
                }
            }

            /* length of the retrieved token */
            TokenLength = len;

            /* bytes remaining in the original string */
            Size = Size - len;

            /* return the token found */
            return (int)(HtmlDraw.Tags[bTag].Token) | Fin;
        } // *** End GetToken ***

        /// <summary>
        /// Draws the specified text at the specified location with the specified font. This method uses the default text alignment format, and no special formatting
        /// </summary>
        /// <param name="g">The graphics object used to draw.</param>
        /// <param name="text">The text to measure.</param>
        /// <param name="font">The font definition that will be used when measuring the text.</param>
        /// <param name="rect">The client rectangle within which to draw the text.</param>
        public void DrawText(Graphics g, string text, Font font, Rectangle rect)
        {
            // Draws with word wrapping, using the rectangle's width as the line width.
            DrawText(g, text, font, ref rect, TextFormatFlags.WordBreak, false);
        }

        /// <summary>
        /// Draws the specified text at the specified location with the specified font and the specified color.
        /// </summary>
        /// <param name="g">The graphics object used to draw.</param>
        /// <param name="text">The text to measure.</param>
        /// <param name="font">The font definition that will be used when measuring the text.</param>
        /// <param name="rect">The client rectangle within which to draw the text.</param>
        /// <param name="format">Formatting instructions for drawing text.</param>
        public void DrawText(Graphics g, string text, Font font, Rectangle rect, TextFormatFlags format)
        {
            // Alignment flags in format are cleared at the start; only the c and d tags set
            // alignment.
            DrawText(g, text, font, ref rect, format, false);
        }

        /// <summary>
        /// Measures the specified text when drawn with the specified font within the specified proposed client area and displays it within the specified bounds.
        /// </summary>
        /// <param name="g">The graphics object used to draw.</param>
        /// <param name="text">The text to measure.</param>
        /// <param name="font">The font definition that will be used when measuring the text.</param>
        /// <param name="rect">The client rectangle within which to display the text.</param>
        /// <returns>The size, in pixels, of text drawn.</returns>
        public Size MeasureText(Graphics g, string text, Font font, Rectangle rect)
        {
            // The rectangle is a copy, so the caller's value is unchanged. The returned size is
            // the widest line by the total line height. Tags are processed as when drawing,
            // including the static space setting, but no link areas are recorded.
            DrawText(g, text, font, ref rect, TextFormatFlags.WordBreak, true);
            return rect.Size;
        }

        /// <summary>
        /// Measures the specified text when drawn with the specified font within the specified proposed client area and displays it within the specified bounds.
        /// </summary>
        /// <param name="text">The text to measure.</param>
        /// <param name="font">The font definition that will be used when measuring the text.</param>
        /// <param name="rect">The client rectangle within which to display the text.</param>
        /// <returns>The size, in pixels, of text drawn.</returns>
        public Size MeasureText(string text, Font font, Rectangle rect)
        {
            // With no Graphics, DrawText measures on a temporary screen context.
            DrawText(null, text, font, ref rect, TextFormatFlags.WordBreak, true);
            return rect.Size;
        }

        /// <summary>
        /// Disposes each cached item, releasing its GDI font handle. The next DrawText call
        /// rebuilds the fonts it needs.
        /// </summary>
        public void ClearFontCache()
        {
            foreach (KeyValuePair<FontStyle, FontCacheItem> kvp in fontCache)
                kvp.Value.Dispose();
            fontCache.Clear();
            measureTextCache.Clear();
        }

        /// <summary>
        /// Returns the vertical offset of the last line from the rectangle's top. When measureOnly
        /// is set, it writes the widest line and the total height back into lpRect and draws
        /// nothing.
        /// </summary>
        private int DrawText(Graphics gr, string lpString, Font font, ref Rectangle lpRect, TextFormatFlags fmt, bool measureOnly)
        {
            // Color pushes left unmatched by a previous call are discarded. ForeColor itself is
            // not reset.
            this.stacktop = 0;
            if (string.IsNullOrEmpty(lpString))
                return 0;

            Graphics tempGraphics = null;
            // Without a Graphics the screen is used. tempGraphics remembers it so it can be
            // disposed after drawing.
            if (gr == null)
            {
                tempGraphics = Graphics.FromHwnd(IntPtr.Zero);  // desktop graphics
                gr = tempGraphics;
            }

            int y_pos = 0;

            using (GdiDeviceContext dc = GdiDeviceContext.FromGraphics(gr))
            {
                // Ensure fonts are loaded
                if (font != null && !fontCache.ContainsKey(font.Style))
                    fontCache.Add(font.Style, new FontCacheItem(dc, new Font(font, font.Style)));
                if (!fontCache.ContainsKey(FontStyle.Regular))
                    fontCache.Add(FontStyle.Regular, new FontCacheItem(dc, new Font(font, FontStyle.Regular)));
                if (font != null)
                    dc.SelectObject(fontCache[font.Style].HFONT);
                else
                    dc.SelectObject(fontCache[FontStyle.Regular].HFONT);

                System.Drawing.Size size;
                int i_prev_font = -1, token, offset;
                // MaxLen counts the characters that remain; GetToken reduces it by each token's
                // length.
                int i_cur = 0, MaxLen = lpString.Length;
                Rectangle rchRef = Rectangle.Empty;

                string strhRef = null;
                // x0 and y0 are the drawing origin. W is the line width that triggers wrapping,
                // and a wider word raises it.
                int x0 = lpRect.Left, y0 = lpRect.Top;
                int W = lpRect.Width;   /* Logical width, as points not as width */

                // Holds the space width of the current font and is replaced before the first word.
                int L_blank = STACKSIZE;  // default font space -> L_blank
                if (W < 0)
                    W = 0;  // no width

                // Text starts left-aligned. NoPrefix makes '&' draw literally instead of
                // underlining the next character.
                fmt &= ~(TextFormatFlags.HorizontalCenter | TextFormatFlags.Right | TextFormatFlags.ExpandTabs);
                fmt |= TextFormatFlags.NoPrefix; // suppress accelerator char processing

                /* line height of the regular font */
                int H_font = fontCache[FontStyle.Regular].LineHeight;

                /* horizontal offset and widest line */
                int x = 0, max_x = 0;
                // Set by GetToken when the current token was preceded by a space, and cleared
                // after each word.
                bool is_blank = false;

                // Accumulates the bold, italic, underline and link toggles, starting from the
                // caller's font style.
                FontStyle newStyle = (font != null) ? font.Style : FontStyle.Regular;
                token = 0;
                offset = 0;
                string S = lpString;
                for (;;)
                {
                    // Where this token's scan began, including its leading spaces. <p> uses it to
                    // detect the start of the string, and the underline gap check uses it to find
                    // a preceding space.
                    int curPosInSrcString = offset;

                    token = HtmlDraw.GetToken(ref S, ref offset, ref MaxLen, ref i_cur, ref is_blank);
                    if (token < 0)
                        break;

                    // Starts after the skipped spaces. For tags the text includes the brackets,
                    // but only words are drawn.
                    string token_str = lpString.Substring(offset, i_cur);

                    switch ((TagInfo)(token & ~ENDFLAG))
                    {

                        // An opening <p> moves down one and a half lines unless it is at the very
                        // start; with H_font 16 that is 24 pixels. Closing </p> does nothing, and
                        // SingleLine suppresses the line break.
                        case TagInfo.P:
                            if ((token & ENDFLAG) == 0 && (fmt & TextFormatFlags.SingleLine) == 0)
                            {
                                if (curPosInSrcString > 0)
                                    y_pos += H_font * 3 / 2;

                                x = 0;
                            }
                            break;

                        // An opening <br> moves down exactly one line and returns to the left
                        // edge.
                        case TagInfo.BR:
                            if ((token & ENDFLAG) == 0 && (fmt & TextFormatFlags.SingleLine) == 0)
                            {
                                y_pos += H_font;
                                x = 0;
                            }
                            break;

                        // A closing tag clears the bit outright instead of counting nesting, so
                        // after "<b><b>x</b>" text is regular again.
                        case TagInfo.B:
                            newStyle = (((token & ENDFLAG) != 0) ? (FontStyle)((int)newStyle & ~(int)FontStyle.Bold) : newStyle | FontStyle.Bold);
                            break;

                        case TagInfo.I:
                            newStyle = (((token & ENDFLAG) != 0) ? newStyle & ~FontStyle.Italic : newStyle | FontStyle.Italic);
                            break;

                        case TagInfo.U: //Underline
                            newStyle = (((token & ENDFLAG) != 0) ? (FontStyle)((int)newStyle & ~(int)FontStyle.Underline) : newStyle | FontStyle.Underline);
                            break;

                        // Recognized only so that it is not drawn as text.
                        case TagInfo.CUT:
                            break;

                        // Opening and closing forms both restore left alignment and space
                        // splitting.
                        case TagInfo.LEFT:
                            bDoSpace = true;
                            fmt &= ~(TextFormatFlags.HorizontalCenter | TextFormatFlags.Right | TextFormatFlags.ExpandTabs);
                            fmt |= TextFormatFlags.NoPrefix; // suppress accelerator char processing
                            break;

                        // Opening <c> centers each token inside the span from x to the right edge
                        // and turns off space splitting, so the whole run up to the next tag is
                        // centered as one piece. The closing tag restores left alignment.
                        case TagInfo.CENTER:
                            if ((token & ENDFLAG) != 0)
                            {
                                bDoSpace = true;
                                fmt &= ~(TextFormatFlags.HorizontalCenter | TextFormatFlags.Right | TextFormatFlags.ExpandTabs);
                                fmt |= TextFormatFlags.NoPrefix;
                            }
                            else
                            {
                                bDoSpace = false;
                                fmt &= ~(TextFormatFlags.Right | TextFormatFlags.ExpandTabs);
                                fmt |= (TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix);
                            }
                            break;

                        // Works like CENTER but with right alignment.
                        case TagInfo.RIGHT:
                            if ((token & ENDFLAG) != 0)
                            {
                                bDoSpace = true;
                                fmt &= ~(TextFormatFlags.HorizontalCenter | TextFormatFlags.Right | TextFormatFlags.ExpandTabs);
                                fmt |= TextFormatFlags.NoPrefix;
                            }
                            else
                            {
                                bDoSpace = false;
                                fmt &= ~(TextFormatFlags.HorizontalCenter | TextFormatFlags.ExpandTabs);
                                fmt |= TextFormatFlags.NoPrefix | TextFormatFlags.Right;
                            }
                            break;

                        // Opening pushes cyan and closing pops it.
                        case TagInfo.HIGHLIGHT:
                            if ((token & ENDFLAG) == 0)
                                PushColor(Color.FromArgb(0, 255, 255));
                            else
                                PopColor();
                            break;

                        // Opening pushes red and closing pops it.
                        case TagInfo.RED:
                            if ((token & ENDFLAG) == 0)
                                PushColor(Color.FromArgb(255, 0, 0));
                            else
                                PopColor();
                            break;

                        // The target is read only in the exact form "<a href=": offset+3 skips "<a
                        // " and offset+8 skips "<a href=". For example, <a href="x"> gives "x">
                        // then "x" and finally x. The link text is blue and underlined until the
                        // closing tag, which stores the last hit area, clears the target and
                        // restores style and color.
                        case TagInfo.AHREF:
                            if ((token & ENDFLAG) == 0)
                            {
                                if (offset + 8 < lpString.Length && lpString.Substring(offset + 3).StartsWith("href=", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    strhRef = lpString.Substring(offset + 8);

                                    int j = strhRef.IndexOf(">");
                                    if (j >= 0)
                                        strhRef = strhRef.Substring(0, j);

                                    strhRef = strhRef.Replace("\"", "");
                                }

                                PushColor(Color.Blue);
                                newStyle |= FontStyle.Underline;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(strhRef) && rchRef != Rectangle.Empty)
                                {
                                    HTMLDrawRef des = new HTMLDrawRef();
                                    des.strhRef = strhRef;
                                    des.rchRef = rchRef;
                                    this._ahRefs.Add(des);
                                }
                                rchRef = Rectangle.Empty;
                                strhRef = null;
                                newStyle &= ~FontStyle.Underline;
                                PopColor();
                            }
                            break;

                        // Only the exact form "<font color=" is read: offset+6 skips "<font " and
                        // offset+12 skips "color=". ParseColor cuts the rest at '>'.
                        case TagInfo.FONT:
                            if ((token & ENDFLAG) == 0)
                            {
                                if (offset + 12 < lpString.Length && lpString.Substring(offset + 6).StartsWith("color=", StringComparison.InvariantCultureIgnoreCase))
                                    PushColor(ParseColor(lpString.Substring(offset + 12)));
                            }
                            else
                                PopColor();
                            break;

                        default: // Copy text not matching any tags to screen
                            // An unrecognized closing tag is dropped. Unrecognized opening tags
                            // reach the code below and are drawn literally.
                            if (token == ENDFLAG)   // unrecognized end tag: ignore it
                                break;

                            // Fonts for combined styles are created on demand from the caller's
                            // font.
                            if (!fontCache.ContainsKey(newStyle))
                                fontCache.Add(newStyle, new FontCacheItem(dc, new Font(font, newStyle)));
                            L_blank = fontCache[newStyle].WidthOfSpace;
                            if (i_prev_font != (int)newStyle)
                                dc.SelectObject(fontCache[newStyle].HFONT);

                            // Measured with the font that has just been selected.
                            size = dc.GetTextExtentPoint32(token_str);

                            // A word wider than the line widens it, so a word is never split.
                            if (size.Width > W)
                                W = size.Width;

                            if (is_blank)
                                x += L_blank;

                            // Wrapping happens only for a word preceded by a space. With WordBreak
                            // the word starts a new line, and the gap is dropped because x resets
                            // to 0; without it the line widens. For example, W = 100, x = 90 after
                            // the gap and a width of 30 give 120, so the word moves to the next
                            // line.
                            if ((x + size.Width > W) && is_blank)
                            {
                                if ((fmt & TextFormatFlags.WordBreak) != 0)
                                {
                                    y_pos += H_font;
                                    x = 0;
                                }
                                else
                                {
                                    W = x + size.Width;
                                }
                            }

                            if (!measureOnly)
                            {
                                // The rectangle spans from the word's x to the right edge of the
                                // line, one line high, so center and right flags align the text
                                // inside that span.
                                Rectangle r = Rectangle.FromLTRB(x0 + x, y0 + y_pos, x0 + W, y0 + y_pos + H_font);
                                if (((fmt & TextFormatFlags.VerticalCenter) == TextFormatFlags.VerticalCenter) && ((fmt & TextFormatFlags.SingleLine) == TextFormatFlags.SingleLine))
                                    r.Height = lpRect.Height;   // center vertically, whole height of the cell

                                dc.SetTextColor(ForeColor);
                                dc.DrawText(token_str, r, fmt);

                                /* Record the link's hit area */
                                if (!string.IsNullOrEmpty(strhRef))
                                {
                                    CRect rect = (CRect)r;
                                    Size s = dc.GetTextExtentPoint32(token_str);
                                    // The reduced width is used only for the right-aligned case.
                                    s = new Size(s.Width - 7, s.Height);
                                    if ((fmt & TextFormatFlags.Right) != 0)
                                        rect.left = rect.right - s.Width;
                                    else if ((fmt & TextFormatFlags.HorizontalCenter) != 0)
                                    {
                                        rect.left = rect.left + rect.Width() / 2 - (size.Width) / 2;
                                        rect.right = rect.left + size.Width;
                                    }
                                    else
                                        rect.right = rect.left + size.Width;

                                    // The first word starts the link area, and words on the same
                                    // row widen it. A word on a new row stores the finished area
                                    // and starts a new one, so a wrapped link produces one entry
                                    // per line.
                                    if (rchRef == Rectangle.Empty)
                                        rchRef = (Rectangle)rect;
                                    else
                                    {
                                        if (rchRef.Top == rect.top)
                                            rchRef = Rectangle.Union(rchRef, (Rectangle)rect);
                                        else
                                        {
                                            HTMLDrawRef des = new HTMLDrawRef();
                                            des.strhRef = strhRef;
                                            des.rchRef = rchRef;
                                            this._ahRefs.Add(des);
                                            rchRef = (Rectangle)rect;
                                        }
                                    }
                                }

                                // When the source has a space before this word and the text is
                                // underlined, a space is drawn in the gap so the underline runs
                                // continuously between words.
                                if (lpString[curPosInSrcString] == ' ')
                                {

                                    /* Draw blank space to underline word */
                                    if (bDoSpace && is_blank && (newStyle & FontStyle.Underline) != 0 && x >= L_blank)
                                    {
                                        if (y0 < 0)
                                        {
                                            r = Rectangle.FromLTRB(x0 + x, y0 - y_pos, x0 + x + L_blank, y0 - (y_pos + H_font));
                                        }
                                        else
                                        {
                                            r = Rectangle.FromLTRB(x0 + x, y0 + y_pos, x0 + x + L_blank, y0 + y_pos + H_font);
                                        }

                                        // x already includes the gap, so shifting left by one
                                        // space width places the rectangle over the gap itself;
                                        // the x >= L_blank test keeps it from starting before the
                                        // origin.
                                        r.X -= L_blank;
                                        if (((fmt & TextFormatFlags.VerticalCenter) == TextFormatFlags.VerticalCenter) && ((fmt & TextFormatFlags.SingleLine) == TextFormatFlags.SingleLine))
                                            r.Height = lpRect.Height;   // center vertically, whole height of the cell

                                        dc.SetTextColor(ForeColor);
                                        dc.DrawText(" ", r, fmt | TextFormatFlags.NoPadding);

                                        /* Extend the link's hit area over the space */
                                        if (!string.IsNullOrEmpty(strhRef))
                                        {
                                            if (rchRef == Rectangle.Empty)
                                                rchRef = r;
                                            else
                                                rchRef = Rectangle.Union(rchRef, r);
                                        }
                                    }
                                }
                            }
                            // Advances past the word and tracks the widest line for measuring.
                            x += size.Width;

                            if (x > max_x)
                                max_x = x;
                            is_blank = false;
                            break;
                    }
                    // Moves past the token so the next GetToken starts after it.
                    offset += i_cur;
                }

                if (measureOnly)
                {
                    // With two lines and H_font 16, y_pos is 16 and the height is 32.
                    lpRect.Width = max_x;
                    lpRect.Height = y_pos + H_font;
                }
            }

            // Disposed only after the device context's using block has ended.
            if (tempGraphics != null)
                tempGraphics.Dispose();

            return y_pos;
        }


        /// <summary>
        /// Measures text on the Graphics' own device context, taking the HDC with GetHdc and
        /// releasing it with ReleaseHdc.
        /// </summary>
        private Size MeasureDisplayString(Graphics g, string text, IntPtr hFont)
        {
            Win32api.SIZE z = new Win32api.SIZE();
            IntPtr hDC = g.GetHdc();
            Win32api.NativeMethods.GetTextExtentPoint32(hDC, text, z);
            g.ReleaseHdc();
            return z.ToSize();
        }

        #endregion HTMLDraw implementation area

        /// <summary>
        /// DrawText only appends link areas, so areas from earlier draws remain until this is
        /// called.
        /// </summary>
        public void ClearRefs()
        {
            _ahRefs.Clear();
        }

        /// <summary>
        /// Areas are searched in the order they were added, and the first one containing pt wins.
        /// Returns an empty string when none does.
        /// </summary>
        public string RefAtPoint(Point pt)
        {
            foreach (HTMLDrawRef des in this._ahRefs)
            {
                if (des.rchRef.Contains(pt))
                    return des.strhRef;
            }
            return "";
        }

        /// <summary>
        /// Releases the cached fonts. The collected link areas and the static color cache are kept.
        /// </summary>
        public void Dispose()
        {
            ClearFontCache();
        }
    }

}
