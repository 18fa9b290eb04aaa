/*
 * Provides a skin that derives from the base renderer, sets its own color palette and draws
 * textboxes, list items, side tabs, list-view headers, tool strips, menu strips, title labels and
 * navigation headers with GDI+ gradients, pens and glow text. Most paint overrides either draw and
 * report the work as handled, by returning true or setting Handled on the argument object, or pass
 * the state on to the base renderer. The palette properties feed each other: the tab colors return
 * the general border and gradient colors, so changing TopGradient, BottomGradient or
 * ControlBorderColor restyles tabs, list-view headers, drop-down margins and tool strips together.
 * PaintTabItemBackground reuses PaintListItemBackground, and PaintComboBoxButtonBackground reuses
 * the textbox and button painters, so changes to those methods carry over to tabs and combo
 * buttons.
 */
using System.Windows.Forms;
using ZalsaRen.Common.Controls.Welcome;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// DisplayName sets the name that property grids and designers show for this skin, and
    /// DesignerCategory("Code") makes the IDE open the file in code view instead of a designer
    /// surface.
    /// </summary>
    [DisplayName("Office 2010 Bleu - Live")]
    [DesignerCategory("Code")]
    public class OfficeLiveSkin : Office2007BlueSkinRenderer
    {    
        public override void SetupWelcomeItem(WelcomeItemBase item)
        {
            // The base renderer sets up the item first, and then only the text and shadow colors
            // are replaced, so all other styling from the base is kept.
            base.SetupWelcomeItem(item);
            item.TextColor = Color.Black;
            item.TextShadowColor = Color.White;
        }


        public override void PaintTabItemBackground(ISkinable sender, PaintTabItemArgs e)
        {
            // Only hot-tracked tabs on a left- or right-aligned strip get the list-item look;
            // every other state or alignment is painted by the base renderer.
            if (e.State == DrawItemState.HotLight && (e.Alignment == TabAlignment.Left || e.Alignment == TabAlignment.Right))
            {
                Rectangle r = e.Bounds;
                // Shrinking by one moves the outline drawn at Right-1 and Bottom-1 one pixel in
                // from the tab's own right and bottom edges.
                r.Width--;
                r.Height--;
                // The arguments are: not selected, tracked, not the focused item, has focus, with
                // start and end edges, so the tracked branch draws its fill plus a full outline
                // with side lines; its true result marks the tab as handled.
                e.Handled = PaintListItemBackground(e.Graphics, r, false, true, false, true, true, true);
            }
            else
                base.PaintTabItemBackground(sender, e);
        }


        /// <summary>
        /// Goes with PaintTextBoxBorder, which draws its outer outline through
        /// ControlTools.DrawRoundedRect.
        /// </summary>
        public override bool SupportsRoundBordersTextBox()
        {
            return true;
        }

        /// <summary>
        /// Returning true announces the custom textbox fill in PaintTextBoxBackground.
        /// </summary>
        public override bool SupportsTextBoxBackgroundPainting()
        {
            return true;
        }

        // The bottom and top gradients of a textbox control
        // Should be styled to appear white overall -- because the
        // font is always black -- so we never want it become dark
        public override void PaintTextBoxBackground(ISkinable sender, PaintControlStateArgs e)
        {
            // Handled is set before the size check, so an empty rectangle still counts as handled
            // even though nothing is drawn.
            e.Handled = true;
            
            Rectangle r = e.Bounds;
            ControlState state = e.State;

            // LinearGradientBrush rejects a rectangle with zero width or height, so this return
            // keeps the brush constructor below from failing.
            if (r.Width == 0 || r.Height == 0)
                return;

            // c2 is the bottom color of the gradient: the window color normally, and the plain
            // control color when disabled.
            Color c2 = ControlWindowColor;

            if (state == ControlState.Disabled)
                c2 = ControlColor;



            // c1 is the top color. Focused uses the pure window color, and because
            // ControlWindowColor is white, a focused box gets a white-to-white gradient, which is
            // a flat fill. Hot uses a ShadePixels mix with 20 instead of 33. The states exclusive,
            // so the order of the two checks does not matter.
            Color c1 = ControlTools.ShadePixels(ControlColor, ControlWindowColor, 33);

            if (state == ControlState.FocusedOrSelected)
                c1 = ControlWindowColor;

            if (state == ControlState.Hot)
                c1 = ControlTools.ShadePixels(ControlColor, ControlWindowColor, 20);

            // An angle of 90 makes the gradient run top to bottom, with c1 at the top edge.
            using (LinearGradientBrush b = new LinearGradientBrush(r, c1, c2, 90))
            {
                b.Blend = ControlTools.GetBlend(15, 45);
                e.Graphics.FillRectangle(b, r);
            }
        }

        // The border on a textbox
        public override void PaintTextBoxBorder(ISkinable sender, PaintControlStateArgs e)
        {
            // As with the background, Handled is set first, so rectangles that are too small are
            // reported as handled without any drawing.
            e.Handled = true;

            Rectangle r = e.Bounds;
            ControlState state = e.State;

            // The width must exceed one because it is decremented and then inflated by -1 below;
            // the height check only excludes empty and negative heights.
            if (r.Width <= 1 || r.Height <= 0)
                return;

            // DrawRectangle with a one-pixel pen covers Width+1 by Height+1 pixels, so the
            // decrement keeps the outline inside the bounds.
            r.Width--;
            r.Height--;

            Color c1 = ControlTools.ShadePixels(ControlColor, ControlWindowColor, 15);

            // The inner plain outline sits one pixel inside, and the rectangle is then restored to
            // full size for the outer rounded border.
            r.Inflate(-1, -1);

            using (Pen p = new Pen(c1))
                e.Graphics.DrawRectangle(p, r);

            r.Inflate(1, 1);

            // Hot and focused boxes get a border mixed from the border and highlight colors.
            // Focused passes 25 to ShadePixels where hot passes 40, so the two states look
            // different.
            if (state == ControlState.Hot || state == ControlState.FocusedOrSelected)
            {
                Color highLightColor = ControlTools.ShadePixels(ControlBorderColor, HighlightColor, 40);

                if (state == ControlState.FocusedOrSelected)
                    highLightColor = ControlTools.ShadePixels(ControlBorderColor, HighlightColor, 25);

                ControlTools.DrawRoundedRect(e.Graphics, r, highLightColor);
            }
            else
            {
                // Every other state gets a vertical gradient pen from ControlBorderColor down to
                // cc1, a ShadePixels mix of control and border colors.
                Color cc1 = ControlTools.ShadePixels(ControlColor, ControlBorderColor, 60);

                // The brush rectangle is one pixel taller than the drawn one, so the bottom border
                // line at Y+Height still lies inside the gradient's range and not where the tiled
                // brush starts over. Height is restored before drawing so the border keeps its
                // size.
                r.Height++;

                using (LinearGradientBrush b = new LinearGradientBrush(r, ControlBorderColor, cc1, 90))
                {
                    using (Pen p = new Pen(b))
                    {
                        r.Height--;
                        ControlTools.DrawRoundedRect(e.Graphics, r, p);
                    }
                }
            }
        }

        public override void PaintComboBoxButtonBackground(ISkinable sender, PaintStateArgs e, ControlState comboBoxState)
        {
            // With no draw state set, the button is filled like the textbox it belongs to, using
            // the combo box's own ControlState; any other state gets the normal button background.
            if (e.State == DrawItemState.None)
                PaintTextBoxBackground(sender, e.Graphics, e.Bounds, comboBoxState);
            else
                PaintButtonBackground(sender, e);

            // Handled is set after either branch, so callers see the button as painted whichever
            // path ran.
            e.Handled = true;
        }

        public OfficeLiveSkin()
            : base()
        {
            // These setters run after the base constructor, so they replace whatever starting
            // colors the base renderer chose.
            SetBaseColor(Color.FromArgb(220, 237, 255));
            SetControlBorderColor(Color.FromArgb(149, 181, 210));
        }

        public override void PaintTitleLabel(ISkinable sender, PaintTextArgs args)
        {
            // Taken from the virtual ToolStripButtonTextColor, so a subclass that overrides that
            // property also recolors title labels.
            Color textColor = ToolStripButtonTextColor;

            // Alpha goes from 0 at the top to 96 at the bottom, so whatever is behind the label
            // shows through, fully at the top and mostly toward the bottom.
            using (LinearGradientBrush b = new LinearGradientBrush(args.Bounds, Color.FromArgb(0, TopGradient), Color.FromArgb(96, ControlWindowColor), 90))
            {
                args.Graphics.FillRectangle(b, args.Bounds);
            }

            using (Pen p = new Pen(ControlBorderColor))
            {
                // A border-colored line at Bottom-2 above a window-colored line at Bottom-1 gives
                // a two-tone underline along the label's bottom.
                args.Graphics.DrawLine(p, args.Bounds.Left, args.Bounds.Bottom-2, args.Bounds.Right, args.Bounds.Bottom-2);
            }

            using (Pen p = new Pen(ControlWindowColor))
            {
                args.Graphics.DrawLine(p, args.Bounds.Left, args.Bounds.Bottom - 1, args.Bounds.Right, args.Bounds.Bottom - 1);
            }

            Rectangle r = args.Bounds;
            // Dropping the last row keeps the text rectangle clear of the lower underline line.
            r.Height--;

            // The bold font is built from the caller's family name at a fixed 9.5 points, so
            // args.Font's size and style are ignored; the using block disposes it after drawing.
            using (Font boldText = new Font(args.Font.FontFamily.Name, 9.5f, FontStyle.Bold))
            {
                ControlTools.DrawGlowText(args.Graphics, r, args.Text, boldText, textColor, Color.White, args.Format, 4);
            }

            args.Handled = true;
        }

        public override bool PaintToolStripDropDownImageMargin(Graphics g, Rectangle r)
        {            
            // Fills the margin from TopGradient to the window color and adds a one-pixel line at
            // Right-1 in TabBottomGradient, which here is BottomGradient.
            ControlTools.DrawGradient(g, r, TopGradient, ControlWindowColor, false);

            using (Pen p = new Pen(TabBottomGradient))
                g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom);

            return true;
        }

        public override bool PaintToolStripDropDownBackground(Graphics g, Rectangle r)
        {
            // The drop-down body uses the system window brush rather than the skin palette, and
            // returning true reports it as painted.
            g.FillRectangle(SystemBrushes.Window, r);
            return true;
        }

        public override bool PaintListViewHeaderItem(Graphics g, Rectangle rect, System.Windows.Forms.VisualStyles.VisualStyleElement element)
        {
            if (element == VisualStyleElement.Header.Item.Hot)
            {
                // The size check guards the brush constructor; the drawing below runs even when
                // the check fails.
                if (rect.Width > 0 && rect.Height > 0)
                {
                    using (LinearGradientBrush b = new LinearGradientBrush(rect, TabTopGradient, TabBottomGradient, 90))
                        g.FillRectangle(b, rect);
                }

                Rectangle rTop = rect;
                Rectangle rBottom = rect;

                // The header is split into halves. For a height of 21, rTop is 10 rows and rBottom
                // starts 10 rows down with a height of 11, so an odd pixel goes to the bottom
                // half.
                rTop.Height = rTop.Height / 2;

                rBottom.Y = rTop.Bottom;
                rBottom.Height = rBottom.Height - rTop.Height;

                Color c1 = ControlTools.ShadePixels(TabBottomGradient, ControlWindowColor, 90);

                Rectangle rr = rBottom;
                // Only the brush rectangle is grown by one pixel above and below; the fill still
                // covers rBottom, so its first and last rows fall inside the gradient instead of
                // on its edges.
                rr.Inflate(0, 1);

                if (rr.Width > 0 && rr.Height > 0)
                {
                    using (LinearGradientBrush b = new LinearGradientBrush(rr, c1, TabBottomGradient, 90))
                        g.FillRectangle(b, rBottom);
                }

                using (Pen p = new Pen(TabControlBorder))
                    g.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);

                Rectangle r = rect;
                // A one-pixel column at the right edge gets a gradient from c1 to the border
                // color, which acts as a separator between headers.
                r.X = rect.Right - 1;
                r.Width = 1;

                if (r.Width > 0 && r.Height > 0)
                {
                    using (LinearGradientBrush b = new LinearGradientBrush(r, c1, TabControlBorder, 90))
                        g.FillRectangle(b, r);
                }

                // FillRectangle covers exactly Width by Height pixels, so shrinking by one leaves
                // the last row and column out of the translucent white wash, which keeps the
                // bottom line and right separator at full strength.
                rect.Height--;
                rect.Width--;

                using (SolidBrush p = new SolidBrush(Color.FromArgb(90, Color.White)))
                    g.FillRectangle(p, rect);

                return true;
            }
            else if (element == VisualStyleElement.Header.Item.Pressed)
            {
                // Pressed headers get a flat TabBottomGradient fill with border lines on the
                // bottom and the right.
                using (SolidBrush p = new SolidBrush(TabBottomGradient))
                    g.FillRectangle(p, rect);

                using (Pen p = new Pen(TabControlBorder))
                    g.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);

                using (Pen p = new Pen(TabControlBorder))
                    g.DrawLine(p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);

                return true;
            }

            return base.PaintListViewHeaderItem(g, rect, element);
        }

        public override bool PaintListItemBackground(Graphics g, Rectangle rcItem, bool selected, bool tracked, bool focusedItem, bool hasFocus, bool drawFocusStart, bool drawFocusEnd)
        {
            // gap and rightGap trim the outer top and bottom lines. With no start or end edge, the
            // lines run from Left to Right-1 across the full width. With both edges they run from
            // Left+1 to Right-2, and side lines from Top+1 to Bottom-2 leave the four corner
            // pixels empty.
            int gap = 0;
            int rightGap = 1;

            if (drawFocusEnd)
                rightGap = 2;

            if (drawFocusStart)
                gap = 1;

            Rectangle r = rcItem;
            // The default border color is kept for selected items in a focused or hot control and
            // for items that are only focused.
            Color gradBorder = Color.FromArgb(240, 206, 82); 

            // An empty rectangle returns true, so it counts as painted and callers draw nothing
            // else.
            if (r.Width <= 0 || r.Height <= 0)
                return true;

            // A selection in an unfocused control that is not hot gets its own subdued gradient
            // and border, so it stands apart from an active selection.
            if (selected && !hasFocus && !tracked)
            {
                using (Brush b = new LinearGradientBrush(r, Color.FromArgb(248, 248, 248), Color.FromArgb(229, 229, 229), LinearGradientMode.Vertical))
                    g.FillRectangle(b, r);

                gradBorder = Color.FromArgb(217, 217, 217);
            }
            else if (selected)
            {
                using (Brush b = new LinearGradientBrush(r, Color.FromArgb(255, 216, 108), Color.FromArgb(249, 225, 137), LinearGradientMode.Vertical))
                    g.FillRectangle(b, r);

                DrawVistaGradient(g, r, Color.FromArgb(249, 225, 137), Color.FromArgb(251, 247, 215));

                using (LinearGradientBrush b = new LinearGradientBrush(r, Color.FromArgb(249, 225, 137), Color.FromArgb(251, 247,215), 90))
                {
                    b.Blend = ControlTools.GetBlend(85, 15);
                    g.FillRectangle(b, r);
                }
            }
            else if (tracked)
            {
                gradBorder = Color.FromArgb(249, 225, 137);

                DrawVistaGradient(g, r, Color.FromArgb(250, 252, 254), Color.FromArgb(233, 245, 253));

                using (LinearGradientBrush b = new LinearGradientBrush(r, Color.FromArgb(251, 247, 215), Color.FromArgb(255, 252, 230), 90))
                {
                    b.Blend = ControlTools.GetBlend(85, 15);
                    g.FillRectangle(b, r);
                }
            }

            // The outline is drawn only for tracked, focused or selected items; plain items get
            // only the inner highlight lines below.
            if (tracked || focusedItem || selected)
            {
                using (Pen p = new Pen(gradBorder))
                {
                    g.DrawLine(p, r.Left + gap, r.Top, r.Right - rightGap, r.Top);
                    g.DrawLine(p, r.Left + gap, r.Bottom - 1, r.Right - rightGap, r.Bottom - 1);

                    if (drawFocusEnd)
                        g.DrawLine(p, r.Right - 1, r.Top + 1, r.Right - 1, r.Bottom - 2);

                    if (drawFocusStart)
                        g.DrawLine(p, r.Left, r.Top + 1, r.Left, r.Bottom - 2);
                }
            }

            // The inner lines sit one pixel inside. Their gap of -1 and rightGap of 0 push them
            // back out toward the outer corners when no end is drawn, and with ends the values 0
            // and 1 keep them within the side lines.
            r.Inflate(-1, -1);
            gap = -1;
            rightGap = 0;
            if (drawFocusEnd)
                rightGap = 1;

            if (drawFocusStart)
                gap = 0;

            // The translucent white inner lines, at alpha 102, are drawn for every item, including
            // those with no state.
            using (Pen p = new Pen(Color.FromArgb(102, Color.White)))
            {
                g.DrawLine(p, r.Left + gap, r.Top, r.Right - rightGap, r.Top);
                g.DrawLine(p, r.Left + gap, r.Bottom - 1, r.Right - rightGap, r.Bottom - 1);


                if (drawFocusEnd)
                    g.DrawLine(p, r.Right - 1, r.Top + 1, r.Right - 1, r.Bottom - 2);

                if (drawFocusStart)
                    g.DrawLine(p, r.Left, r.Top + 1, r.Left, r.Bottom - 2);
            }

            return true;
        }

        public override bool SupportsCustomListItemBackground()
        {
            // Returning true announces the custom item painting in PaintListItemBackground.
            return true;
        }

        public override bool PaintToolStripButtonText(Graphics g, string text, Font font, Rectangle r, TextFormatFlags alignement, DrawItemState state)
        {
            // States are matched exactly, so combined flags such as Selected with Focus fall
            // through to false. The last argument grows with emphasis: 0 for None, 4 for Default,
            // 8 for HotLight and 10 for Selected.
            switch (state)
            {
                case DrawItemState.None:
                    ControlTools.DrawGlowText(g, r, text, font, ToolStripButtonTextColor, Color.White, alignement, 0);
                    return true;

                case DrawItemState.Default:
                    ControlTools.DrawGlowText(g, r, text, font, ToolStripButtonTextColor, Color.White, alignement, 4);
                    return true;

                case DrawItemState.Disabled:
                    // Disabled text is gray with a transparent glow color, so no glow shows.
                    ControlTools.DrawGlowText(g, r, text, font, Color.Gray, Color.Transparent, alignement, 0);
                    return true;

                case DrawItemState.Selected:
                    ControlTools.DrawGlowText(g, r, text, font, ToolStripButtonTextColor, Color.White, alignement, 10);
                    return true;

                case DrawItemState.HotLight:
                    ControlTools.DrawGlowText(g, r, text, font, ToolStripButtonTextColor, Color.White, alignement, 8);
                    return true;

                case DrawItemState.Grayed | DrawItemState.Selected:
                case DrawItemState.Grayed:
                    return false;
            }

            return false;
        }

        public override bool PaintMenuStripBackground(Graphics g, Rectangle rect)
        {
            // gradEdge is a ShadePixels mix of the bottom and top gradients with 50, so the strip
            // fades from BottomGradient toward a color between the two.
            Color gradEdge = ControlTools.ShadePixels(BottomGradient, TopGradient, 50);
            ControlTools.DrawGradient(g, rect, BottomGradient, gradEdge, false);

            // A white overlay runs from transparent at the top to alpha 120 at the bottom,
            // lightening the lower part of the strip.
            using (LinearGradientBrush b = new LinearGradientBrush(rect, Color.FromArgb(0, Color.White), Color.FromArgb(120, Color.White), 90))
            {
                g.FillRectangle(b, rect);
            }


            // The bottom line uses the border color at alpha 120, so it blends with the
            // background.
            using (Pen p = new Pen(Color.FromArgb(120, ControlBorderColor)))
                g.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);


            return true;
        }

        public override void PaintToolStripBackground(ISkinable sender, PaintRectArgs e)
        {
            Rectangle r = e.Bounds;
            // The bounds are moved to the origin, so (5, 3, 100, 25) becomes (0, 0, 100, 25) and
            // the gradient is painted in the strip's own coordinates wherever Bounds sits.
            r.Offset(-r.Left, -r.Top);

            DrawVistaGradient(e.Graphics, r, TopGradient, BottomGradient);

            e.Handled = true;
        }

        public override bool PaintToolStripButtonBackground(Graphics g, Rectangle r, DrawItemState state)
        {
            // The custom button look applies only when ControlTools reports the Aero theme on
            // Windows Vista or later; otherwise the base renderer paints it.
            if (ControlTools.IsWindowsVista && ControlTools.IsAeroThemeActive)
            {
                // Any disabled bit returns true with nothing drawn, so disabled buttons show only
                // the strip background.
                if ((state & DrawItemState.Disabled) != 0)
                    return true;

                // Exact matches only. Other states, including None or combined flags, skip the
                // drawing but still return true.
                if (state == DrawItemState.Checked || state == DrawItemState.HotLight || state == DrawItemState.Selected)
                {
                    // The fill and the inner light outline use the rectangle shrunk by one. The
                    // inner lines start and end one pixel short of each corner, which clips the
                    // corners.
                    r.Inflate(-1, -1);

                    if (state == DrawItemState.HotLight)
                    {
                        using (LinearGradientBrush b = new LinearGradientBrush(r, Color.FromArgb(249,225,137), Color.FromArgb(251,247,215), 90))
                        {
                            b.Blend = ControlTools.GetBlend(91, 5);
                            g.FillRectangle(b, r);
                        }

                        using (Pen p = new Pen(Color.FromArgb(252, 248, 230)))
                        {
                            g.DrawLine(p, r.Left + 1, r.Top, r.Right - 1, r.Top);
                            g.DrawLine(p, r.Right, r.Top + 1, r.Right, r.Bottom - 1);
                            g.DrawLine(p, r.Left, r.Top + 1, r.Left, r.Bottom - 1);
                            g.DrawLine(p, r.Left + 1, r.Bottom, r.Right - 1, r.Bottom);
                        }
                    }
                    else
                    {
                        using (Brush b = new SolidBrush(Color.FromArgb(255,216,108)))
                        {
                            g.FillRectangle(b, r);
                        }
                    }

                    // The rectangle is restored for the outer outline, which also leaves its
                    // corners empty for a rounded look.
                    r.Inflate(1, 1);

                    using (Pen p = new Pen(Color.FromArgb(240, 206, 82)))
                    {
                        g.DrawLine(p, r.Left + 1, r.Top, r.Right - 1, r.Top);
                        g.DrawLine(p, r.Right, r.Top + 1, r.Right, r.Bottom - 1);
                        g.DrawLine(p, r.Left, r.Top + 1, r.Left, r.Bottom - 1);
                        g.DrawLine(p, r.Left + 1, r.Bottom, r.Right - 1, r.Bottom);
                    }
                }

                return true;
            }
            else
            {
                return base.PaintToolStripButtonBackground(g, r, state);
            }
        }

        /// <summary>
        /// Virtual so a derived skin can recolor the text in PaintTitleLabel and
        /// PaintToolStripButtonText at once.
        /// </summary>
        public virtual Color ToolStripButtonTextColor
        {
            get
            {
                return Color.FromArgb(30, 57, 91);
            }
        }

        /// <summary>
        /// Mixed into the hot and focused textbox borders in PaintTextBoxBorder.
        /// </summary>
        public override Color HighlightColor
        {
            get
            {
                return Color.FromArgb(255, 217, 108);
            }
        }

        public override Color ControlBorderColor
        {
            get
            {
                return Color.FromArgb(159, 178, 199);
            }
        }
        public override Color ControlColor
        {
            get
            {
                return Color.FromArgb(207, 221, 238);
            }
        }
        public override Color TopGradient
        {
            get
            {
                return Color.FromArgb(243, 249, 255);
            }
        }
        public override Color BottomGradient
        {
            get
            {
                return Color.FromArgb(216, 228, 242);
            }
        }
        public override Color ControlWindowColor
        {
            get
            {
                return Color.White;
            }
        }
        public override Color GroupTextColor
        {
            get
            {
                return Color.FromArgb(30, 57, 91);
            }
        }
        /// <summary>
        /// The tab colors simply return the general border and gradient colors, so tabs, header
        /// items and drop-down margins follow any change to those properties.
        /// </summary>
        public override Color TabControlBorder
        {
            get
            {
                return ControlBorderColor;
            }
        }
        public override Color TabBottomGradient
        {
            get
            {
                return BottomGradient;
            }
        }
        public override Color TabTopGradient
        {
            get
            {
                return TopGradient;
            }
        }
        public override Color NavigationHeaderForeColor
        {
            get
            {
                return Color.DarkBlue;
            }
        }

        public override bool PaintNavigationHeaderBackground(Graphics g, Rectangle bounds, bool drawBorder)
        {
            Color gcB = ControlTools.ShadePixels(ControlTools.ColorDarkMixBtnFace, ControlTools.ColorControlBorder, 66);
            Color gcE = ControlTools.ShadePixels(ControlTools.ColorDarkMixBtnFace, ControlTools.ColorControlBorder, 33);
            gcB = TopGradient;
            gcE = BottomGradient;

            // The header is a vertical gradient from TopGradient to BottomGradient, shaped by
            // GetBlend(50, 15), with an outline in ControlBorderColor drawn over the bounds.
            using (LinearGradientBrush b = new LinearGradientBrush(bounds, gcB, gcE, 90))
            {
                b.Blend = ControlTools.GetBlend(50, 15);
                g.FillRectangle(b, bounds);
            }

            using (Pen p = new Pen(ControlBorderColor))
                g.DrawRectangle(p, bounds);


            return true;
        }
    }
}
