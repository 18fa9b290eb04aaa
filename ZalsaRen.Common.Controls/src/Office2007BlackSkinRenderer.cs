/*
 * Paints a gray skin on top of Office2007BlueSkinRenderer, using fixed palette colors from its
 * property overrides instead of colors derived from a base. The void paint methods set Handled on
 * their argument objects. Tab page and tab item painting hand left- and right-aligned tabs back to
 * the base class. The bool paint methods return true for the DrawItemState values they list and
 * false for any other value. Menu strip button backgrounds are cut from a bitmap resource that is
 * loaded on first use and then kept in a field.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Ralbenex.Common.Controls.UI.Properties;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using ZalsaRen.Common.Controls.Welcome;
using System.ComponentModel;

namespace ZalsaRen.Common.Controls
{
    [DisplayName("Office 2007 Black")]
    [DesignerCategory("Code")]
    public class Office2007BlackSkinRenderer : Office2007BlueSkinRenderer
    {
        /// <summary>
        /// Adds 16 pixels to each tab's width in CalcTabItemSize; no member shown here changes it.
        /// </summary>
        bool _drawRoundTabs = true;
        /// <summary>
        /// Size of the arc's bounding square at the top-left corner of the tab outline;
        /// PaintTabItemBackground also uses half of it to offset the straight segments.
        /// </summary>
        int _angleSize = 10;
        /// <summary>
        /// Extra inset in pixels for where the slanted right edge of the tab outline starts.
        /// </summary>
        int _rightBottom = 8;
        /// <summary>
        /// Cache for TaskBarButtonSkin; it stays null until the first read.
        /// </summary>
        Image _taskBarButtonSkin;

        //Adds rounded-edge borders to text boxes
        public override bool SupportsRoundBordersTextBox()
        {
            return true;
        }

        public override bool SupportsTextBoxBackgroundPainting()
        {
            return true;
        }

        public override void PaintComboBoxButtonBackground(ISkinable sender, PaintStateArgs e, ControlState comboBoxState)
        {
            // Only an exact None state gets the text-box style background. Any other state,
            // including a combination of flags, gets the inherited button background.
            if (e.State == DrawItemState.None)
            {
                PaintControlStateArgs arg = new PaintControlStateArgs(e.Graphics, e.Bounds, comboBoxState);
                PaintTextBoxBackground(sender, arg);
            }
            else
                PaintButtonBackground(sender, e);
            e.Handled = true;
        }

        public override void PaintTextBoxBackground(ISkinable sender, PaintControlStateArgs e)
        {
            // Handled is set before the size check, so a zero-width or zero-height box still
            // counts as painted even though nothing is drawn.
            e.Handled = true;
            Rectangle r = e.Bounds;
            ControlState s = e.State;
            if (r.Width == 0 || r.Height == 0)
                return;

            Color topColor = ControlWindowColor;

            // With the palette below, the top color is white (ControlWindowColor) unless the box
            // is disabled, in which case it is gray 205.
            if (s == ControlState.Disabled)
                topColor = ControlColor;

            // The bottom color is a mix of the gray and white with weight 33. Focus replaces it
            // with plain white, and the hot state uses weight 15.
            Color bottomColor = ControlTools.ShadePixels(ControlColor, this.ControlWindowColor, 33);
            if (s == ControlState.FocusedOrSelected)
                bottomColor = this.ControlWindowColor;
            if (s == ControlState.Hot)
                bottomColor = ControlTools.ShadePixels(ControlColor, this.ControlWindowColor, 15);
            // A 90-degree angle runs the gradient vertically across r. The blend from GetBlend(15,
            // 45) changes how the two colors are spread along it.
            using (LinearGradientBrush brush = new LinearGradientBrush(r, bottomColor, topColor, 90))
            {
                brush.Blend = ControlTools.GetBlend(15, 45);
                e.Graphics.FillRectangle(brush, r);
            }
        }

        public override void PaintTextBoxBorder(ISkinable sender, PaintControlStateArgs e)
        {
            e.Handled = true;
            Rectangle r = e.Bounds;
            ControlState s = e.State;
            // The box must be at least 2 pixels wide and 1 pixel high, or nothing is drawn.
            if (r.Width <= 1 || r.Height <= 0)
                return;

            // DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the
            // outline inside Bounds. For bounds of 100×20, r becomes 99×19, and the inner
            // rectangle becomes 97×17 at offset (1,1).
            r.Width--;
            r.Height--;
            Color innerBorderColor = ControlTools.ShadePixels(ControlColor, this.ControlWindowColor, 15);
            r.Inflate(-1, -1);
            using (Pen p = new Pen(innerBorderColor))
            {
                e.Graphics.DrawRectangle(p, r);
            }

            // Restores the 99×19 rectangle so the outer border goes around the inner one.
            r.Inflate(1, 1);
            if (s == ControlState.Hot || s == ControlState.FocusedOrSelected)
            {
                // Hot and focused boxes get a solid rounded border mixed toward HighlightColor,
                // with weight 40 when hot and 25 when focused.
                Color outerBorderColor = ControlTools.ShadePixels(ControlBorderColor, this.HighlightColor, 40);
                if (s == ControlState.FocusedOrSelected)
                    outerBorderColor = ControlTools.ShadePixels(ControlBorderColor, this.HighlightColor, 25);
                ControlTools.DrawRoundedRect(e.Graphics, r, outerBorderColor);
            }
            else 
            {
                Color outerBorderColor = ControlTools.ShadePixels(ControlColor, ControlBorderColor, 60);
                // The gradient rectangle is made one pixel taller than the rectangle the rounded
                // border is drawn on, so the gradient reaches the border's bottom line. The height
                // is then put back before drawing.
                r.Height++;
                using (LinearGradientBrush brush = new LinearGradientBrush(r, ControlBorderColor, outerBorderColor, 90))
                {
                    using (Pen p = new Pen(brush))
                    {
                        r.Height--;
                        ControlTools.DrawRoundedRect(e.Graphics, r, p);
                    }
                }
            }
        }

        //Tab page spacing
        public override int CalcTabItemSize(int baseWidth)
        {
            // Example: a base width of 60 becomes 76 while _drawRoundTabs is true.
            if (_drawRoundTabs)
                return baseWidth + 16;
            else
                return baseWidth;
        }

        //Move tabstrip
        public override int CalcTabItemDecal(int basePosition)
        {
            return basePosition;
        }

        //Tab page spacing
        public override int TabSpacing
        {
            get
            {
                return -7;
            }
        }

        public override void PaintTabPageBackground(ISkinable sender, PaintTabArgs e)
        {
            // Side tabs keep the inherited look; only top and bottom alignments use the painting
            // below.
            if (e.Alignment == TabAlignment.Left || e.Alignment == TabAlignment.Right)
            {
                base.PaintTabPageBackground(sender, e);
                return;
            }

            Rectangle r = e.Bounds;
            if (e.PaintBorders)
            {
                // Leaves room for the border and the 2-pixel shadow drawn later inside the
                // original bounds.
                r.Width -= 2;
                r.Height -= 2;
            }

            if (r.Width > 0 && r.Height > 0)
            {
                // The fill goes from TabTopGradient down to a color halfway toward
                // TabBottomGradient, so the page never reaches the full bottom color.
                Color bottomColor = ControlTools.ShadePixels(TabTopGradient, TabBottomGradient, 50);
                using (LinearGradientBrush brush = new LinearGradientBrush(r, TabTopGradient, bottomColor, 90))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
            }

            if (e.PaintBorders)
            {
                // The rectangle is shrunk again because DrawRectangle adds one pixel. A rectangle
                // left only 1 pixel high is drawn as a single top line.
                r.Width--;
                r.Height--;
                using (Pen p = new Pen(this.TabControlBorder))
                {
                    if (r.Height == 1)
                        e.Graphics.DrawLine(p, r.Left, r.Top, r.Right, r.Top);
                    else
                        e.Graphics.DrawRectangle(p, r);
                }

                // Shadows are only drawn when the shrunk rectangle still has width and more than
                // one pixel of height.
                if (r.Width > 0 && r.Height > 1)
                    ControlTools.DrawShadows(e.Graphics, r, 2);
            }

            e.Handled = true;
        }

        public override void AdjustTabItemTextRect(ref Rectangle rcItem)
        {
            // Narrows the text area by 10 pixels, which keeps text to the left of the slanted
            // right edge that PaintTabItemBackground draws.
            rcItem.Width -= 10;
        }

        public override void PaintTabItemBackground(ISkinable sender, PaintTabItemArgs e)
        {
            if (e.Alignment == TabAlignment.Left || e.Alignment == TabAlignment.Right)
            {
                base.PaintTabItemBackground(sender, e);
                return;
            }

            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;
            if (e.State != DrawItemState.Selected)
            {
                // Unselected tabs are drawn as a fixed 20-pixel strip from Y = 1 (1 below their own
                // top for bottom tabs), lower than the selected tab, which keeps its full bounds.
                if (e.Alignment == TabAlignment.Bottom)
                    rect.Y += 1;
                else
                    rect.Y = 1;
                rect.Height = 20;
            }

            // r2 is used only as the rectangle for the unselected gradient brush. It is inset by
            // one, one pixel taller, and 4 pixels wider (added later), so for an 80×20 tab it is
            // 82×19.
            Rectangle r2 = rect;
            r2.Inflate(-1, -1);
            r2.Height++;

            using (GraphicsPath glassPath = new GraphicsPath())
            {
                // Worked trace for rect (0,1,80,20): the left edge rises from (0,21) to (0,5); the
                // arc rounds the top-left corner in the square (0,1,10,10); the top edge runs from
                // (4,1) to (64,1); the slanted right edge goes from (67,3) down to (79,21).
                // AddLine joins each segment to the previous end point, and CloseFigure closes the
                // bottom.
                glassPath.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top + _angleSize / 2 - 1);
                glassPath.AddArc(rect.Left, rect.Top, _angleSize, _angleSize, 180, 90);
                glassPath.AddLine(rect.Left + _angleSize / 2 - 1, rect.Top, rect.Right - _angleSize / 2 - _rightBottom - 3, rect.Top);
                glassPath.AddLine(rect.Right - _angleSize / 2 - _rightBottom, rect.Top + 2, rect.Right - 1, rect.Bottom);
                glassPath.CloseFigure();

                r2.Width += 4;

                // The fill depends on the exact state. Hot tabs get a solid mix weighted 66, the
                // selected tab gets solid TabTopGradient, and all other states get a vertical
                // gradient.
                if (e.State == DrawItemState.HotLight)
                {
                    Color c = ControlTools.ShadePixels(TabTopGradient, TabBottomGradient, 66);
                    using (SolidBrush brush = new SolidBrush(c))
                    {
                        g.FillPath(brush, glassPath);
                    }
                }
                else if (e.State == DrawItemState.Selected)
                {
                    using (SolidBrush brush = new SolidBrush(TabTopGradient))
                    {
                        g.FillPath(brush, glassPath);
                    }
                }
                else
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(r2, TabTopGradient, TabBottomGradient, 90f))
                    {
                        g.FillPath(brush, glassPath);
                    }
                }
                // Every state gets the same outline in TabControlBorder gray.
                using (Pen p = new Pen(this.TabControlBorder))
                {
                    g.DrawPath(p, glassPath);
                }
            }

            e.Handled = true;
        }

        public override void PaintTitleLabel(ISkinable sender, PaintTextArgs args)
        {
            Color textColor = Color.FromArgb(16, 16, 64);
            Rectangle textRect;
            // The fill fades from fully transparent TopGradient to white at alpha 96, so the
            // background shows through at the top.
            using (LinearGradientBrush brush = new LinearGradientBrush(args.Bounds, Color.FromArgb(0, TopGradient), Color.FromArgb(96, ControlWindowColor), 90f))
            {
                args.Graphics.FillRectangle(brush, args.Bounds);
            }
            using (Pen darkPen = new Pen(ControlBorderColor))
            {
                // A dark line two pixels above the bottom and a white line on the last row form a
                // ruled edge. The text rectangle is then shortened by one so the text does not
                // cover the white line.
                args.Graphics.DrawLine(darkPen, args.Bounds.Left, args.Bounds.Bottom - 2, args.Bounds.Right, args.Bounds.Bottom - 2);
            }
            using (Pen lightPen = new Pen(ControlWindowColor))
            {
                args.Graphics.DrawLine(lightPen, args.Bounds.Left, args.Bounds.Bottom - 1, args.Bounds.Right, args.Bounds.Bottom - 1);
            }
            textRect = args.Bounds;
            textRect.Height--;
            // The title font keeps the caller's font family but is always bold at 9.5 points. It
            // is created and disposed on each call.
            using (Font titleFont = new Font(args.Font.FontFamily.Name, 9.5f, FontStyle.Bold))
            {
                ControlTools.DrawGlowText(args.Graphics, textRect, args.Text, titleFont, textColor, Color.White, args.Format, 4);
            }
            args.Handled = true;
        }

        public override void PaintLabel(ISkinable sender, PaintStateTextArgs args)
        {
            // Draws the label in its own ForeColor with a white glow of 6.
            ControlTools.DrawGlowText(args.Graphics, args.Bounds, args.Text, args.Font, args.ForeColor, Color.White, args.Format, 6);
            args.Handled = true;
        }


        //Control border (for tab control border)
        public override Color TabControlBorder
        {
            get
            {
                return Color.FromArgb(129, 129, 129);
            }
        }

        public override Color ControlBorderColor
        {
            // Ties the general border color to the tab border, so both stay gray 129 and changing
            // TabControlBorder changes both.
            get { return TabControlBorder; }
        }

        public override Color TabTopGradient
        {
            get { return Color.FromArgb(243, 243, 243); }
        }

        public override Color TabBottomGradient
        {
            get { return Color.FromArgb(193, 196, 205); }
        }


        public override Color TopGradient
        {
            get
            {
                return Color.FromArgb(220, 220, 220);
            }
        }
        public override Color BottomGradient
        {
            get
            {
                return Color.FromArgb(182, 184, 184);
            }
        }
        //Control background color
        public override Color ControlWindowColor
        {
            get
            {
                return Color.White;
            }
        }
        public override Color ControlColor
        {
            get
            {
                return Color.FromArgb(205, 205, 205);
            }
        }
        


        #region TaskBar
        protected Image TaskBarButtonSkin
        {
            get
            {
                // Loads the resource image on the first read and returns the cached instance after
                // that.
                if (_taskBarButtonSkin == null)
                    _taskBarButtonSkin = Resources.TaskBarButtonSkin;

                return _taskBarButtonSkin;
            }
        }

        //Self design Buttons in toolbar
        public override bool PaintMenuStripButtonBackground(Graphics g, Rectangle r, DrawItemState state)
        {
            // Grows the area by one pixel in height and two pixels on every side. For example, a
            // 50×20 button at (10,5) is painted over (8,3) at 54×25.
            r.Height++;
            r.Inflate(2, 2);

            //Title Bar button color flattening
            switch (state)
            {
                // None, Default and Disabled are reported as painted without drawing anything, so
                // these states show no button background.
                case DrawItemState.None:
                case DrawItemState.Default:
                    return true;

                case DrawItemState.Disabled:
                    return true;

                case DrawItemState.Selected:
                    // Selected, Checked and HotLight differ only in the first number passed after
                    // the image (2, 3 and 1). All other DrawSkin arguments are the same for the
                    // three states.
                    ControlTools.DrawSkin(g, r, TaskBarButtonSkin, 2, 6, 4, 4, false,Color.FromArgb(255,0,255),200);
                    return true;

                case DrawItemState.Checked:
                    ControlTools.DrawSkin(g, r, TaskBarButtonSkin, 3, 6, 4, 4, false, Color.FromArgb(255, 0, 255), 200);
                    return true;

                case DrawItemState.HotLight:
                    ControlTools.DrawSkin(g, r, TaskBarButtonSkin, 1, 6, 4, 4, false, Color.FromArgb(255, 0, 255), 200);
                    return true;
            }
            // The switch only matches exact values, so a combination of flags or an unlisted state
            // returns false.
            return false;
        }

        //Self design Buttons in toolbar
        public override bool PaintToolStripButtonBackground(Graphics g, Rectangle r, DrawItemState state)
        {
            return base.PaintToolStripButtonBackground(g, r, state);
        }
        
        // Color of menu fonts in the Toolbar
        public override bool PaintMenuStripButtonText(Graphics g, string text, Font font, Rectangle r, TextFormatFlags alignement, DrawItemState state)
        {
            switch (state)
            {
                case DrawItemState.None:
                    // Normal and hot menu text is white, while Default and Selected text is black.
                    TextRenderer.DrawText(g, text, font, r, Color.White, Color.Transparent, alignement);
                    return true;

                case DrawItemState.Default:
                    TextRenderer.DrawText(g, text, font, r, Color.Black, Color.Transparent, alignement);
                    return true;

                case DrawItemState.Disabled:
                    // Disabled text is drawn twice: in black one pixel down and right, then in
                    // light gray at the original position, which gives an embossed look.
                    r.Offset(1, 1);
                    TextRenderer.DrawText(g, text, font, r, Color.Black, Color.Transparent, alignement);

                    r.Offset(-1, -1);
                    TextRenderer.DrawText(g, text, font, r, Color.LightGray, Color.Transparent, alignement);
                    return true;

                case DrawItemState.Selected:
                    TextRenderer.DrawText(g, text, font, r, Color.Black, Color.Transparent, alignement);
                    return true;

                case DrawItemState.HotLight:
                    TextRenderer.DrawText(g, text, font, r, Color.White, Color.Transparent, alignement);
                    return true;
            }
            return false;
        }

        //Color of text of an item in the Toolbar.
        public override bool PaintToolStripButtonText(Graphics g, string text, Font font, Rectangle r, TextFormatFlags alignement, DrawItemState state)
        {
            switch (state)
            {
                case DrawItemState.None:
                    // Normal and Default text gets a glow strength of 0 with a transparent glow
                    // color. Selected text gets a white glow of 6 and hot text a white glow of 4.
                    // Disabled text uses the same embossed two-pass drawing as the menu strip.
                    ControlTools.DrawGlowText(g, r, text, font, Color.Black, Color.Transparent, alignement,0);
                    return true;

                case DrawItemState.Default:
                    ControlTools.DrawGlowText(g, r, text, font, Color.Black, Color.Transparent, alignement, 0);
                    return true;

                case DrawItemState.Disabled:
                    r.Offset(1, 1);
                    TextRenderer.DrawText(g, text, font, r, Color.Black, Color.Transparent, alignement);

                    r.Offset(-1, -1);
                    TextRenderer.DrawText(g, text, font, r, Color.LightGray, Color.Transparent, alignement);
                    return true;

                case DrawItemState.Selected:
                    ControlTools.DrawGlowText(g, r, text, font, Color.Black, Color.White, alignement,6);
                    return true;

                case DrawItemState.HotLight:
                    ControlTools.DrawGlowText(g, r, text, font, Color.Black, Color.White, alignement,4);
                    return true;
            }
            return false;
        }
        #endregion
       

        //Text color in navigation pane
        public override void SetupWelcomeItem(WelcomeItemBase item)
        {
            // The base setup runs first, and the assignments below then overwrite its colors with
            // the dark gray gradient and white text with a black shadow.
            base.SetupWelcomeItem(item);
            item.GradientTop = Color.DarkGray;
            item.GradientBottom = ControlTools.ShadePixels(Color.Black, Color.DarkGray, 50);
            item.BorderColor = this.ControlBorderColor;
            item.TextColor = Color.White;
            item.TextShadowColor = Color.Black;
            // Passes null as the control, so the inherited text color cannot depend on a
            // particular control.
            item.ForeColor = this.GetWindowTextColor(null);
        }

        //Navigation panel bar color.
        public override bool PaintNavigationHeaderBackground(Graphics g, Rectangle bounds, bool drawBorder)
        {
            //Office2k7 WelcomePage LeftButton gradation setting
            Color bottomColor = ControlTools.ShadePixels(Color.Black, Color.DarkGray, 50);
            using (LinearGradientBrush brush = new LinearGradientBrush(bounds, Color.DarkGray, bottomColor, 90f))
            {
                // GetBlend(50, 15) sets the blend, changing how the colors are spread from dark
                // gray at the top to the darker mix at the bottom.
                brush.Blend = ControlTools.GetBlend(50, 15);
                g.FillRectangle(brush, bounds);
            }

            using (Pen p = new Pen(ControlBorderColor))
            {
                g.DrawRectangle(p, bounds);
            }
            return true;

        }

        public override bool PaintMenuStripBackground(Graphics g, Rectangle rect)
        {
            Color bottomColor = ControlTools.ShadePixels(Color.Black, Color.DarkGray, 50);
            // An angle of 0 makes this a horizontal gradient, from the darker mix on the left to
            // DarkGray on the right.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, bottomColor, Color.DarkGray, 0f))
            {
                g.FillRectangle(brush, rect);
            }
            return true;
        }

        
        public override void PaintToolStripBackground(ISkinable sender, PaintRectArgs e)
        {
            //Gradiation color of the tools and navigation bars.

            Rectangle r = e.Bounds;
            // Runs from the light tab color (243) at the top to BottomGradient (182,184,184) at
            // the bottom.
            using (LinearGradientBrush brush = new LinearGradientBrush(r, TabTopGradient, BottomGradient, 90))
            {
                e.Graphics.FillRectangle(brush, r);
            }
            e.Handled = true;
        }

        public override void PaintLine(ISkinable sender, PaintLineArgs e)
        {
            int _lstart = e.Bounds.Left;
            int _lend = e.Bounds.Right;
            int _vpos = e.Bounds.Top;
            int _vend = e.Bounds.Bottom;
            // Both lines go from Bounds' top-left corner to its bottom-right corner, so a straight
            // separator needs bounds with zero height when horizontal and zero width when
            // vertical.
            if (e.Horizontal)
            {
                using (Pen darkPen = new Pen(ControlBorderColor))
                {
                    e.Graphics.DrawLine(darkPen,
                        _lstart, _vpos, _lend, _vend);
                }
                using (Pen lightPen = new Pen(Color.White))
                {
                    // The white line sits one pixel below the dark one on a horizontal separator
                    // and one pixel to its right on a vertical one. Vertical lines are drawn
                    // partly transparent, at alpha 160 and 96.
                    e.Graphics.DrawLine(lightPen,
                        _lstart, _vpos + 1, _lend, _vend + 1);
                }
            }
            else
            {
                using (Pen darkPen = new Pen(Color.FromArgb(160, ControlBorderColor)))
                {
                    e.Graphics.DrawLine(darkPen,
                        _lstart, _vpos, _lend, _vend);
                }
                using (Pen lightPen = new Pen(Color.FromArgb(96, Color.White)))
                {
                    e.Graphics.DrawLine(lightPen,
                        _lstart + 1, _vpos, _lend + 1, _vend);
                }
            }
            e.Handled = true;
        }
    }
}
