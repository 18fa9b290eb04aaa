/*
 * Renders a vertical navigation bar with a list of selectable tabs and a second list of command
 * entries, and turns mouse input into selection changes and command events. The Items and Commands
 * lists are BindingLists, so any change to them triggers a repaint. OnPaint lays out every visible
 * entry and stores its hit rectangle in NavItem.Rect, and the mouse handlers test the cursor
 * against those stored rectangles. The mouse handlers therefore depend on a paint having happened
 * since the lists last changed. When the selection changes, FadeOut and a 25 ms timer fade the
 * previously selected tab's highlight away across a few ticks. Skin settings from UIOptions.Skin
 * decide colours, fonts, icons, title, texture and shadow at each paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using ZalsaRen.Common.Controls;
using ZalsaRen.Common.Controls.Win32api;
using Ralbenex.WinNotaires.ExtendedControls.Properties;
using System.Drawing.Drawing2D;

namespace Ralbenex.WinNotaires.ExtendedControls
{
    /// <summary>
    /// Owner-drawn control: everything is painted in OnPaint. Selection, hover and fade state are
    /// kept as indexes into the items and commands lists.
    /// </summary>
    public class NavBar : Control
    {
        #region Constructor
        /// <summary>
        /// Tabs and commands are BindingLists, so adding, removing or replacing entries raises
        /// ListChanged, and the constructor wires that to a repaint.
        /// </summary>
        private BindingList<NavItem> items = new BindingList<NavItem>();
        private BindingList<NavItem> commands = new BindingList<NavItem>();

        /// <summary>
        /// Signature of CommandClicked; the tag argument carries the Tag of the command that was
        /// clicked.
        /// </summary>
        public delegate void TaggedEventHandler(object sender, object tag);       

        public NavBar()
        {
            // Runs first so that _timer and the components container exist before any other setup.
            InitializeComponent();

            // Painting only in WM_PAINT, repainting on resize and double buffering together keep
            // the full repaint done by OnPaint from flickering, including on each fade tick.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Repaints after list changes so the stored hit rectangles of the entries are
            // recomputed.
            items.ListChanged += new ListChangedEventHandler(OnTabListChanged);
            commands.ListChanged += new ListChangedEventHandler(OnCommandListChanged);
        }

        private void OnTabListChanged(object sender, ListChangedEventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// The attribute value matches the field's initial value, so the designer does not
        /// serialize the default.
        /// </summary>
        [DefaultValue("Navigation")]
        public string NavigationHeaderText
        {
            get { return _navigationHeaderText; }
            set
            {
                // An empty or null value hides the tab title and also removes the 32-pixel
                // downward shift of the tab rows in OnPaint.
                _navigationHeaderText = value;
                Invalidate();
            }
        }

        private void OnCommandListChanged(object sender, ListChangedEventArgs e)
        {
            Invalidate();
        }

        #endregion Constructor
        #region Tab item drawing functions
        /// <summary>
        /// Default header text; it is also used as the command-section title when there are no
        /// tabs.
        /// </summary>
        string _navigationHeaderText = "Navigation";

        /// <summary>
        /// Paints the highlight for a selected tab, or for a fading tab when opacity is below 255.
        /// The steps are a vertical gradient, an optional glow, a border, and an optional notch
        /// arrow on the right edge. The opacity is applied to the gradient and border colours only.
        /// </summary>
        private void PaintTabItemBackground(System.Drawing.Graphics g, System.Drawing.Rectangle rect, int opacity)
        {
            System.Drawing.Rectangle r2 = rect;
            MyColorTable ct = new MyColorTable();

            {
                ControlTools.DrawGradient(g, r2,
                                                System.Drawing.Color.FromArgb(opacity, UIOptions.Skin.NavigationBarSelectedTopColor),
                                                System.Drawing.Color.FromArgb(opacity, UIOptions.Skin.NavigationBarSelectedBottomColor), true);
            }

            // The glow is an ellipse one third taller than the row, so its lower part is clipped
            // away. Its white centre at alpha 64 sits one third from the left on the bottom edge
            // and fades to transparent, which lights the lower part of the row.
            if (UIOptions.Skin.NavigationBarSelectionGlow)
            {
                using (GraphicsPath gp = new GraphicsPath())
                {
                    System.Drawing.Rectangle rect2 = r2;
                    rect2.Height += rect2.Height / 3;
                    gp.AddEllipse(rect2);
                    using (PathGradientBrush brush = new PathGradientBrush(gp))
                    {
                        brush.CenterPoint = new PointF(r2.Left + r2.Width / 3, r2.Bottom - 1);
                        brush.CenterColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
                        brush.SurroundColors = new Color[] { System.Drawing.Color.Transparent };
                        // Clipping to the row keeps the enlarged ellipse from painting over the
                        // neighbouring rows. ResetClip afterwards restores unclipped drawing for
                        // the rest of the paint.
                        g.SetClip(r2);
                        g.FillPath(brush, gp);
                        g.ResetClip();
                    }
                }
            }

            System.Drawing.Color c = System.Drawing.Color.FromArgb(opacity, UIOptions.Skin.NavigationBarSelectedBorderColor);
            // The width is narrowed by one pixel only for the border call and then restored, so
            // the arrow below is placed against the full-width right edge.
            r2.Width--;
            ControlTools.Draw3dRect(g, r2, c, c);
            r2.Width++;

            // The arrow is a triangle 9 pixels wide at the right edge of the row, vertically
            // centred, with its point at left+1. It is filled with the window background colour,
            // so the highlight looks notched where it meets the adjacent content.
            if (UIOptions.Skin.NavigationBarSelectionArrow)
            {
                using (GraphicsPath gp = new GraphicsPath())
                {
                    var rect2 = ((ZalsaRen.Common.Controls.CRect)r2);
                    rect2.left = rect2.right - 9;
                    rect2.top = rect2.top + rect2.Height() / 2 - 9;
                    rect2.bottom = rect2.top + 16;

                    int cY = rect2.top + rect2.Height() / 2;
                    gp.AddLine(rect2.right, rect2.top, rect2.left + 1, cY);
                    gp.AddLine(rect2.left + 1, cY, rect2.right, rect2.bottom);
                    gp.CloseAllFigures();
                    using (SolidBrush brush2 = new SolidBrush(UIOptions.Skin.WindowBackground))
                        g.FillPath(brush2, gp);
                }
            }
        }

        /// <summary>
        /// Marks that texture creation has already been attempted. Once it is set and _texture is
        /// still null, later calls return without retrying or drawing.
        /// </summary>
        static bool _fnd = false;
        /// <summary>
        /// Fills rect with a black, alpha-only tiling built once from the texture resource. The
        /// processed bitmap is cached in the static _texture and shared by every NavBar and every
        /// caller of this static method.
        /// </summary>
        public static void ApplyTexturePattern(System.Drawing.Graphics g, System.Drawing.Rectangle rect)
        {
            if (_texture == null)
            {
                if (_fnd) return;

                // The resource image is copied into a new Bitmap and then disposed. Only the copy
                // is edited pixel by pixel and kept.
                using (Image image = Resources.texture)
                {
                    _texture = new Bitmap(image);
                    for (int x = 0; x < _texture.Width; x++)
                    {
                        for (int y = 0; y < _texture.Height; y++)
                        {
                            System.Drawing.Color pixelColor = _texture.GetPixel(x, y);
                            int pixelColorToGray = (int)((float)pixelColor.R * 0.3 + pixelColor.G * 0.59 + (float)pixelColor.B * 0.11);
                            int pixelAlpha = 255 - pixelColorToGray;
                            // The alpha of each pixel comes from the source alpha scaled by
                            // 180/100 and clamped to 0..255. For example, a source alpha of 100
                            // gives 180, and 200 gives 360, which is clamped to 255.
                            pixelAlpha = pixelColor.A * 180 / 100;
                            pixelAlpha = Math.Min(255, pixelAlpha);
                            pixelAlpha = Math.Max(0, pixelAlpha);
                            // Every pixel becomes pure black with the computed alpha, so the
                            // texture only darkens the gradient under it.
                            Color alphaBlackValue = Color.FromArgb(pixelAlpha, Color.Black);

                            _texture.SetPixel(x, y, alphaBlackValue);
                        }
                    }
                }
            }
            _fnd = true;
            if (_texture != null)
            {
                // A TextureBrush tiles the bitmap across rect.
                using (TextureBrush brush2 = new TextureBrush(_texture))
                    g.FillRectangle(brush2, rect);
            }
        }


        private static Bitmap _texture;

        /// <summary>
        /// Paints the bar background in layers: a top-to-bottom gradient, then the optional
        /// texture, then an optional inner shadow, then a one-pixel border line on the right edge.
        /// It is static so other code can paint the same background.
        /// </summary>
        public static void DrawBackground(System.Drawing.Graphics g, System.Drawing.Rectangle rect)
        {
            ControlTools.DrawGradientEx(g, rect,
                                  UIOptions.Skin.NavigationBarTopColor,
                                  UIOptions.Skin.NavigationBarBottomColor);

            if (UIOptions.Skin.NavigationBarHasTexture)
                ApplyTexturePattern(g, rect);

            if (UIOptions.Skin.NavigationBarInnerShadow)
            {
                // With shadow = 4, the margin ratio is 16 divided by the size. For a
                // 200-pixel-wide rect, marginxpc is 0.08 and the horizontal focus scale is 0.92.
                // The transparent centre therefore covers all but the outer band, and the band
                // darkens toward alpha 40 black at the edges.
                int shadow = 4;
                using (System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    gp.AddRectangle(rect);
                    gp.CloseFigure();
                    float marginxpc = (float)(2 * shadow * 2) / (float)rect.Width;
                    float marginypc = (float)(2 * shadow * 2) / (float)rect.Height;
                    float centerx1 = 1f - marginxpc;
                    float centery1 = 1f - marginypc;
                    using (PathGradientBrush brush = new PathGradientBrush(gp))
                    {
                        brush.CenterColor = System.Drawing.Color.Transparent;
                        brush.CenterPoint = new System.Drawing.Point(rect.Width / 5, rect.Height / 3);
                        brush.FocusScales = new PointF(centerx1, centery1);
                        brush.SurroundColors = new Color[] { System.Drawing.Color.FromArgb(40, System.Drawing.Color.Black) };
                        // Antialiasing is switched on only for this fill, and the caller's
                        // smoothing mode is put back afterwards.
                        SmoothingMode smooth = g.SmoothingMode;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.FillPath(brush, gp);
                        g.SmoothingMode = smooth;
                    }
                }
            }

            {
                // The border is a vertical line in the last pixel column of rect, drawn with the
                // skin's border colour.
                Rectangle r2 = rect;
                // right
                r2.X = r2.Right - 1;
                r2.Width = 1;
                using (System.Drawing.Pen pen = new System.Drawing.Pen(UIOptions.Skin.NavigationBarBorderColor))
                    g.DrawLine(pen, r2.X, r2.Top, r2.X, r2.Bottom);
            }
        }

        #endregion Tab item drawing functions
        #region Drawing
        /// <summary>
        /// Lays out and draws everything in one pass. The title and tab rows go from the top, and
        /// the commands block is anchored to the bottom, or to the top when there are no tabs. Each
        /// visible entry's Rect is assigned here, and the mouse handlers use those rectangles for
        /// hit testing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            System.Drawing.Graphics g = pe.Graphics;
            DrawBackground(g, ClientRectangle);

            Rectangle r = ClientRectangle;
            // Content area: the client rectangle inset by 8 DPI-adjusted pixels on every side.
            r.Inflate(-ControlTools.DpiAdjustSize(8), -ControlTools.DpiAdjustSize(8));
            // The tab title is drawn only when the skin enables it, the header text is non-empty,
            // and at least one tab exists.
            if (UIOptions.Skin.NavigationBarShowNavigationTitle && !string.IsNullOrEmpty(_navigationHeaderText))
            {
                if (items.Count > 0)
                {
                    using (System.Drawing.Font fontTitle = new System.Drawing.Font(this.Font.FontFamily, UIOptions.Skin.NavigationBarTitleFontSize, UIOptions.Skin.NavigationBarTitleFontStyle))
                    {
                        string s = _navigationHeaderText;
                        if (UIOptions.Skin.NavigationBarTitleUpperCase) s = s.ToUpper();
                        var rForTitle = r;
                        // The title band is 23 DPI-adjusted pixels tall and raised by 2 pixels,
                        // with the text centred vertically inside it.
                        rForTitle.Offset(0, -2);
                        rForTitle.Height = ControlTools.DpiAdjustSize(23);
                        System.Windows.Forms.TextRenderer.DrawText(g, s, fontTitle, rForTitle, UIOptions.Skin.NavigationBarTitleTextColor, System.Drawing.Color.Transparent, System.Windows.Forms.TextFormatFlags.SingleLine | System.Windows.Forms.TextFormatFlags.VerticalCenter);

                        // The optional separator is a one-pixel line just under the 23-pixel title
                        // band, drawn in the title colour at alpha 120.
                        if (UIOptions.Skin.NavigationBarTitleSeparators)
                        {
                            Rectangle rect2 = r;
                            rect2.Y = rect2.Top + ControlTools.DpiAdjustSize(23);
                            rect2.Height = 1;
                            using (Pen pen = new Pen(System.Drawing.Color.FromArgb(120, UIOptions.Skin.NavigationBarTitleTextColor)))
                                g.DrawLine(pen, rect2.Left, rect2.Bottom, rect2.Right, rect2.Bottom);
                        }
                    }
                }
            }

            // The first tab row starts 6 pixels right and 2 pixels down from the content area, 28
            // pixels tall. At 96 DPI with a title, the rows begin at y = 8 + 2 + 32 = 42, and each
            // row advances 32 pixels (28 + 4).
            Rectangle r0 = r;
            r0.Offset(ControlTools.DpiAdjustSize(6), ControlTools.DpiAdjustSize(2));
            r0.Height = ControlTools.DpiAdjustSize(28);
            // This check does not look at items.Count, so the 32-pixel title gap is reserved
            // whenever the title is enabled and the text is non-empty.
            if (UIOptions.Skin.NavigationBarShowNavigationTitle && !string.IsNullOrEmpty(_navigationHeaderText))
                r0.Offset(0, ControlTools.DpiAdjustSize(32));

            // nNb counts every tab, hidden or not, so _selectedIndex, _trackedIndex and
            // _fadeOutSelectedIndex are indexes into the full Items list and not into the visible
            // rows.
            int nNb = 0;
            using (System.Drawing.Font fontText = new System.Drawing.Font(this.Font.FontFamily, UIOptions.Skin.NavigationBarTabsFontSize, System.Drawing.FontStyle.Regular))
            {
                foreach (NavItem item in items)
                {
                    if (!item.Visible)
                    {
                        // A hidden tab takes no vertical space. Its rectangle is set to -1 on all
                        // sides, which has negative size, so Contains never matches it in the
                        // mouse handlers.
                        item.Rect = new System.Drawing.Rectangle(-1, -1, -1, -1);
                        nNb++;
                        continue;
                    }
                    System.Drawing.Image image = item.GetImage();
                    // The stored hit rectangle is 4 pixels taller than the drawn row, so the gap
                    // below each row still counts as part of that tab.
                    r0.Height += 4;
                    item.Rect = r0;
                    r0.Height -= 4;
                    if (nNb == _selectedIndex)
                    {
                        // The highlight band spans the full client width plus one pixel. It starts
                        // 3 pixels above the row and is row height + 5 pixels tall, 33 pixels for
                        // a 28-pixel row.
                        Rectangle r1 = ClientRectangle;
                        r1.Width++;
                        r1.Y = r0.Y - 3;
                        r1.Height = r0.Height + 5;
                        PaintTabItemBackground(g, r1, 255);
                        // Icons sit 4 pixels left of the row's text origin and are vertically
                        // centred on the row.
                        if (UIOptions.Skin.NavigationBarTabsShowIcons && image != null)
                        {
                            if (UIOptions.Skin.NavigationBarColorFullIcons)
                            {
                                // A disabled tab gets a generated disabled copy of its image,
                                // which is disposed right after drawing.
                                if (!item.Enabled)
                                {
                                    using (System.Drawing.Image disabledImage = ApplicationToolStripRenderer.CreateDisabledImage(image))
                                    {
                                        g.DrawImage(disabledImage, new Rectangle(r0.X - ControlTools.DpiAdjustSize(4), r0.Top + r0.Height / 2 - image.Height / 2, image.Width, image.Height));
                                    }
                                }
                                else
                                {
                                    // For an enabled tab in full-colour mode, an image-list index
                                    // of 0 or more is drawn from SharedImageList. Otherwise the
                                    // Image object returned by GetImage is drawn.
                                    if (item.ImageIndex >= 0 && UIOptions.Skin.NavigationBarColorFullIcons) SharedImageList.Draw(g, r0.X - ControlTools.DpiAdjustSize(4), r0.Top + r0.Height / 2 - image.Height / 2, item.ImageIndex);
                                    else
                                        g.DrawImage(image, new Rectangle(r0.X - ControlTools.DpiAdjustSize(4), r0.Top + r0.Height / 2 - image.Height / 2, image.Width, image.Height));
                                }
                            }
                            else
                                ApplicationToolStripRenderer.DrawSmoothImage(g, image, new System.Drawing.Rectangle(r0.X - ControlTools.DpiAdjustSize(4), r0.Top + r0.Height / 2 - image.Height / 2, image.Width, image.Height), UIOptions.Skin.NavigationBarSelectedTextColor);
                        }
                        // With icons on, the text is shifted 22 pixels right for this row and
                        // shifted back afterwards, so the next row starts at the same X.
                        if (UIOptions.Skin.NavigationBarTabsShowIcons)
                            r0.X += ControlTools.DpiAdjustSize(22);
                        // The selected tab's label uses a bold variant of the regular tab font, in
                        // the selected-text colour.
                        using (System.Drawing.Font fontText2 = new System.Drawing.Font(fontText, System.Drawing.FontStyle.Bold))
                        {
                            TextRenderer.DrawText(g, item.Text, fontText2, r0, UIOptions.Skin.NavigationBarSelectedTextColor, Color.Transparent, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
                        }
                        if (UIOptions.Skin.NavigationBarTabsShowIcons)
                            r0.X -= ControlTools.DpiAdjustSize(22);
                    }
                    else
                    {
                        // An unselected tab under the mouse gets a flat tint: the selected bottom
                        // colour at alpha 48 over the same band used for the selection.
                        if (_trackedIndex == nNb)
                        {
                            Rectangle r1 = ClientRectangle;
                            r1.Width++;
                            r1.Y = r0.Y - 3;
                            r1.Height = r0.Height + 5;
                            using (Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(48, UIOptions.Skin.NavigationBarSelectedBottomColor)))
                                g.FillRectangle(brush, r1);
                        }
                        else if (_fadeOutSelectedIndex == nNb)
                        {
                            // The fading tab is repainted with the full selection look at the
                            // current timer opacity. Once OnTimer resets _opacity to -1, nothing
                            // is drawn for it.
                            if (_opacity > 0)
                            {
                                Rectangle r1 = ClientRectangle;
                                r1.Width++;
                                r1.Y = r0.Y - 3;
                                r1.Height = r0.Height + 5;

                                int alpha = _opacity;

                                PaintTabItemBackground(g, r1, alpha);
                            }
                        }

                        Color c = UIOptions.Skin.NavigationBarTextColor;
                        // Disabled tabs have their text colour shaded 50 toward the bar's bottom
                        // colour, so they blend into the background.
                        if (!item.Enabled) c = ControlTools.ShadePixels(c, UIOptions.Skin.NavigationBarBottomColor, 50);

                        if (UIOptions.Skin.NavigationBarTabsShowIcons && image != null)
                        {
                            if (UIOptions.Skin.NavigationBarColorFullIcons)
                            {
                                if (!item.Enabled)
                                {
                                    using (System.Drawing.Image disabledImage = ApplicationToolStripRenderer.CreateDisabledImage(image))
                                    {
                                        g.DrawImage(disabledImage, new Rectangle(r0.X - ControlTools.DpiAdjustSize(4), r0.Top + r0.Height / 2 - disabledImage.Height / 2, disabledImage.Width, disabledImage.Height));
                                    }
                                }
                                else
                                {
                                    if (item.ImageIndex >= 0 && UIOptions.Skin.NavigationBarColorFullIcons) SharedImageList.Draw(g, r0.X - ControlTools.DpiAdjustSize(4), r0.Top + r0.Height / 2 - image.Height / 2, item.ImageIndex);
                                    else
                                        g.DrawImage(image, new Rectangle(r0.X - ControlTools.DpiAdjustSize(4), r0.Top + r0.Height / 2 - image.Height / 2, image.Width, image.Height));
                                }
                            }
                            else
                            {
                                ApplicationToolStripRenderer.SmoothImageMode mode = ApplicationToolStripRenderer.SmoothImageMode.FullColorAlpha;
                                // For images that pass the monochrome check, a replacement image
                                // is taken from ImageProvider and drawn in GrayAsAlpha mode,
                                // tinted with the bar's text colour. All other images are drawn in
                                // FullColorAlpha mode.
                                if (ImageProvider.IsMonochromeCompatible(item.ImageIndex))
                                {
                                    mode = ApplicationToolStripRenderer.SmoothImageMode.GrayAsAlpha;
                                    image = ImageProvider.GetImage(item.ImageIndex, false);
                                }
                                System.Drawing.Color cl = UIOptions.Skin.NavigationBarTextColor;
                                ApplicationToolStripRenderer.DrawSmoothImage(g, image, new Rectangle(r0.X - ControlTools.DpiAdjustSize(4), r0.Top + r0.Height / 2 - image.Height / 2, image.Width, image.Height), cl, mode);
                            }
                        }
                        if (UIOptions.Skin.NavigationBarTabsShowIcons)
                            r0.X += ControlTools.DpiAdjustSize(22);
                        TextRenderer.DrawText(g, item.Text, fontText, r0, c, Color.Transparent, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
                        if (UIOptions.Skin.NavigationBarTabsShowIcons)
                            r0.X -= ControlTools.DpiAdjustSize(22);

                    }
                    // ItemCount selects the badge. A positive value draws a counter with that
                    // number, and a negative value draws the shared image at index |ItemCount|, 28
                    // pixels from the right edge. Zero draws nothing.
                    if (item.ItemCount != 0)
                    {
                        if (item.ItemCount > 0)
                            SkinManager.Renderer.DrawCounter(g, r0, item.ItemCount);
                        else
                        {
                            System.Drawing.Point pt = new System.Drawing.Point(r0.Right - ControlTools.DpiAdjustSize(28), r0.Top + r0.Height / 2 - 8);
                            SharedImageList.Draw(g, pt, Math.Abs(item.ItemCount));
                        }

                    }
                    // The next row begins 4 pixels below the end of this one.
                    r0.Offset(0, r0.Height + 4);
                    nNb++;
                }
            }
            r.Y = r0.Y + 4;
            if (commands.Count > 0)
            {
                int nOldY = r.Y;
                // The commands block is anchored to the bottom. For example, a 600-pixel-tall
                // client with 3 commands of 28-pixel rows at 96 DPI gives 600 - 42 - 4 - 84 = 470.
                // Hidden commands are still counted here.
                r.Y = ClientRectangle.Bottom - ControlTools.DpiAdjustSize(42) - 4 - r0.Height * commands.Count;
                r0.Y = r.Y;
                // With no tabs, the commands block moves to the top inset of 8 pixels, and its
                // title shows in place of the tab title.
                if (items.Count == 0)
                {
                    int iDtY;
                    r0.Y = iDtY = ControlTools.DpiAdjustSize(8);
                    r.Y = iDtY;
                }
                using (System.Drawing.Font fontCommandTitle = new System.Drawing.Font(this.Font.FontFamily, UIOptions.Skin.NavigationBarTitleFontSize, UIOptions.Skin.NavigationBarTitleFontStyle))
                {
                    // The block title is a fixed string, except that the header text replaces it
                    // when there are no tabs and the header is non-empty.
                    string s = "Outils";
                    if (!string.IsNullOrEmpty(_navigationHeaderText) && items.Count == 0) s = _navigationHeaderText;
                    if (UIOptions.Skin.NavigationBarTitleUpperCase) s = s.ToUpper();
                    TextRenderer.DrawText(g, s, fontCommandTitle, r, UIOptions.Skin.NavigationBarTitleTextColor, Color.Transparent, TextFormatFlags.SingleLine);

                    // Titres séparé par un trait
                    if (UIOptions.Skin.NavigationBarTitleSeparators)
                    {
                        System.Drawing.Rectangle rect = r;
                        // The separator line is placed at the measured height of the title text
                        // instead of a fixed band, and spans the content width.
                        rect.Y = rect.Top + TextRenderer.MeasureText(g, s, fontCommandTitle).Height;
                        rect.Height = 1;
                        using (Pen pen = new Pen(System.Drawing.Color.FromArgb(120, UIOptions.Skin.NavigationBarTitleTextColor)))
                            g.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
                    }
                }


                // The first command row starts below the title, at twice the title font size plus
                // 8 pixels. With icons on, it is also indented 24 pixels, which leaves room for
                // the icon drawn at X - 24.
                r0.Offset(0, UIOptions.Skin.NavigationBarTitleFontSize * 2 + ControlTools.DpiAdjustSize(8));
                if (UIOptions.Skin.NavigationBarCommandsShowIcons)
                    r0.Offset(ControlTools.DpiAdjustSize(24), 0);
                using (System.Drawing.Font fontCommand = new System.Drawing.Font(this.Font.FontFamily, UIOptions.Skin.NavigationBarCommandsFontSize, System.Drawing.FontStyle.Regular))
                {
                    for (int n = 0; n < commands.Count; n++)
                    {
                        var item = commands[n];
                        if (!item.Visible)
                        {
                            // Hidden commands get an empty hit rectangle and take no row space.
                            item.Rect = new System.Drawing.Rectangle(-1, -1, -1, -1);
                            continue;
                        }
                        // An entry whose Tag equals the string SEPARATOR is drawn as a group
                        // heading, styled like the block title. It is placed 8 pixels below the
                        // current row position.
                        if ("SEPARATOR".Equals(item.Tag))
                        {
                            Rectangle rect = r;
                            rect.Y = r0.Y + 8;
                            using (Font fontCommandTitle = new System.Drawing.Font(this.Font.FontFamily, UIOptions.Skin.NavigationBarTitleFontSize, UIOptions.Skin.NavigationBarTitleFontStyle))
                            {
                                string s = item.Text;
                                if (UIOptions.Skin.NavigationBarTitleUpperCase) s = s.ToUpper();
                                TextRenderer.DrawText(g, s, fontCommandTitle, rect, UIOptions.Skin.NavigationBarTitleTextColor, Color.Transparent, TextFormatFlags.SingleLine);

                                if (UIOptions.Skin.NavigationBarTitleSeparators)
                                {
                                    Rectangle rectLine = rect;
                                    rectLine.Y = rectLine.Top + TextRenderer.MeasureText(g, s, fontCommandTitle).Height;
                                    rectLine.Height = 1;
                                    using (Pen pen = new Pen(System.Drawing.Color.FromArgb(120, UIOptions.Skin.NavigationBarTitleTextColor)))
                                        g.DrawLine(pen, rectLine.Left, rectLine.Bottom, rectLine.Right, rectLine.Bottom);
                                }
                            }
                            // A heading advances the layout by twice the title font size plus 16
                            // pixels, not by a row height. Its stored rectangle is the advanced
                            // position, and OnMouseDown ignores such entries by their tag.
                            r0.Offset(0, UIOptions.Skin.NavigationBarTitleFontSize * 2 + ControlTools.DpiAdjustSize(16));
                            item.Rect = r0;

                            continue;
                        }

                        Image image = item.GetImage();

                        // The hit rectangle of a command equals the drawn row, without the 4 extra
                        // pixels that tab rows get.
                        item.Rect = r0;
                        // The command under the mouse gets the same alpha-48 tint band as hovered
                        // tabs.
                        if (_trackedCommand == n)
                        {
                            Rectangle r1 = ClientRectangle;
                            r1.Width++;
                            r1.Y = r0.Y - 3;
                            r1.Height = r0.Height + 5;
                            using (Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(48, UIOptions.Skin.NavigationBarSelectedBottomColor)))
                                g.FillRectangle(brush, r1);

                        }

                        Color c = UIOptions.Skin.NavigationBarTextColor;
                        if (!item.Enabled)
                            c = ControlTools.ShadePixels(c, UIOptions.Skin.NavigationBarBottomColor, 50);


                        if (UIOptions.Skin.NavigationBarCommandsShowIcons && image != null)
                        {
                            if (UIOptions.Skin.NavigationBarColorFullIcons)
                            {
                                if (!item.Enabled)
                                {
                                    using (System.Drawing.Image disabledImage = ApplicationToolStripRenderer.CreateDisabledImage(image))
                                    {
                                        g.DrawImage(disabledImage, new Rectangle(r0.X - ControlTools.DpiAdjustSize(24), r0.Top + r0.Height / 2 - image.Height / 2, image.Width, image.Height));
                                    }
                                }
                                else
                                {
                                    if (item.ImageIndex >= 0 && UIOptions.Skin.NavigationBarColorFullIcons) SharedImageList.Draw(g, r0.X - ControlTools.DpiAdjustSize(24),
                                        r0.Top + r0.Height / 2 - image.Height / 2, item.ImageIndex);
                                    else
                                        g.DrawImage(image, new Rectangle(r0.X - ControlTools.DpiAdjustSize(24), r0.Top + r0.Height / 2 - image.Height / 2, image.Width, image.Height));
                                }
                            }
                            else
                            {
                                ApplicationToolStripRenderer.DrawSmoothImage(g, image, new System.Drawing.Rectangle(r0.X - ControlTools.DpiAdjustSize(24), r0.Top + r0.Height / 2 - image.Height / 2, image.Width, image.Height), c);
                            }
                        }
                        // Bold commands get a separate bold font of the command size, created and
                        // disposed for each such entry.
                        if (item.Bold)
                        {
                            using (System.Drawing.Font fontText2 = new System.Drawing.Font(this.Font.FontFamily, UIOptions.Skin.NavigationBarCommandsFontSize, System.Drawing.FontStyle.Bold))
                            {
                                TextRenderer.DrawText(g, item.Text, fontText2, r0, c, Color.Transparent, TextFormatFlags.SingleLine |
                                       TextFormatFlags.VerticalCenter);
                            }
                        }
                        else
                            TextRenderer.DrawText(g, item.Text, fontCommand, r0, c, Color.Transparent, TextFormatFlags.SingleLine |
                                       TextFormatFlags.VerticalCenter);
                        if (item.ItemCount != 0)
                        {
                            if (item.ItemCount > 0)
                            {

                                // The counter for a command is drawn in a rectangle 28 pixels
                                // narrower, then the width is restored so the row layout below is
                                // not affected.
                                int oldw = r0.Width;
                                r0.Width = r0.Width - ControlTools.DpiAdjustSize(28);
                                SkinManager.Renderer.DrawCounter(g, r0, item.ItemCount);
                                r0.Width = oldw;
                            }
                            else
                            {

                                System.Drawing.Point pt = new System.Drawing.Point(r0.Right - ControlTools.DpiAdjustSize(28), r0.Top + r0.Height / 2 - 8);
                                SharedImageList.Draw(g, pt, Math.Abs(item.ItemCount));
                            }
                        }
                        r0.Offset(0, r0.Height + 4);
                    }
                }
            }
        }
        #endregion Drawing
        #region Public properties
        /// <summary>
        /// Setting the index repaints but raises no SelectedIndexChanged event and does no range
        /// check. An out-of-range value simply leaves no row drawn as selected.
        /// </summary>
        [DefaultValue(0)]
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                _selectedIndex = value;
                this.Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public object SelectedTag
        {
            get
            {
                // Returns null when nothing valid is selected, for example at -1 or past the end
                // after items were removed.
                if (_selectedIndex >= 0 && _selectedIndex < items.Count)
                    return items[_selectedIndex].Tag;
                return null;
            }
            set
            {
                // A null value clears the selection to -1.
                if (value == null)
                    _selectedIndex = -1;
                else
                {
                    int iFound = -1;
                    for (int n = 0; n < items.Count; n++)
                    {
                        // Uses reference comparison on object, so a boxed value equal to a tag
                        // does not match. When tags repeat, the last matching item wins because
                        // the loop does not stop early.
                        if (value == items[n].Tag)
                        {
                            iFound = n;
                        }
                    }
                    // Repaints only when the resolved index differs. If no tag matches, the
                    // selection becomes -1.
                    if (_selectedIndex != iFound)
                    {
                        _selectedIndex = iFound;
                        Invalidate();
                    }
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public NavItem SelectedItem
        {
            get
            {
                // Same bounds rule as SelectedTag: null unless _selectedIndex points into Items.
                if (_selectedIndex >= 0 && _selectedIndex < items.Count)
                    return items[_selectedIndex];
                return null;
            }
        }

        #endregion Public properties
        #region Private data
        /// <summary>
        /// Index into the full Items list, hidden entries included. It starts at 0, so the first
        /// tab is selected by default.
        /// </summary>
        private int _selectedIndex = 0;
        /// <summary>
        /// Tab under the mouse, or -1 when none; set by OnMouseMove and cleared by OnMouseLeave.
        /// </summary>
        private int _trackedIndex = -1;
        /// <summary>
        /// Command under the mouse, or -1 when none.
        /// </summary>
        private int _trackedCommand = -1;

        /// <summary>
        /// Raised from OnMouseDown with the Tag of an enabled, non-separator command that was
        /// clicked.
        /// </summary>
        public event TaggedEventHandler CommandClicked;
        /// <summary>
        /// Raised only for selection changes made with the mouse, not by the SelectedIndex or
        /// SelectedTag setters.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Returns the live BindingList, so edits through this interface trigger a repaint.
        /// </summary>
        public IList<NavItem> Commands
        {
            get { return commands; }
        }

        public IList<NavItem> Items
        {
            get { return items; }
        }

        /// <summary>
        /// Starts fading out the highlight of the previously selected tab, only when a visual theme
        /// is active. Without a theme, the old highlight simply disappears on the next paint.
        /// </summary>
        private void FadeOut(int oldSel)
        {
            if (ControlTools.IsThemeActive)
            {
                _fadeOutSelectedIndex = oldSel;
                int ostep = 96;
                // A fresh fade starts at 255 - 96 - 1 = 158. A fade already in progress keeps its
                // current opacity and is moved to the new old index.
                if (_opacity < 0)
                    _opacity = 255 - ostep - 1;
                _direction = -ostep;
                _timer.Enabled = true;
            }
        }

        private int _opacity = -1;             // Opacity for current theme
        private int _direction = -1;           // How much to step on each timer tick
        /// <summary>
        /// Index of the tab whose highlight is fading, or -1 when no fade is running.
        /// </summary>
        private int _fadeOutSelectedIndex = -1;

        // Timer driving the fade-out of the previously selected tab
        private void OnTimer(object sender, EventArgs e)
        {
            // Ticks do nothing while _opacity is negative, so the always-enabled timer stays idle
            // between fades.
            if (_opacity >= 0)
            {
                _opacity += _direction;    // Take some life from current opacity value
                // From 158, one tick gives 62 and the next gives -34, which ends the fade. So
                // after the start frame, one more frame is drawn at alpha 62, and then the timer
                // stops and the state resets.
                if (_opacity <= 0 || _opacity >= 255)
                {
                    _fadeOutSelectedIndex = -1;
                    _opacity = -1;
                    _timer.Enabled = false;
                }
                this.Invalidate();
                ControlTools.DispatchPaintMessages();
            }
        }

        private System.Windows.Forms.Timer _timer;
        private System.ComponentModel.IContainer components = null;

        #endregion Private data
        #region Mouse handling
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Hover picks the last enabled tab whose stored rectangle contains the cursor. Hidden
            // tabs have negative-size rectangles and never match.
            int tracked = -1;
            for (int n = 0; n < items.Count; n++)
            {
                NavItem item = items[n];
                if (item.Enabled)
                    if (item.Rect.Contains(e.Location)) tracked = n;
            }
            // Repaints only when the hovered index changes, so ordinary mouse movement inside one
            // row causes no redraw.
            if (_trackedIndex != tracked)
            {
                _trackedIndex = tracked;
                Invalidate();
            }
            // Commands are hit-tested the same way, separately. Separator headings are not
            // excluded here and keep the rectangle given to them at paint time.
            tracked = -1;
            for (int n = 0; n < commands.Count; n++)
            {
                NavItem item = commands[n];
                if (item.Enabled)
                    if (item.Rect.Contains(e.Location)) tracked = n;
            }
            if (_trackedCommand != tracked)
            {
                _trackedCommand = tracked;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clears both hover indexes when the cursor leaves, so no tint is left behind.
            if (_trackedIndex >= 0)
            {
                _trackedIndex = -1;
                Invalidate();
            }
            if (_trackedCommand >= 0)
            {
                _trackedCommand = -1;
                Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Runs before any hit test, so the host-window focus fix applies to every click on the
            // bar, including clicks on empty space.
            FoxProFocusWorkaround(this);
            for (int n = 0; n < items.Count; n++)
            {
                NavItem item = items[n];
                if (item.Enabled)
                    if (item.Rect.Contains(e.Location))
                    {
                        // Clicking the already selected tab does nothing. Otherwise the old
                        // highlight starts fading, the index changes, SelectedIndexChanged is
                        // raised, and the bar repaints.
                        if (_selectedIndex != n)
                        {
                            FadeOut(_selectedIndex);
                            _selectedIndex = n;
                            if (SelectedIndexChanged != null)
                                SelectedIndexChanged(this, EventArgs.Empty);
                            Invalidate();
                        }
                    }
            }
            for (int n = 0; n < commands.Count; n++)
            {
                NavItem item = commands[n];
                if (item.Enabled)
                    if (item.Rect.Contains(e.Location))
                    {
                        // Separator headings never raise CommandClicked. For a real command, the
                        // handler is called once and the method returns. If no handler is
                        // attached, the loop continues.
                        if (!"SEPARATOR".Equals(item.Tag))
                            if (CommandClicked != null)
                            {
                                CommandClicked(this, item.Tag);
                                return;
                            }
                    }
            }
        }


        /// <summary>
        /// Apply the FoxPro focus workaround by detecting a FoxPro window above the control and giving it the focus.
        /// </summary>
        /// <param name="ctrl"></param>
        public static void FoxProFocusWorkaround(Control ctrl)
        {
            // Acts only when the control is not on a Form but has a parent, which means it is
            // hosted in a foreign native window.
            if (ctrl != null)
            {
                if (ctrl.FindForm() == null && ctrl.Parent != null)
                {
                    // The native parent of the control's parent is the window that is checked and
                    // given focus.
                    IntPtr hWnd = NativeMethods.GetParent(ctrl.Parent.Handle);

                    // The class name is read into a 100-character buffer. A zero return means the
                    // call failed, and nothing more is done.
                    System.Text.StringBuilder clsName = new System.Text.StringBuilder(100);
                    int length = NativeMethods.GetClassName(hWnd, clsName, clsName.Capacity);
                    if (length != 0)
                    {
                        // Focus is moved only when the class name starts with vfp and that window
                        // does not already have focus, so repeated clicks do not keep resetting
                        // it.
                        if (clsName.ToString().StartsWith("vfp"))
                        {
                            if (NativeMethods.GetFocus() != hWnd)
                            {
                                NativeMethods.SetFocus(hWnd);
                            }
                        }
                    }
                }
            }
        }

        #endregion Mouse handling
        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Disposing the components container also disposes _timer, which was created inside
            // it, so no ticks arrive after disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the fade timer inside the components container, with a 25 ms interval. It is
        /// enabled from the start, but OnTimer ignores ticks until FadeOut sets a non-negative
        /// opacity.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // _timer
            // 
            this._timer.Enabled = true;
            this._timer.Interval = 25;
            this._timer.Tick += new System.EventHandler(this.OnTimer);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

    }

}
