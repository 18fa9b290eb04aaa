/*
 * Paints a bottom navigation strip and its drop-down menus by overriding the professional
 * ToolStrip renderer, taking colors and options from the strip's RalbenexMenuStyle. A nested color
 * table answers each overridden color from that style and falls back to the professional default
 * when the style color is Color.Empty; the drawing methods read those colors through ColorTable.
 * The renderer and its color table hold the same NavigationStripBottom given to the constructor,
 * and both read MenuStyle on every lookup, so style changes show at the next paint. Top-level
 * items get a two-band hover or active background and state-driven text, while drop-down items get
 * selection bands with rounded or square borders.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.WinUI.Interop;

namespace Ralbenex.Common.SecuNav.WinUI
{
    internal class NavigationStripBottomRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// The same strip feeds both the base color table and the _nsb field, so ColorTable lookups
        /// and the direct style reads below describe one strip.
        /// </summary>
        public NavigationStripBottomRenderer(NavigationStripBottom nsb)
            : base(new NavigationStripBottomColorTable(nsb))
        {
            _nsb = nsb;
        }

        #region Var(s)

        /// <summary>
        /// Strip whose MenuStyle and state (ElementActif, HotTrack, fonts, colors) drive the paint
        /// decisions in this renderer.
        /// </summary>
        NavigationStripBottom _nsb;

        #endregion

        #region Object(s)

        /// <summary>
        /// Yields null when the renderer was built without a strip, so the checks written as
        /// MenuStyle != null also cover a missing strip.
        /// </summary>
        RalbenexMenuStyle MenuStyle { get { if (_nsb == null) return null; return _nsb.MenuStyle; } }

        #endregion

        /// <summary>
        /// Drop-downs get a one-pixel MenuBorder outline and, unless they are overflow panels,
        /// their ConnectedArea (where the drop-down meets its owner item) filled with the menu back
        /// color; every other strip keeps the base border.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
            {
                Graphics g = e.Graphics;

                Rectangle bounds = new Rectangle(Point.Empty, e.ToolStrip.Size);
                using (Pen borderPen = new Pen(ColorTable.MenuBorder))
                {
                    // DrawRectangle draws one pixel past the given width and height, so
                    // subtracting one keeps the outline inside: a 100x50 drop-down is outlined
                    // from 0,0 to 99,49.
                    g.DrawRectangle(borderPen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }

                if (!(e.ToolStrip is ToolStripOverflow))
                {
                    Color backColor = ColorTable.ToolStripDropDownBackground;
                    // The style's MenuBackColor replaces the table background only when it is set,
                    // that is, not Color.Empty.
                    if (MenuStyle != null && MenuStyle.MenuBackColor != Color.Empty)
                        backColor = MenuStyle.MenuBackColor;
                    using (Brush bgBrush = new SolidBrush(backColor))
                    {
                        g.FillRectangle(bgBrush, e.ConnectedArea);
                    }
                }
            }
            else
            {
                base.OnRenderToolStripBorder(e);
            }
        }

        
        /// <summary>
        /// The base background is painted first; drop-down menus are then overpainted over
        /// AffectedBounds in MenuBackColor when the style sets one, so the style color wins.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBackground(e);

            if (e.ToolStrip is ToolStripDropDownMenu)
            {
                if ((MenuStyle != null) && (MenuStyle.MenuBackColor != Color.Empty))
                {
                    using (SolidBrush sb = new SolidBrush(MenuStyle.MenuBackColor))
                    {
                        e.Graphics.FillRectangle(sb, e.AffectedBounds);
                    }
                }
            }
        }
        /// <summary>
        /// Fills the image margin column with a horizontal gradient; the size check matters because
        /// LinearGradientBrush throws on a rectangle with zero width or height.
        /// </summary>
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = e.AffectedBounds;
            if (bounds.Width > 0 && bounds.Height > 0)
            {
                using (Brush brush = new LinearGradientBrush(bounds, ColorTable.ImageMarginGradientBegin,
                    ColorTable.ImageMarginGradientEnd, LinearGradientMode.Horizontal))
                {
                    g.FillRectangle(brush, bounds);
                }
            }

            // Optional divider along the margin's right edge, drawn only when the style sets its
            // color.
            if (_nsb.MenuStyle.ImageMarginRightVerticalLineColor != Color.Empty)
            {
                using (Pen pen = new Pen(_nsb.MenuStyle.ImageMarginRightVerticalLineColor))
                {//Vertical border on right of image margin
                    g.DrawLine(pen, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                }
            }
        }

        /// <summary>
        /// Handles three cases in order, each returning once drawn: selected or pressed items
        /// inside drop-downs, pressed top-level menu items or drop-down buttons when a
        /// MenuBackColor is set, then top-level MenuStrip menu items that are not pressed. Whatever
        /// matches none of these, such as a pressed item with no MenuBackColor, is left to the base
        /// renderer.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            Graphics g = e.Graphics;

            //Dropped menu items
            if (!(e.ToolStrip is MenuStrip))
            {
                if ((e.Item.Selected) || (e.Item.Pressed))
                {
                    // Item bounds are in strip coordinates while drawing here is relative to the
                    // item, so the offset moves the rectangle's origin to 0,0.
                    Rectangle bounds = e.Item.Bounds;
                    bounds.Offset(-bounds.Left, -bounds.Top);

                    if (e.ToolStrip is MenuStrip)
                    {
                        bounds.Width -= 1;
                        bounds.Height -= 1;
                    }
                    else
                    {
                        // Trace for a 120x22 item: x=2, width 116, height 21; after Inflate(-1, 0)
                        // x=3 and width 114; after the Width increment, width 115.
                        bounds.X += 2;
                        bounds.Width -= 4;
                        bounds.Height -= 1;
                    }

                    bounds.Inflate(-1, 0);
                    bounds.Width += 1;
                    //draw filled rects around border
                    if (ColorTable.MenuItemSelectedGradientBegin != Color.Empty)
                    {
                        if (_nsb.MenuStyle.RoundEdgesButtons)
                        {
                            // Rounded buttons split the fill into a top third and the rest: with
                            // height 21, topRect is y=1 h=7 (bottom 8) and lowRect starts at y=7
                            // with h=14, overlapping the top band by one pixel.
                            Rectangle topRect = bounds;
                            topRect.Y += 1;
                            topRect.Height = topRect.Height / 3;

                            Rectangle lowRect = bounds;
                            lowRect.Y = topRect.Bottom - 1;
                            lowRect.Height = bounds.Bottom - lowRect.Y;

                            if (topRect.Width > 0 && topRect.Height > 0)
                            {
                                // The brush rectangle spans one pixel beyond the filled rectangle
                                // on each side; the top band uses the begin color at both ends, so
                                // it comes out flat.
                                Rectangle inflatedRect = topRect;
                                inflatedRect.Inflate(1, 1);
                                using (Brush gb = new LinearGradientBrush(
                                    inflatedRect,
                                    ColorTable.MenuItemSelectedGradientBegin,
                                    ColorTable.MenuItemSelectedGradientBegin,
                                    LinearGradientMode.Vertical))
                                {
                                    g.FillRectangle(gb, topRect);
                                }
                            }
                            if (lowRect.Width > 0 && lowRect.Height > 0)
                            {
                                // The lower band runs from the begin color to the end color,
                                // continuing from the flat top band.
                                Rectangle inflatedRect = lowRect;
                                inflatedRect.Inflate(1, 1);
                                using (Brush gb = new LinearGradientBrush(
                                    inflatedRect,
                                    ColorTable.MenuItemSelectedGradientBegin,
                                    ColorTable.MenuItemSelectedGradientEnd,
                                    LinearGradientMode.Vertical))
                                {
                                    g.FillRectangle(gb, lowRect);
                                }
                            }
                        }
                        else
                        {
                            using (Brush gb = new LinearGradientBrush(
                                bounds,
                                ColorTable.MenuItemSelectedGradientBegin,
                                ColorTable.MenuItemSelectedGradientEnd,
                                LinearGradientMode.Vertical))
                            {
                                g.FillRectangle(gb, bounds);
                            }
                        }
                    }
                    else
                    {
                        using (Brush gb = new SolidBrush(ColorTable.MenuItemSelectedGradientEnd))
                        {
                            g.FillRectangle(gb, bounds);
                        }
                    }
                    // Undoes the earlier Width increment and Inflate(-1, 0), so the 115-wide fill
                    // rectangle at x=3 becomes the 116-wide border rectangle at x=2.
                    bounds.Width -= 1;
                    bounds.Inflate(1, 0);
                    if (_nsb.MenuStyle.RoundEdgesButtons)
                    {
                        //draw rounded rect
                        if (ColorTable.MenuItemSelectedGradientBegin != Color.Empty)
                        {
                            // An inner rounded outline in the begin color is drawn one pixel
                            // inside, then the outer rounded outline in MenuItemBorder at the
                            // restored bounds.
                            bounds.Inflate(-1, -1);
                            ControlTools.DrawRoundedRect(g, bounds, ColorTable.MenuItemSelectedGradientBegin);
                        }
                        bounds.Inflate(1, 1);
                        ControlTools.DrawRoundedRect(g, bounds, ColorTable.MenuItemBorder);
                    }
                    else
                    {
                        using (Pen pen = new Pen(ColorTable.MenuItemBorder))
                        {
                            g.DrawRectangle(pen, bounds);
                        }
                    }
                    return;
                }
            }

            // A pressed top-level item is filled with MenuBackColor and outlined in MenuBorder,
            // the same pair OnRenderToolStripBorder uses for drop-downs.
            if (e.Item.Pressed)
            {
                if ((e.Item is ToolStripMenuItem) || (e.Item is ToolStripDropDownButton))
                {
                    if (MenuStyle != null && MenuStyle.MenuBackColor != Color.Empty)
                    {
                        Rectangle bounds = e.Item.Bounds;
                        bounds.Offset(-bounds.Left, -bounds.Top);
                        bounds.Width -= 1;
                        bounds.Height -= 1;
                        using (SolidBrush sb = new SolidBrush(MenuStyle.MenuBackColor))
                        {
                            g.FillRectangle(sb, bounds);
                        }
                        using (Pen borderPen = new Pen(ColorTable.MenuBorder))
                        {
                            g.DrawRectangle(borderPen, bounds);
                        }
                        return;
                    }
                }
            }

            //Main menu items
            if ((e.ToolStrip is MenuStrip) && (e.Item is ToolStripMenuItem) && (!e.Item.Pressed))
            {
                // An item counts as active when it is the strip's ElementActif; the highlight is
                // drawn on hover only if HotTrack is on, and for the active item only if
                // SelectActiveItem is on.
                bool isActiveFromESU = false;
                NavigationStripBottom nsb = e.ToolStrip as NavigationStripBottom;
                if (nsb != null && nsb.ElementActif == e.Item)
                    isActiveFromESU = true;
                if ((nsb.HotTrack && e.Item.Selected) || (nsb.SelectActiveItem && isActiveFromESU != false))
                {
                    Rectangle bounds = e.Item.Bounds;
                    bounds.Offset(-bounds.Left, -bounds.Top);
                    bounds.Width -= 1;
                    bounds.Height -= 1;

                    #region bandeau > Hover
                    // Splits the highlight into halves: for a 120x22 item bounds become 119x21,
                    // topRect is y=1 h=10 (bottom 11) and lowRect is y=10 h=11, painted Begin to
                    // Middle and then Middle to End.
                    Rectangle topRect = bounds;
                    topRect.Y += 1;
                    topRect.Height = topRect.Height / 2;

                    Rectangle lowRect = bounds;
                    lowRect.Y = topRect.Bottom - 1;
                    lowRect.Height = bounds.Bottom - lowRect.Y;

                    if (topRect.Width > 0 && topRect.Height > 0)
                    {
                        Rectangle inflatedRect = topRect;
                        inflatedRect.Inflate(1, 1);
                        using (Brush gb = new LinearGradientBrush(
                            inflatedRect,
                            ColorTable.ButtonSelectedGradientBegin,
                            ColorTable.ButtonSelectedGradientMiddle,
                            LinearGradientMode.Vertical))
                        {
                            g.FillRectangle(gb, topRect);
                        }
                    }
                    if (lowRect.Width > 0 && lowRect.Height > 0)
                    {
                        Rectangle inflatedRect = lowRect;
                        inflatedRect.Inflate(1, 1);
                        using (Brush gb = new LinearGradientBrush(
                            inflatedRect,
                            ColorTable.ButtonSelectedGradientMiddle,
                            ColorTable.ButtonSelectedGradientEnd,
                            LinearGradientMode.Vertical))
                        {
                            g.FillRectangle(gb, lowRect);
                        }
                    }
                    #endregion

                    // The inner outline one pixel inside uses the middle gradient color and is
                    // skipped when that color is Empty.
                    bounds.Inflate(-1, -1);
                    if (ColorTable.ButtonSelectedGradientMiddle != Color.Empty)
                    {
                        using (Pen pen = new Pen(ColorTable.ButtonSelectedGradientMiddle))
                        {
                            g.DrawRectangle(pen, bounds);
                        }
                    }
                    bounds.Inflate(1, 1);

                    // A rounded outer outline is used when the strip rounds either its top or
                    // bottom border.
                    if ((nsb.RoundBottomBorder) || (nsb.RoundTopBorder))
                    {
                        ControlTools.DrawRoundedRect(g, bounds, ColorTable.ButtonSelectedBorder);
                    }
                    else
                    {
                        using (Pen pen = new Pen(ColorTable.ButtonSelectedBorder))
                        {
                            g.DrawRectangle(pen, bounds);
                        }
                    }
                }
                // Every unpressed top-level menu item returns here, so items that are neither
                // hovered nor active get no base background and the strip background shows
                // through.
                return;
            }
            base.OnRenderMenuItemBackground(e);
        }

        #region RenderText

        /// <summary>
        /// Picks font and color from the item's state on a NavigationStripBottom, narrows the text
        /// area for an image and a sub-menu arrow, then draws the text as glass glow, drawn glow or
        /// base text, and finally the arrow.
        /// </summary>
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            int glowSize = 0;
            NavigationStripBottom nsb = e.ToolStrip as NavigationStripBottom;
            Rectangle textRect;
            if (nsb != null)
            {
                e.TextFont = nsb.ForeInactiveFont;

                // Pressed text is black. Otherwise the active item uses the hover color when
                // selected, else the active color, plus the active font and glow 8; a hovered item
                // uses the hover color and font with glow 6; others use the inactive pair. Gray
                // for disabled items applies only when not pressed.
                if (e.Item.Pressed)
                {
                    e.TextColor = Color.Black;
                }
                else
                {
                    if (nsb.ElementActif == e.Item)
                    {
                        if (e.Item.Selected)
                        {
                            e.TextColor = nsb.ForeHoverColor;
                        }
                        else
                        {
                            e.TextColor = nsb.ForeActiveColor;
                        }
                        e.TextFont = nsb.ForeActiveFont;
                        if (_nsb.MenuStyle.GlowActiveButtons)
                            glowSize = 8;
                    }
                    else if ((e.Item.Selected) && !(e.Item.Pressed))
                    {
                        e.TextColor = nsb.ForeHoverColor;
                        e.TextFont = nsb.ForeHoverFont;
                        if (_nsb.MenuStyle.GlowActiveButtons)
                            glowSize = 6;
                    }
                    else
                    {
                        e.TextColor = nsb.ForeInactiveColor;
                        e.TextFont = nsb.ForeInactiveFont;
                    }

                    if (!e.Item.Enabled)
                        e.TextColor = Color.Gray;
                }

                // Trace for a 120-wide item with an image and sub-items: x=16, width 120-16-16=88,
                // the right 16 pixels being left for the arrow.
                textRect = e.Item.Bounds;
                textRect.Offset(-textRect.Left, -textRect.Top);

                if (e.Item.Image != null)
                {
                    textRect.X += 16;
                    textRect.Width -= 16;
                }

                if ((e.Item is ToolStripMenuItem) && ((e.Item as ToolStripMenuItem).DropDownItems.Count > 0))
                {
                    textRect.Width -= 16;
                }

                e.TextRectangle = textRect;
            }
            else
            {
                // Items on other strips, such as drop-down menus, keep their font and get black
                // text, or light gray when disabled.
                if (e.Item.Enabled)
                {
                    e.TextColor = Color.Black;
                }
                else
                {
                    e.TextColor = Color.LightGray;
                }
            }

            // The rectangle shifted one pixel down and shrunk by one in height and width is used
            // only by the glow paths; the base path draws in e.TextRectangle unchanged.
            Rectangle rTmp = e.TextRectangle;
            rTmp.Y += 1;
            rTmp.Height -= 1;
            rTmp.Width -= 1;
            // The glass path needs GlowActiveButtons, a black strip back color and Dwm
            // composition. Otherwise GlowTextRenderer draws a halo in the inverted text color at
            // half the glow size (8 becomes 4). glowSize stays 0 for inactive items and items on
            // other strips.
            if ((_nsb.MenuStyle.GlowActiveButtons) && (_nsb.BackColor == Color.Black) && (Dwm.IsCompositionEnabled))
            {

                GlassTextRenderer.DrawText(e.Graphics, e.Text, e.TextFont,
                rTmp, glowSize, e.TextColor, e.TextFormat);
            }
            else if (_nsb.MenuStyle.GlowActiveButtons)
            {
                GlowTextRenderer.DrawGlowText(e.Graphics, rTmp, e.Text, e.TextFont, e.TextColor, GlowTextRenderer.InvertColor(e.TextColor), e.TextFormat, glowSize / 2);
            }
            else
            {
                base.OnRenderItemText(e);
            }

            //Arrow for dropdown items
            if ((nsb != null) && (e.Item is ToolStripMenuItem) && ((e.Item as ToolStripMenuItem).DropDownItems.Count > 0))
            {
                Rectangle r = e.Item.Bounds;
                r.Offset(-r.Left, -r.Top);

                r.X = r.Right - 18;
                r.Width = 16;

                using (Pen p = new Pen(e.TextColor))
                {
                    ControlTools.DrawHeaderArrow(e.Graphics, r, SortOrder.Descending, p, 4, true);
                }
            }
        }

        #endregion

        #region ColorTable

        /// <summary>
        /// Each override returns the style's color, or the professional default when that color is
        /// Color.Empty.
        /// </summary>
        class NavigationStripBottomColorTable : ProfessionalColorTable
        {
            public NavigationStripBottomColorTable(NavigationStripBottom nsb)
            {
                _nsb = nsb;
            }

            #region var(s)

            NavigationStripBottom _nsb;

            #endregion

            #region Object(s)

            RalbenexMenuStyle MenuStyle { get { return _nsb.MenuStyle; } }

            #endregion


            /// <summary>
            /// Separator colors are read by the base renderer when it paints ToolStripSeparator
            /// items.
            /// </summary>
            public override Color SeparatorDark
            {
                get
                {
                    if (MenuStyle.SeparatorDarkColor == Color.Empty)
                        return base.SeparatorDark;
                    return MenuStyle.SeparatorDarkColor;
                }
            }

            public override Color SeparatorLight
            {
                get
                {
                    if (MenuStyle.SeparatorLightColor == Color.Empty)
                        return base.SeparatorLight;
                    return MenuStyle.SeparatorLightColor;
                }
            }

            /// <summary>
            /// Supplied by the style's MenuItemSelectedGradientTopColor; it is the top band and
            /// inner rounded outline color in drop-down selection.
            /// </summary>
            public override Color MenuItemSelectedGradientBegin
            {
                get
                {
                    if (MenuStyle.MenuItemSelectedGradientTopColor == Color.Empty)
                        return base.MenuItemSelectedGradientBegin;
                    return MenuStyle.MenuItemSelectedGradientTopColor;
                }
            }

            /// <summary>
            /// Supplied by MenuItemSelectedColor; besides ending the gradient, it is the solid
            /// selection fill when the begin color is Empty.
            /// </summary>
            public override Color MenuItemSelectedGradientEnd
            {
                get
                {
                    if (MenuStyle.MenuItemSelectedColor == Color.Empty)
                        return base.MenuItemSelectedGradientEnd;
                    return MenuStyle.MenuItemSelectedColor;
                }
            }

            /// <summary>
            /// Outlines drop-downs and pressed top-level items.
            /// </summary>
            public override Color MenuBorder
            {
                get
                {
                    if (MenuStyle.MenuBorderColor == Color.Empty)
                        return base.MenuBorder;
                    return MenuStyle.MenuBorderColor;
                }
            }

            /// <summary>
            /// Outer outline of selected drop-down items, square or rounded.
            /// </summary>
            public override Color MenuItemBorder
            {
                get
                {
                    if (MenuStyle.MenuItemBorderColor == Color.Empty)
                        return base.MenuItemBorder;
                    return MenuStyle.MenuItemBorderColor;
                }
            }

            /// <summary>
            /// Start and end of the horizontal image margin gradient in OnRenderImageMargin.
            /// </summary>
            public override Color ImageMarginGradientBegin
            {
                get
                {
                    if (MenuStyle.ImageMarginGradientBeginColor == Color.Empty)
                        return base.ImageMarginGradientBegin;
                    return MenuStyle.ImageMarginGradientBeginColor;
                }
            }

            public override Color ImageMarginGradientEnd
            {
                get
                {
                    if (MenuStyle.ImageMarginGradientEndColor == Color.Empty)
                        return base.ImageMarginGradientEnd;
                    return MenuStyle.ImageMarginGradientEndColor;
                }
            }

            /// <summary>
            /// Outer outline, square or rounded, of hovered or active top-level items.
            /// </summary>
            public override Color ButtonSelectedBorder
            {
                get
                {
                    if (MenuStyle.ButtonSelectedBorder == Color.Empty)
                        return base.ButtonSelectedBorder;
                    return MenuStyle.ButtonSelectedBorder;
                }
            }

            /// <summary>
            /// Begin and End are the outer colors of the two-band top-level highlight.
            /// </summary>
            public override Color ButtonSelectedGradientBegin
            {
                get
                {
                    if (MenuStyle.ButtonSelectedGradientBegin == Color.Empty)
                        return base.ButtonSelectedGradientBegin;
                    return MenuStyle.ButtonSelectedGradientBegin;
                }
            }

            public override Color ButtonSelectedGradientEnd
            {
                get
                {
                    if (MenuStyle.ButtonSelectedGradientEnd == Color.Empty)
                        return base.ButtonSelectedGradientEnd;
                    return MenuStyle.ButtonSelectedGradientEnd;
                }
            }

            /// <summary>
            /// Middle joins the two highlight bands and is also the inner outline color, which is
            /// skipped when this returns Empty.
            /// </summary>
            public override Color ButtonSelectedGradientMiddle
            {
                get
                {
                    if (MenuStyle.ButtonSelectedGradientMiddle == Color.Empty)
                        return base.ButtonSelectedGradientMiddle;
                    return MenuStyle.ButtonSelectedGradientMiddle;
                }
            }
        }

        #endregion

    }
}
