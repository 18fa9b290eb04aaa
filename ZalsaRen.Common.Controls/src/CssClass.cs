/*
 * Turns the property/value pairs of one CSS-like style rule into WinForms painting: padding and
 * margins, colours, fonts, text, backgrounds, borders, box shadows and border images. Callers fill
 * Content with raw strings keyed by property name, and each Get or Paint method reads only the
 * keys it needs and parses them at call time, so a change to Content shows on the next call.
 * PaintBackground and PaintBorder first shrink the bounds by the margin, and PaintText shrinks
 * them by the padding. Parsed colours and loaded images go into static caches shared by every
 * instance. Drawing goes to ControlTools, GdiTextRenderer and HtmlDraw, or to plain GDI+ calls
 * when the graphics is not in pixel units or a colour is translucent.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// One named style rule whose properties live in Content. Keys are looked up with the
    /// dictionary's default comparer, so they are case-sensitive and must match exactly, for
    /// example "background-color" or "border-left".
    /// </summary>
    internal class CssClass
    {
        /// <summary>
        /// Per-instance renderer used only by PaintText for text that holds closing tags. Its
        /// ForeColor is set just before each draw.
        /// </summary>
        private HtmlDraw _hdraw = new HtmlDraw();
        /// <summary>
        /// Content starts empty, so every getter returns its empty or default result until
        /// properties are added.
        /// </summary>
        public CssClass(string className)
        {
            Class = className;
            Content = new System.Collections.Generic.Dictionary<string,string>();
        }
        public string Class { get; set; }

        /// <summary>
        /// Reads "padding" and its per-side keys. See the private GetPadding overload for the
        /// shorthand rules.
        /// </summary>
        public System.Windows.Forms.Padding GetPadding()
        {
            return GetPadding("padding");
        }

        /// <summary>
        /// Same parsing as GetPadding, but for "margin" and its "margin-left" style keys. The Paint
        /// methods use it to shrink their bounds.
        /// </summary>
        public System.Windows.Forms.Padding GetMargin()
        {
            return GetPadding("margin");
        }

        /// <summary>
        /// Maps one hex character to its value from 0 to 15, so 'c' gives 12. Any other character
        /// yields 0 rather than failing, which keeps a malformed colour string from throwing.
        /// </summary>
        private static uint HexDigit(char ch)
        {   
            if ( (ch >= '0') && (ch <= '9') )
                return (uint)(ch - '0');
            else if ( (ch >= 'A') && (ch <= 'F') )
                return (uint)(ch - 'A' + 10);
            else if ( (ch >= 'a') && (ch <= 'f') )
                return (uint)(ch - 'a' + 10);            
            return 0;
        }

        private static uint RGB(uint red, uint green, uint blue, uint alpha)
        {
            return (uint)(red | (green << 8) | (blue << 16) | (alpha << 24));
        }

        /// <summary>
        /// Returns 0 whenever TryParse fails, so a missing or bad number quietly becomes zero.
        /// </summary>
        private static int ToInt(string s)
        {
            int n = 0;
            int.TryParse(s, out n);
            return n;
        }

        /// <summary>
        /// Parses with en-US rules, so "0.5" reads as one half whatever the current culture's
        /// decimal separator is. Unparseable input gives 0.
        /// </summary>
        private static float ToFloat(string s)
        {
            System.Globalization.CultureInfo ci = new CultureInfo("en-US");
            float f = 0;
            float.TryParse(s, NumberStyles.Number, ci, out f);
            return f;
        }

        /// <summary>
        /// Strips "px" and "em" and parses the rest as a whole number, so "12px" and "12em" both
        /// give 12. "1.5px" fails TryParse and gives 0.
        /// </summary>
        private int ToUnit(string s)
        {
            int n = 0;
            int.TryParse(s.Replace("px", "").Replace("em", ""), out n);
            return n;
        }

        /// <summary>
        /// Shrinks bounds inward by the padding. This is the form the Paint methods use.
        /// </summary>
        internal Rectangle AdjustRectangle(System.Windows.Forms.Padding pd, Rectangle bounds)
        {
            return AdjustRectangle(pd, bounds, false);
        }

        /// <summary>
        /// With invert false, the rectangle moves in by left and top and loses both sides from its
        /// size. For example, Padding(8,2,4,6) on (0,0,100,50) gives (8,2,88,42). With invert true,
        /// the same padding grows the rectangle outward to (-8,-2,116,58). Sizes can go negative,
        /// and callers check for that where it matters.
        /// </summary>
        internal Rectangle AdjustRectangle(System.Windows.Forms.Padding pd, Rectangle bounds, bool invert)
        {
            if (invert)
            {
                bounds.X -= pd.Left;
                bounds.Y -= pd.Top;
                bounds.Width += pd.Left + pd.Right;
                bounds.Height += pd.Top + pd.Bottom;
            }
            else
            {
                bounds.X += pd.Left;
                bounds.Y += pd.Top;
                bounds.Width -= pd.Left + pd.Right;
                bounds.Height -= pd.Top + pd.Bottom;
            }
            return bounds;
        }

        /// <summary>
        /// The shorthand follows CSS order top, right, bottom, left: "2px 4px 6px 8px" yields top
        /// 2, right 4, bottom 6, left 8. A single value applies to all four sides. Two or three
        /// values are ignored, leaving those sides empty, which ToUnit turns into 0. Per-side keys
        /// such as "padding-left" are read afterwards, so they override the shorthand.
        /// </summary>
        private System.Windows.Forms.Padding GetPadding(string variableName)
        {
            string top = string.Empty;
            string right = string.Empty;
            string bottom = string.Empty;
            string left = string.Empty;

            string s = string.Empty;
            if (Content.TryGetValue(variableName, out s))
            {
                // Splits on single spaces only, so doubled spaces produce empty entries and change
                // the count this check relies on.
                string[] values = s.Split(new char[] { ' ' });
                if (values.Length == 4)
                {
                    left = values[3];
                    top = values[0];
                    right = values[1];
                    bottom = values[2];
                }
                else if (values.Length == 1)
                {
                    top = right = bottom = left = values[0];
                }
            }
            // Applied after the shorthand, so an explicit side wins.
            if (Content.TryGetValue(variableName + "-left", out s)) left = s;
            if (Content.TryGetValue(variableName + "-top", out s)) top = s;
            if (Content.TryGetValue(variableName + "-right", out s)) right = s;
            if (Content.TryGetValue(variableName + "-bottom", out s)) bottom = s;

            // Padding takes left, top, right, bottom, which is why left comes
            // first.
            return new System.Windows.Forms.Padding(ToUnit(left), ToUnit(top), ToUnit(right), ToUnit(bottom));
        }

        /// <summary>
        /// Image cache shared by all instances and keyed by the url text exactly as written in the
        /// style. Nothing in this class removes entries, and only successful loads are stored.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, Image> _images = new System.Collections.Generic.Dictionary<string, Image>();

        /// <summary>
        /// Raw property values as written, for example "1px solid #ccc". Every method parses from
        /// here on each call.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,string> Content
        {
            get;
            set;
        }

        /// <summary>
        /// Returns Color.Empty when the key is absent or its value is empty, which callers treat as
        /// "not set".
        /// </summary>
        public System.Drawing.Color GetColor(string name)
        {
            string s; 
            Content.TryGetValue(name, out s);
            if (!string.IsNullOrEmpty(s))
                return ParseColor(s);
            return Color.Empty;
        }

        /// <summary>
        /// Colour cache shared by all instances, keyed by the value string. It holds Color values
        /// in a non-generic Hashtable, so reads unbox them.
        /// </summary>
        private static System.Collections.Hashtable _clrCache = new System.Collections.Hashtable();
        
        /// <summary>
        /// Tries, in order: the "not set" words, the cache, a known colour name such as "red",
        /// rgba(...), rgb(...), and finally hex. The "not set" words are "auto", "none", "0" and
        /// the empty string, and they give Color.Empty. A value that reaches hex parsing never
        /// fails: unknown characters just read as 0.
        /// </summary>
        internal static Color ParseColor(string value)
        {
            if (string.IsNullOrEmpty(value) || value == "auto" || value == "none" || value == "0")
                return Color.Empty;
            
            if ((_clrCache[value] != null))
                return ((Color)(_clrCache[value]));
            // Color.FromName gives a colour with IsKnownColor false for names it does not know,
            // and that is how the code falls through to the numeric forms.
            Color color = Color.FromName(value);
            if (color.IsKnownColor)
            {
                _clrCache[value] = color;
                return color;
            }
            uint red;
            uint green;
            uint blue;
            // The comparison is case-insensitive, so "RGBA(" is also accepted. The alpha component
            // is a 0-to-1 fraction scaled to 0-255 and truncated, so "rgba(255,0,0,0.5)" gives
            // alpha 127 with red 255.
            if (value.ToLower().StartsWith("rgba("))
            {
                string[] values = value.Substring(5).Replace(")", "").Split(new char[] { ',' });
                if (values.Length >= 4)
                {
                    color = Color.FromArgb((int)(ToFloat(values[3])*255), ToInt(values[0]), ToInt(values[1]), ToInt(values[2]));
                    _clrCache[value] = color;
                    return color;
                }
                // An rgba(...) with fewer than four parts is cached and returned as opaque black
                // instead of raising an error.
                _clrCache[value] = Color.Black;
                return Color.Black;
            }
            // rgb(...) is handled like rgba(...) but stays fully opaque. "rgb(51,102,153)" gives R
            // 51, G 102, B 153.
            if (value.ToLower().StartsWith("rgb("))
            {
                string[] values = value.Substring(4).Replace(")", "").Split(new char[] { ',' });
                if (values.Length >= 3)
                {
                    color = Color.FromArgb(ToInt(values[0]), ToInt(values[1]), ToInt(values[2]));
                    _clrCache[value] = color;
                    return color;
                }
                _clrCache[value] = Color.Black;
                return Color.Black;
            }
            // Only one leading quote is removed here.
            if ((value.StartsWith("\'") || value.StartsWith("\"")))
                value = value.Substring(1);
            if ((value.StartsWith("#")))
            {
                value = value.Substring(1);
            }
            // Short hex forms are left-padded with zeros to eight characters (AARRGGBB), so
            // "#336699" becomes "00336699" and "#abc" "00000abc"; the last six digits are the red,
            // green and blue. Characters that are not hex digits count as 0.
            if ((value.Length < 8))
                value = value.PadLeft(8, '0');
            // Only characters 2 to 7 are read, so the two alpha digits are skipped and
            // Color.FromArgb with three arguments makes the result opaque.
            red = (uint)(((HexDigit(value[2]) << 4) | HexDigit(value[3])));
            green = (uint)(((HexDigit(value[4]) << 4) | HexDigit(value[5])));
            blue = (uint)(((HexDigit(value[6]) << 4) | HexDigit(value[7])));
            color = Color.FromArgb((int)(red), (int)(green), (int)(blue));
            _clrCache[value] = color;
            return color;
        }

        /// <summary>
        /// The order of steps matters. Padding is applied first, and "display: none" aborts
        /// drawing. The "color" key replaces the caller's colour, and "opacity" is applied to it
        /// only when a colour is set. After that, alignment and case are fixed, and the text is
        /// finally drawn along one of four paths: glow, markup, GDI text, or GDI+ DrawString.
        /// </summary>
        public void PaintText(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, string text, System.Drawing.Font defaultFont, System.Drawing.Color defaultColor)
        {
            bounds = AdjustRectangle(this.GetPadding(), bounds);
            string value;
            if (Content.TryGetValue("display", out value)) if (value == "none") return;
            if (Content.TryGetValue("color", out value)) defaultColor = ParseColor(value);
            int opacity = 255;
            // An opacity of "0.5" turns into alpha 127 on the text colour. Any opacity other than
            // 1 moves drawing to the DrawString branch below.
            if ((defaultColor != Color.Empty) && (Content.TryGetValue("opacity", out value)))
            {
                opacity = (int)(ToFloat(value)* 255);
                defaultColor = Color.FromArgb(opacity, defaultColor);
            }

            // Text is always centred vertically. HidePrefix stops '&' from underlining the next
            // character. Horizontal alignment defaults to centre when "text-align" is missing or
            // unknown.
            TextFormatFlags textFormat = TextFormatFlags.VerticalCenter|TextFormatFlags.HidePrefix;
            if (Content.TryGetValue("text-align", out value))
            {
                if (value == "right") textFormat |= TextFormatFlags.Right;
                else if (value == "left") textFormat |= TextFormatFlags.Default;
                else textFormat |= TextFormatFlags.HorizontalCenter;
            }
            else textFormat |= TextFormatFlags.HorizontalCenter;
            if (text != null && Content.TryGetValue("text-transform", out value))
            {
                if (value == "uppercase") text = text.ToUpper();
                if (value == "lowercase") text = text.ToLower();
            }
            // The font is built from the style on top of the caller's font. It is disposed once
            // drawing ends, including on the early return after a glow.
            using (var font = CreateFont(defaultFont))
            {
                // A text shadow is tried only for opaque text without markup. Its tokens are read
                // as colour, spread, offset X and offset Y. A glow is drawn only when the fourth
                // value is positive, so "#fff 2px 0px 3px" glows with size 3. Any other case falls
                // through to normal drawing, with no shadow.
                if (opacity == 255 && !text.Contains("</") && Content.TryGetValue("text-shadow", out value))
                {
                    if (value != "none" && value != "0")
                    {
                        string[] values = value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (values.Length >= 4)
                        {
                            Color shadowColor = ParseColor(values[0]);
                            int spread = ToUnit(values[1]);
                            int offsetX = ToUnit(values[2]);
                            int offsetY = ToUnit(values[3]);
                            if (offsetY > 0) // glow
                            {
                                ControlTools.DrawGlowText(g, text, font, bounds, defaultColor, shadowColor, offsetY, textFormat, spread, offsetX);
                                return;
                            }
                        }
                    }
                }

                if (opacity == 255)
                {
                    // Text containing a closing tag such as "</b>" counts as markup. It is drawn
                    // by HtmlDraw, nudged 2 pixels right and 1 down, in the text colour.
                    if (text.Contains("</"))
                    {
                        bounds.Offset(2, 1);
                        _hdraw.ForeColor = defaultColor;
                        _hdraw.DrawText(g, text, font, bounds);
                    }
                    else GdiTextRenderer.DrawText(g, text, font, bounds, defaultColor, textFormat);
                }
                else
                {
                    // Translucent text goes through GDI+ DrawString with a SolidBrush that carries
                    // the alpha. The TextFormatFlags are converted to an equivalent StringFormat
                    // first.
                    using (var format = ControlTools.TextFormatToStringFormat(textFormat))
                    {
                        using (var butsh = new SolidBrush(defaultColor))
                        {
                            g.DrawString(text, font, butsh, bounds, format);
                        }

                    }
                }
            }
        }
        
        /// <summary>
        /// Paints the style's background with no fallback colour, so nothing is filled when the
        /// style sets no colour.
        /// </summary>
        public bool PaintBackground(System.Drawing.Graphics g, System.Drawing.Rectangle bounds)
        {
            return PaintBackground(g, bounds, System.Drawing.Color.Empty);
        }

        /// <summary>
        /// Splits on the separator except inside parentheses, and trims each part. "top,
        /// rgba(0,0,0,0.5) 0%, #fff 100%" gives "top", "rgba(0,0,0,0.5) 0%" and "#fff 100%". A
        /// closing parenthesis ends the protected span, and null or empty input gives an empty
        /// array.
        /// </summary>
        private string[] SplitStringEx(string s, char separator)
        {
            List<string> strs = new List<string>();
            if (!string.IsNullOrEmpty(s))
            {
                bool flag = false;
                int num = 0;
                for (int i = 0; i < s.Length; i++)
                {
                    char ch = s[i];
                    if (ch == '(')
                    {
                        flag = true;
                    }
                    else if (ch == ')')
                    {
                        flag = false;
                    }
                    else if (!flag && (ch == separator))
                    {
                        string str = s.Substring(num, i - num).Trim();
                        num = i + 1;
                        strs.Add(str);
                    }
                }
                strs.Add(s.Substring(num).Trim());
            }
            return strs.ToArray();
        }

        /// <summary>
        /// Looks in the cache first, then in the entry assembly's embedded resources, then on disk.
        /// "..." counts as no image. A failed lookup returns null and is not cached, so it is
        /// retried on the next call.
        /// </summary>
        private Image GetImage(string url)
        {
            if (string.IsNullOrEmpty(url) || url == "...") return null;
            
            if (_images.ContainsKey(url)) return _images[url];
            

            // try embedded resources
            Assembly a = Assembly.GetEntryAssembly();
            string resourceName = null;
            // A resource matches when its name ends with the url, with '/' turned into '.',
            // ignoring case. So "img/bg.png" matches "App.img.bg.png". When several names match,
            // the last one listed wins.
            foreach (string s in a.GetManifestResourceNames())
            {
                if (s.ToLower().EndsWith(url.Replace("/", ".").ToLower()))
                    resourceName = s;
            }
            if (resourceName != null)
            {
                Stream imageStream = a.GetManifestResourceStream(resourceName);
                if (imageStream != null)
                {
                    Image img = Image.FromStream(imageStream);
                    if (img != null) _images[url] = img;
                    return img;
                }
            }

            // The file fallback turns '/' into '\' and resolves relative names against the current
            // working directory.
            string fileName = url.Replace("/", "\\");
            if (File.Exists(fileName))
            {
                Image img = Image.FromFile(fileName);
                if (img != null) _images[url] = img;
                return img;
            }
            return null;
        }

        /// <summary>
        /// Does nothing for a null image. Interpolation and pixel-offset modes are saved and
        /// restored around the draw, so the caller's Graphics settings are left as they were.
        /// Nearest-neighbour sampling with half-pixel offset keeps scaled or tiled pixels sharp.
        /// </summary>
        private void DrawImage(Image image, Graphics g, Rectangle bounds, GraphicsPath clip, bool imageRepeat)
        {
            if (image == null) return;
            var oldInterpolation = g.InterpolationMode;
            var oldPixelOffsetMode = g.PixelOffsetMode;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            // When a path is given, the image is clipped to it, as with rounded backgrounds.
            // ResetClip afterwards clears all clipping on the Graphics.
            if (clip != null) g.SetClip(clip);
            if (imageRepeat)
            {
                // Tiling fills bounds with a wrap-mode texture brush. Without repeat, the image is
                // stretched to the bounds.
                using (TextureBrush imageBrush = new TextureBrush(image))
                {
                    imageBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;

                    g.FillRectangle(imageBrush, bounds);
                }
                
            }
            else
            {
                g.DrawImage(image, bounds);

            }
            if (clip != null) g.ResetClip();
            g.InterpolationMode = oldInterpolation;
            g.PixelOffsetMode = oldPixelOffsetMode;
        }

        /// <summary>
        /// Returns true when it filled the area with a colour or gradient from the style, or when
        /// the area left after margins is empty. It returns false when it used only the caller's
        /// defaultColor or nothing at all. Background shorthand is read first, then
        /// "background-image" and "background-repeat" override the image parts. A border image is
        /// painted last in every path that draws.
        /// </summary>
        public bool PaintBackground(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Drawing.Color defaultColor)
        {
            bounds = AdjustRectangle(this.GetMargin(), bounds);
            bool imageRepeat = true;
            Image image = null;
            Color color = Color.Empty;
            ColorBlend colors = null;
            bool vertical = true;
            string s;
            if (Content.TryGetValue("background-color", out s))
                color = ParseColor(s);
            
            int opacity = 255;
            // The opacity fraction becomes alpha 0-255, here applied to the shorthand colour and
            // the gradient stops.
            if (Content.TryGetValue("opacity", out s))
                opacity = (int)(ToFloat(s) * 255);

            if (Content.TryGetValue("background", out s))
            {
                s = s.Trim();
                // Gradient form: "-moz-linear-gradient(direction, stop, stop, ...)". The prefix
                // and the final ')' are removed, then SplitStringEx keeps rgba(...) stops whole. A
                // direction of "top" means vertical, and anything else means horizontal.
                if (s.StartsWith("-moz-linear-gradient("))
                {
                    s = s.Substring("-moz-linear-gradient(".Length);
                    s = s.Substring(0, s.Length - 1);
                    string[] values = SplitStringEx(s, ',');
                    if (values.Length != 0)
                    {
                        vertical = values[0] == "top";
                        // The first stop's text sets color. It is only checked for being non-empty
                        // further down, because the gradient brush takes its real colours from the
                        // blend.
                        color = ParseColor(values[1]);
                        Color last = ParseColor(values[values.Length - 1]);
                        // There is one blend entry per stop. For "top, #fff 0%, #eee 40%, #ccc
                        // 100%" the positions become 0, 0.4 and 1. A stop without a percentage
                        // keeps position 0, and the ends are then forced to 0 and 1 as GDI+ blends
                        // require.
                        colors = new ColorBlend(values.Length - 1);
                        colors.Colors = new Color[values.Length - 1];
                        colors.Positions = new float[values.Length - 1];

                        colors.Positions[0] = 0;
                        colors.Positions[values.Length - 2] = 1;
                        for (int i = 0; i < values.Length - 1; i++)
                        {
                            Color c = Color.Empty;
                            string[] value = values[i + 1].Split(new char[] { ' ' });
                            if (value.Length > 1)
                            {
                                // Percentages are read as whole numbers, so "40%" gives 0.4 while
                                // "40.5%" gives 0.
                                float p = ToInt(value[1].Replace("%", "")) / 100f;
                                c = ParseColor(value[0]);
                                colors.Positions[i] = p;
                            }
                            else if (value.Length == 1)
                                c = ParseColor(value[0]);
                            if (opacity != 255) c = Color.FromArgb(opacity, c);
                            colors.Colors[i] = c;
                        }
                        colors.Positions[0] = 0;
                        colors.Positions[values.Length - 2] = 1;
                    }
                }
                else
                {
                    // Plain form: "colour [url(file)] [no-repeat]", split on single spaces. The
                    // colour gets the opacity, and an image is loaded only from the second token.
                    string[] values = s.Split(new char[] { ' ' });
                    if (values.Length != 0)
                    {
                        color = ParseColor(values[0]);
                        if (opacity != 255) color = Color.FromArgb(opacity, color);
                    }
                    if (values.Length > 1)
                    {
                        if (values[1].StartsWith("url("))
                        {
                            string filename = values[1].Substring(4).Trim();
                            filename = filename.Substring(0, filename.Length - 1);
                            image = GetImage(filename);
                        }
                    }
                    if (values.Length > 2 && values[2] == "no-repeat") imageRepeat = false;
                }
            }

            // After margins, an empty or inverted area draws nothing but still reports success.
            if ((bounds.Width <= 0) || (bounds.Height <= 0)) return true;
            
            if (Content.TryGetValue("background-image", out s))
            {
                if (s.StartsWith("url("))
                {
                    string filename = s.Substring(4).Trim();
                    filename = filename.Substring(0, filename.Length - 1);
                    image = GetImage(filename);
                }
            }
            if (Content.TryGetValue("background-repeat", out s))
            {
                if (s == "no-repeat") imageRepeat = false;
            }

            // Fill order: gradient or solid brush, then an optional rounded shape, then the image,
            // then the border image. The brush is disposed on both exits.
            if (color != Color.Empty)
            {
                Brush brush = null;
                if (colors == null) brush = new SolidBrush(color);
                else
                {
                    // The gradient brush is built on a rectangle one pixel larger on every side
                    // than the area it fills, and bounds are restored right after. An angle of 90
                    // runs the gradient top to bottom, and 0 runs it left to right.
                    bounds.Inflate(1, 1);
                    LinearGradientBrush brum = new LinearGradientBrush(bounds, color, color, vertical ? 90 : 0);
                    brum.InterpolationColors = colors;
                    brush = brum;
                    bounds.Inflate(-1, -1);
                }

                // For areas wider than 2 pixels with a positive first "border-radius" value, the
                // area is filled and then the rounded path is filled anti-aliased. The image is
                // clipped to that path, and the method returns early.
                if (bounds.Width > (2) && Content.TryGetValue("border-radius", out s))
                {
                    string[] values = s.Split(new char[] { ' ' });
                    if (values.Length != 0)
                    {
                        int arc = ToUnit(values[0]);
                        if (arc > 0)
                        {
                            g.FillRectangle(brush, bounds);
                            using (GraphicsPath gp = ControlTools.CreateRoundRectangle(bounds, arc))
                            {
                                var oldMode = g.SmoothingMode;
                                g.SmoothingMode = SmoothingMode.AntiAlias;
                                g.FillPath(brush, gp);
                                g.SmoothingMode = oldMode;
                                DrawImage(image, g, bounds, gp, imageRepeat);
                                PaintBorderImage(g, bounds);
                            }
                            brush.Dispose();
                            return true;
                        }
                    }
                }

                // In pixel units, a two-stop gradient or an opaque solid colour goes through the
                // ControlTools helpers.
                if (g.PageUnit == GraphicsUnit.Pixel && colors != null && colors.Colors.Length == 2)
                    ControlTools.DrawGradient(g, bounds, colors.Colors[0], colors.Colors[1], vertical);
                else
                   if (g.PageUnit == GraphicsUnit.Pixel && colors == null && color.A == 255)
                    ControlTools.FillSolidRect(g, bounds, color);
                else
                    g.FillRectangle(brush, bounds);
                // Reached only with a non-empty colour. The image is drawn unclipped over the
                // fill.
                DrawImage(image, g, bounds, null, imageRepeat);
                PaintBorderImage(g, bounds);
                brush.Dispose();
                return true;
            }

            // The caller's colour is used only when the style gave no colour. Opaque colours go
            // through FillSolidRect, and translucent ones use a GDI+ brush so alpha is honoured.
            if (defaultColor != Color.Empty)
            {
                if (defaultColor.A == 255)
                    ControlTools.FillSolidRect(g, bounds, defaultColor);
                else
                    using (Brush brush = new SolidBrush(defaultColor))
                        g.FillRectangle(brush, bounds);
            }

            DrawImage(image, g, bounds, null, imageRepeat);
            PaintBorderImage(g, bounds);
            return false;
        }

        /// <summary>
        /// Reads the colour as the third space-separated token of "border", as in "1px solid #ccc".
        /// It is Color.Empty when there are fewer tokens or no "border" key.
        /// </summary>
        public Color GetBorderColor()
        {
            string s;
            if (Content.TryGetValue("border", out s))
            {
                string[] values = s.Split(new char[] { ' ' });
                if (values.Length > 2)
                    return ParseColor(values[2]);
            }
            return Color.Empty;
        }
        /// <summary>
        /// Builds a new Font that the caller must dispose. A null font falls back to
        /// ControlTools.MessageFont. "font-weight" is applied first and replaces the whole style,
        /// bold or regular, so italic, underline and strikeout from later keys add on top of it.
        /// The size comes from ToUnit, and this Font constructor measures in points, so "12px"
        /// gives a 12-point font. Only the first family in a comma list is used.
        /// </summary>
        public System.Drawing.Font CreateFont(System.Drawing.Font defaultFont)
        {
            if (defaultFont == null) defaultFont = ControlTools.MessageFont;
            

            FontStyle fs = defaultFont.Style;
            string family =defaultFont.FontFamily.Name;
            float fontSize = defaultFont.Size;

            
            string s;
            if (Content.TryGetValue("font-weight", out s))
            {
                if (s == "bold") fs = FontStyle.Bold;
                else if (s == "normal") fs = FontStyle.Regular;
            }

            if (Content.TryGetValue("font-style", out s))
            {
                if (s == "italic") fs |= FontStyle.Italic;
                else if (s == "normal") fs &= ~FontStyle.Italic;
            }

            if (Content.TryGetValue("font-size", out s))
            {
                int si = ToUnit(s);
                if (si > 0) fontSize = si;
            }

            if (Content.TryGetValue("text-decoration", out s))
            {
                if (s == "underline") fs |= FontStyle.Underline;
                else if (s == "line-through") fs |= FontStyle.Strikeout;
            }

            if (Content.TryGetValue("font-family", out s))
            {
                string[] values = s.Split(new char[] { ',' });
                if (values.Length != 0) family = values[0].Trim();
            }
            return new System.Drawing.Font(family, fontSize, fs);
        }

        /// <summary>
        /// Picks one representative colour from "background". For a plain value it is the first
        /// token, so "#336699 url(a.png)" gives #336699. For a gradient, a direction plus up to two
        /// stops takes the last stop, and longer lists take index (n+1)/2. Five parts, a direction
        /// and four stops, give index 3, the third stop. It returns Color.Empty when the index is
        /// out of range or the key is absent.
        /// </summary>
        public System.Drawing.Color GetBaseColor()
        {
            string s;
            if (Content.TryGetValue("background", out s))
            {
                int baseValueIndex = 0;
                if (s.StartsWith("-moz-linear-gradient("))
                {
                    s = s.Substring("-moz-linear-gradient(".Length);
                    s = s.Substring(0, s.Length - 1);
                    string[] values = SplitStringEx(s, ',');
                    if (values.Length <= 3)
                        baseValueIndex = values.Length - 1;
                    else baseValueIndex = (values.Length + 1) / 2;
                }
                // The string is split again so one indexing path serves both forms. For a plain
                // background this is the whole value, index 0.
                string[] value = SplitStringEx(s,',');
                if (baseValueIndex < value.Length)
                {
                    
                    string[] values = value[baseValueIndex].Split(new char[] { ' ' });
                    if (values.Length != 0)
                        return ParseColor(values[0]);
                }
            }
            return Color.Empty;
        }

        /// <summary>
        /// Builds a Pen from a border key, or returns null when the border should not be drawn. The
        /// caller owns the pen. Accepted forms include "1px solid #ccc" (width 1, colour #ccc) and
        /// "solid 2px red" (width 2). A first token that is neither a px size nor "solid" disables
        /// the border, and so does a second token starting with "0". The -style "none", -width and
        /// -color subkeys are checked afterwards and override the shorthand, while "auto" leaves it
        /// unchanged. A pen is returned only when both a colour and a positive width result.
        /// </summary>
        private Pen ParseBorder(string s)
        {
            if (!Content.ContainsKey(s)) return null;
            string value = Content[s];
            float width = 0;
            string[] values = value.Split(new char[] { ' ' });
            if (values.Length != 0)
            {
                if (values[0].Contains("px"))
                    width = ToUnit(values[0]);
                else if (values[0].ToLower() != "solid") return null;
            }
            if (values.Length > 1)
            {
                if (values[1].ToLower().StartsWith("0")) return null;
                if (values[1].ToLower() != "solid")
                    width = ToUnit(values[1]);
            }
            Color c = Color.Empty;
            if (values.Length > 2)
                c = ParseColor(values[2]);
            if (Content.TryGetValue(s + "-style", out value))
                if (value == "none") return null;

            if (Content.ContainsKey(s + "-width") && Content[s+"-width"] != "auto")
                width = ToUnit(Content[s + "-width"]);
            if (Content.ContainsKey(s + "-color") && Content[s + "-color"] != "auto")
                c = ParseColor(Content[s + "-color"]);
            int opacity = 255;
            if ((c != Color.Empty) && (Content.TryGetValue("opacity", out value)))
            {
                opacity = (int)(ToFloat(value) * 255);
                c = Color.FromArgb(opacity, c);
            }
            if (c != Color.Empty && width > 0)
                return new Pen(c, width);
            return null;
        }

        /// <summary>
        /// In pixel units each side is a 1-pixel FillSolidRect in the pen's colour, whatever the
        /// pen's width. Otherwise the pens draw lines. Bottom and right sit on r.Bottom and
        /// r.Right, which is why callers shrink width and height by one first. A null pen skips
        /// that side.
        /// </summary>
        private void DrawBorder(Graphics g, Rectangle r, Pen left, Pen top, Pen right, Pen bottom)
        {
            if (g.PageUnit == GraphicsUnit.Pixel)
            {
                if (top != null) ControlTools.FillSolidRect(g, new Rectangle(r.Left, r.Top, r.Width, 1), top.Color);
                if (left != null) ControlTools.FillSolidRect(g, new Rectangle(r.Left, r.Top, 1, r.Height), left.Color);
                if (bottom != null) ControlTools.FillSolidRect(g, new Rectangle(r.Left, r.Bottom, r.Width, 1), bottom.Color);
                if (right != null) ControlTools.FillSolidRect(g, new Rectangle(r.Right, r.Top, 1, r.Height), right.Color);
            }
            else
            {
                if (top != null) g.DrawLine(top, r.Left, r.Top, r.Right, r.Top);
                if (left != null) g.DrawLine(left, r.Left, r.Top, r.Left, r.Bottom);
                if (bottom != null) g.DrawLine(bottom, r.Left, r.Bottom, r.Right, r.Bottom);
                if (right != null) g.DrawLine(right, r.Right, r.Top, r.Right, r.Bottom);
            }
        }

        public void PaintBorder(Graphics g, Rectangle bounds)
        {
            PaintBorder(g, bounds, true, true);
        }
        /// <summary>
        /// Any key beginning with "border-inner" enables an inner border drawn 1 pixel inside the
        /// outer one. It is painted before the main "border" set, so the outer one is drawn last.
        /// drawLeft and drawRight let callers leave out side edges.
        /// </summary>
        public void PaintBorder(Graphics g, Rectangle bounds, bool drawLeft, bool drawRight)
        {

            bool inner = false;
            foreach (string key in Content.Keys)
                if (key.StartsWith("border-inner"))
                {
                    inner = true;
                    break;
                }
            if (inner)
            {
                Rectangle innerBounds = bounds;
                innerBounds.Inflate(-1, -1);
                PaintBorder("border-inner", g, innerBounds, drawLeft, drawRight);
            }
            PaintBorder("border", g, bounds, drawLeft, drawRight);
        }

        /// <summary>
        /// Reads "box-shadow" as offset X, offset Y, spread, colour, a different order from
        /// text-shadow. A shadow is drawn only when the spread is positive. Corners follow the
        /// first "border-radius" value, and the bounds lose one pixel of width and height before
        /// drawing.
        /// </summary>
        public void PaintShadow(Graphics g, Rectangle bounds)
        {
            string s;
            if (Content.TryGetValue("box-shadow", out s))
            {
                if (s != "none" && s != "0")
                {
                    string[] values = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Length >= 4)
                    {
                        int arc = 0;
                        Color shadowColor = ParseColor(values[3]);
                        int offsetX = ToUnit(values[0]);
                        int offsetY = ToUnit(values[1]);
                        int spread = ToUnit(values[2]);                        
                        if (spread > 0)
                        {
                            if (Content.TryGetValue("border-radius", out s))
                            {
                                string[] values_arc = s.Split(new char[] { ' ' });
                                if (values_arc.Length != 0)
                                {
                                    arc = ToUnit(values_arc[0]);
                                }
                            }
                            bounds.Width--;
                            bounds.Height--;
                            ControlTools.DrawShadow(g, bounds, spread, shadowColor, offsetX, offsetY, arc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first "border-radius" token in whole units, or 0 when it is absent or
        /// unparseable.
        /// </summary>
        public int GetBorderRadius()
        {
            string s;
            if (Content.TryGetValue("border-radius", out s))
            {
                string[] values = s.Split(new char[] { ' ' });
                if (values.Length != 0)
                {
                    return ToUnit(values[0]);
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads "border-image" as "url(file) top bottom right arc". Only the file, top and arc
        /// values are passed on to DrawSkin. Returns true only when the image loaded and was drawn,
        /// using the style's opacity.
        /// </summary>
        private bool PaintBorderImage(Graphics g, Rectangle bounds)
        {
            string s;
            if (Content.TryGetValue("border-image", out s))
            {
                Image image = null;
                int arc = 0;
                int top = 0;
                int bottom = 0;
                int right = 0;

                string[] values = s.Split(new char[] { ' ' });
                if (values.Length > 1)
                {
                    if (values[0].StartsWith("url("))
                    {
                        string filename = values[0].Substring(4).Trim();
                        filename = filename.Substring(0, filename.Length - 1);
                        image = GetImage(filename);
                        if (values.Length >= 5)
                        {
                            arc = ToUnit(values[4]);
                            top = ToUnit(values[1]);
                            bottom = ToUnit(values[2]);
                            right = ToUnit(values[3]);
                        }
                    }
                }

                if (image != null)
                {
                    int opacity = 255;
                    if (Content.TryGetValue("opacity", out s))
                        opacity = (int)(ToFloat(s) * 255);

                    ControlTools.DrawSkin(g, bounds, image, 0, 0, arc, top, false, Color.Transparent, opacity);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Margins are applied first. A "border-image" style skips line borders entirely, since
        /// PaintBackground draws the image instead. Side keys are parsed as well as the all-sides
        /// key. If none produces a pen, nothing is drawn.
        /// </summary>
        private void PaintBorder(string varName, Graphics g, Rectangle bounds, bool drawLeft, bool drawRight)
        {
            bounds = AdjustRectangle(this.GetMargin(), bounds);
            string s;
            if (Content.TryGetValue("border-image", out s)) return;
            Pen left = ParseBorder(varName + "-left");
            Pen top = ParseBorder(varName + "-top");
            Pen right = ParseBorder(varName + "-right");
            Pen bottom = ParseBorder(varName + "-bottom");
            Pen all = ParseBorder(varName);
            


            if (all == null && left == null && top == null && right == null && bottom == null) return;

            // Width and height are shrunk by one so right and bottom strokes land inside the
            // original rectangle.
            bounds.Width--;
            bounds.Height--;
            // A rounded border is drawn only when both side edges are wanted, an all-sides pen
            // exists, and the first radius is positive. Missing corner radii copy the first one,
            // so "4px" rounds all four corners by 4.
            if (drawLeft & drawRight)
                if (all != null && Content.TryGetValue("border-radius", out s))
                {
                    string[] values = s.Split(new char[] { ' ' });
                    if (values.Length != 0)
                    {
                        int topleft = ToUnit(values[0]);
                        int topright = values.Length > 1 ? ToUnit(values[1]) : topleft;
                        int bottomright = values.Length > 2 ? ToUnit(values[2]) : topleft;
                        int bottomleft = values.Length > 3 ? ToUnit(values[3]) : topleft;
                        if (topleft > 0)
                        {
                            var oldMode = g.SmoothingMode;
                            g.SmoothingMode = SmoothingMode.AntiAlias;
                            using (GraphicsPath gp = ControlTools.CreateRoundRectangle(bounds, topleft, topright, bottomright, bottomleft))
                            {
                                // With side-specific pens, a path-gradient pen is built on a path
                                // one pixel larger so each side can have its own colour. The
                                // border outline is then drawn with that pen.
                                if (left != null || top != null || right != null || bottom != null)
                                {
                                    bounds.Width++;
                                    bounds.Height++;
                                    using (GraphicsPath gpo = ControlTools.CreateRoundRectangle(bounds, topleft, topright, bottomright, bottomleft))
                                    {
                                        using (PathGradientBrush path = new PathGradientBrush(gpo))
                                        {
                                            path.CenterPoint = new PointF(2, 2);
                                            path.CenterColor = all != null ? all.Color : Color.Transparent;
                                            int pointCount = gp.PointCount;
                                           
                                            List<Color> surrounds = new List<Color>();
                                            for (int i = 0; i < pointCount; i++)
                                            {
                                                // The path's points are split into quarters that map
                                                // to left, top, right and bottom. With 16 points, i
                                                // 0-1 go to left, 2-5 to top, 6-9 to right, 10-13 to
                                                // bottom and 14-15 to left again. A side without its
                                                // own pen uses the all-sides colour.
                                                switch ((i + 2) / (pointCount / 4))
                                                {
                                                    case 0:
                                                    case 4:
                                                        surrounds.Add(left != null ? left.Color : all != null ? all.Color : Color.Transparent);
                                                        
                                                        break;
                                                    case 1:
                                                        surrounds.Add(top != null ? top.Color : all != null ? all.Color : Color.Transparent);
                                                        break;
                                                    case 2:
                                                        surrounds.Add(right != null ? right.Color : all != null ? all.Color : Color.Transparent);
                                                        break;
                                                    case 3:
                                                        surrounds.Add(bottom != null ? bottom.Color : all != null ? all.Color : Color.Transparent);
                                                        break;
                                                 }
                                            }

                                            path.SurroundColors = surrounds.ToArray();
                                            using (Pen pen = new Pen(path))
                                                g.DrawPath(pen, gp);
                                        }
                                    }
                                    
                                    bounds.Width--;
                                    bounds.Height--;
                                }
                                else
                                    g.DrawPath(all, gp);
                            }
                            g.SmoothingMode = oldMode;
                            all.Dispose();
                            return;
                        }
                    }
                }
            // Square borders draw each side with its own pen or the all-sides pen. A left or right
            // edge is dropped when drawLeft or drawRight is false. The pens from ParseBorder are
            // disposed after drawing.
            DrawBorder(g, bounds, drawLeft? left == null ? all : left : null, top == null ? all : top, drawRight? right == null ? all : right : null, bottom == null ? all : bottom);
            if (all != null) all.Dispose();
            if (left != null) left.Dispose();
            if (top != null) top.Dispose();
            if (right != null) right.Dispose();
            if (bottom != null) bottom.Dispose();
        }

        /// <summary>
        /// Shows the class name, for example in lists or while debugging.
        /// </summary>
        public override string ToString()
        {
            return this.Class;
        }
    }
}
