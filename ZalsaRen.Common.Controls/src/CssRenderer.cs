/*
 * Paints Windows Forms controls from a CSS stylesheet. Each paint or query override maps a control
 * and its state to a selector, asks the CssParser for a matching CssClass, and lets that class
 * paint backgrounds, borders, shadows and text; when nothing matches, the call falls through to
 * the SystemSkinRenderer base. Instances come only from FromFile or FromCssString, which load the
 * stylesheet before returning. getClassHierarchy builds a control's class by merging, in order,
 * the selectors of its ancestors, its own selector with a state pseudo-class, and its own dot
 * class. Several colors, fonts and Supports flags are cached after their first lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Drawing2D = System.Drawing.Drawing2D;
using Header = System.Windows.Forms.VisualStyles.VisualStyleElement.Header;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Skin renderer whose look comes from a parsed stylesheet. Radio buttons and check boxes are
    /// drawn by hand from the derived control colors, and the scroll bar builds its palette from
    /// scrollbar-* properties. Everything else is delegated to CssClass painting.
    /// </summary>
    public class CssRenderer : SystemSkinRenderer
    {
        /// <summary>
        /// Cached colors. Color.Empty means "not found yet", so the getters below keep querying the
        /// parser on each access until the stylesheet yields a non-empty color, which is then kept
        /// for the life of the renderer.
        /// </summary>
        private Color _clrControl = Color.Empty;
        private Color _clrControlWindow = Color.Empty;
        private Color _clrControlBorder = Color.Empty;
        private Color _clrControlTextColor = Color.Empty;

        /// <summary>
        /// Holds the loaded stylesheet. It is created in the private constructor and filled by
        /// FromFile or FromCssString before any caller can reach a lookup.
        /// </summary>
        private CssParser css;
        /// <summary>
        /// Font built from the "body" rule, set lazily by the Font getter. It stays null while no
        /// "body" class exists.
        /// </summary>
        private Font _font;

        /// <summary>
        /// Draws a radio button in four layers: a gradient disc, an inner light ring, a translucent
        /// highlight for hot or pressed states, and a dot for checked states. The outer border goes
        /// on last. Handled is set so the base renderer draws nothing more.
        /// </summary>
        public override void PaintRadioButton(ISkinable sender, PaintRadioButtonArgs e)
        {
            // Midpoint between the control and window colors, computed by ControlTools.ShadePixels
            // with 50. It is used as the bottom color of the disc's gradient.
            Color contTrans = ControlTools.ShadePixels(ControlColor, ControlWindowColor, 50);

            Graphics g = e.Graphics;

            // Anti-aliasing is switched on for the round shapes, and the caller's mode is restored
            // at the end so later painting on the same Graphics is unaffected.
            Drawing2D.SmoothingMode prevMode = g.SmoothingMode;
            g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;

            Rectangle rect = e.Bounds;
            // GDI+ outlines cover width+1 by height+1 pixels, so the rectangle is shrunk by one to
            // keep the outer ellipse inside e.Bounds.
            rect.Width--;
            rect.Height--;

            // The unshrunk ellipse is kept for the final border, which is drawn after every fill
            // so that no fill covers it.
            Rectangle rectOuter = rect;

            using (Drawing2D.GraphicsPath path = new Drawing2D.GraphicsPath())
            {
                path.AddEllipse(rect);
                // A 90 degree angle runs the gradient top to bottom, from the window color at the
                // top to contTrans at the bottom.
                using (Drawing2D.LinearGradientBrush brush = new Drawing2D.LinearGradientBrush(rect, ControlWindowColor, contTrans, 90f))
                {
                    g.FillPath(brush, path);
                }
            }
            // The inner light ring sits one pixel inside the outer edge. Later overlays and the
            // dot are computed from this inset rectangle.
            rect.Inflate(-1, -1);
            using (Pen pen = new Pen(ControlWindowColor))
            {
                g.DrawEllipse(pen, rect);
            }

            // Hot states get a highlight overlay at alpha 90. Pressed states use alpha 190 below,
            // so pressing looks stronger than hovering.
            if (e.State == System.Windows.Forms.VisualStyles.RadioButtonState.CheckedHot ||
                e.State == System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedHot)
            {
                using (Drawing2D.GraphicsPath path = new Drawing2D.GraphicsPath())
                {
                    path.AddEllipse(rect);
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(90, HighlightColor)))
                    {
                        g.FillPath(brush, path);
                    }

                }
            }
            else if (e.State == System.Windows.Forms.VisualStyles.RadioButtonState.CheckedPressed ||
                e.State == System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedPressed)
            {
                using (Drawing2D.GraphicsPath path = new Drawing2D.GraphicsPath())
                {
                    path.AddEllipse(rect);
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(190, HighlightColor)))
                    {
                        g.FillPath(brush, path);
                    }
                }
            }

            // Checked states add a dot inset two more pixels in the window text color. For 13x13
            // bounds: rect (0,0,12,12), then the ring at (1,1,10,10), then the dot at (3,3,6,6).
            if (e.State == System.Windows.Forms.VisualStyles.RadioButtonState.CheckedDisabled ||
                e.State == System.Windows.Forms.VisualStyles.RadioButtonState.CheckedHot ||
                e.State == System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal ||
                e.State == System.Windows.Forms.VisualStyles.RadioButtonState.CheckedPressed)
            {
                rect.Inflate(-2, -2);
                using (SolidBrush brush = new SolidBrush(GetWindowTextColor(sender)))
                {
                    g.FillEllipse(brush, rect);
                }
            }

            // The outer border is drawn on the saved full rectangle, on top of the gradient and
            // the overlays.
            using (Pen pen = new Pen(ControlBorderColor))
            {
                g.DrawEllipse(pen, rectOuter);
            }
            g.SmoothingMode = prevMode;
            e.Handled = true;
        }

        /// <summary>
        /// Draws a check box as a gradient square with a border and, when enabled, an inner light
        /// frame. It then adds a hot or pressed overlay and either a two-stroke check mark for
        /// checked states or a filled square for mixed states. Handled is set at the end.
        /// </summary>
        public override void PaintCheckBox(ISkinable sender, PaintCheckBoxArgs e)
        {
            Color contTrans = ControlTools.ShadePixels(ControlColor, ControlWindowColor, 50);
            // Background color used for disabled states: a 50 blend of the control and border
            // colors in place of the window color.
            Color unableTrans = ControlTools.ShadePixels(ControlColor, ControlBorderColor, 50);

            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;
            rect.Width--;
            rect.Height--;

            // Only the three *Disabled states count as disabled. Every other CheckBoxState is
            // treated as enabled.
            bool enab = !(e.State == System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.MixedDisabled ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);

            // Disabled boxes fade from unableTrans. Enabled ones start from the window color. Both
            // end at contTrans.
            ControlTools.DrawGradient(g, rect, !enab ? unableTrans : ControlWindowColor, contTrans);
            using (Pen pen = new Pen(!enab ? ControlTools.ShadePixels(ControlColor, ControlBorderColor, 50) : ControlBorderColor))
            {
                g.DrawRectangle(pen, rect);
            }
            // The inner one-pixel frame is drawn only for enabled boxes. The rectangle is inset in
            // either case, so the following steps use the same geometry.
            rect.Inflate(-1, -1);
            if (enab)
            {
                using (Pen pen = new Pen(ControlWindowColor))
                {
                    g.DrawRectangle(pen, rect);
                }
            }

            // FillRectangle covers exactly Width by Height pixels, unlike the outline calls, so
            // the size lost earlier is added back. The overlay then reaches the inner edge of the
            // border.
            rect.Width++;
            rect.Height++;

            // Hot states use alpha 90 highlight and pressed states alpha 190, the same scheme as
            // the radio button.
            if (e.State == System.Windows.Forms.VisualStyles.CheckBoxState.CheckedHot ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.MixedHot ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedHot)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(90, HighlightColor)))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            else if (e.State == System.Windows.Forms.VisualStyles.CheckBoxState.CheckedPressed ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.MixedPressed ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedPressed)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(190, HighlightColor)))
                {
                    g.FillRectangle(brush, rect);
                }
            }

            // Check mark for 13x13 bounds: the fill rect is (1,1,11,11); inset by 2 and shrunk by
            // 1 it becomes (3,3,6,6). The strokes then run (3,6)→(6,9) and (6,9)→(9,3) with a 2 px
            // pen.
            if (e.State == System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.CheckedHot ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.CheckedPressed)
            {
                Drawing2D.SmoothingMode prevM = g.SmoothingMode;
                g.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;

                rect.Inflate(-2, -2);
                rect.Width--;
                rect.Height--;

                using (Pen pen = new Pen(GetWindowTextColor(sender), 2))
                {
                    g.DrawLine(pen, rect.Left, rect.Top + rect.Height / 2, rect.Left + rect.Width / 2, rect.Bottom);
                    g.DrawLine(pen, rect.Left + rect.Width / 2, rect.Bottom, rect.Right, rect.Top);
                }

                // These steps undo the check-mark inset in the reverse order of the changes above.
                rect.Width++;
                rect.Height++;
                rect.Inflate(2, 2);

                g.SmoothingMode = prevM;
            }
            else if (e.State == System.Windows.Forms.VisualStyles.CheckBoxState.MixedDisabled ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.MixedHot ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal ||
                e.State == System.Windows.Forms.VisualStyles.CheckBoxState.MixedPressed)
            {
                // Mixed states draw a solid square in the border color, two pixels inside the
                // overlay area.
                rect.Inflate(-2, -2);
                using (SolidBrush brush = new SolidBrush(ControlBorderColor))
                {
                    g.FillRectangle(brush, rect);
                }
                rect.Inflate(2, 2);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Builds a renderer from a stylesheet file. The parser is loaded before the instance is
        /// returned, so no lazy getter can run against an empty stylesheet.
        /// </summary>
        public static CssRenderer FromFile(string filename)
        {
            CssRenderer start = new CssRenderer();
            start.css.LoadFile(filename);
            return start;
        }

        /// <summary>
        /// Same as FromFile, but takes the stylesheet text directly.
        /// </summary>
        public static CssRenderer FromCssString(string text)
        {
            CssRenderer start = new CssRenderer();
            start.css.LoadCss(text);
            return start;
        }

        /// <summary>
        /// List-item classes keyed by their selector, filled by PaintListItemBackground. Only
        /// selectors that resolved to a class are stored.
        /// </summary>
        Dictionary<string, CssClass> _cache = new Dictionary<string, CssClass>();
        System.Collections.Hashtable _ch = new System.Collections.Hashtable();

        /// <summary>
        /// Private, so the two factory methods are the only way to get an instance.
        /// </summary>
        private CssRenderer()
        {
            css = new CssParser();
        }

        /// <summary>
        /// Fills rect with a two-color linear gradient. The vertical flag picks a 90 degree (top to
        /// bottom) or 0 degree (left to right) direction.
        /// </summary>
        protected static void PaintScrollbarGradient(Graphics g, Rectangle rect, Color clrTop, Color clrBottom, bool vertical)
        {
            Rectangle inflated = rect;

            // The brush rectangle is one pixel larger on every side, so the filled area lies
            // wholly inside the gradient's span and its edge pixels do not pick up wrapped colors.
            inflated.Inflate(1, 1);

            // LinearGradientBrush rejects a zero-sized rectangle. A rect too small to inflate to a
            // positive size is simply skipped.
            if (inflated.Height > 0 && inflated.Width > 0)
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(inflated, clrTop, clrBottom, vertical ? 90f : 0f))
                {
                    g.FillRectangle(b, rect);
                }
            }
        }

        /// <summary>
        /// Returns the named color from the class if the class exists and defines it as a non-empty
        /// color; otherwise returns defaultColor.
        /// </summary>
        private static Color GetColor(CssClass of, string name, Color defaultColor)
        {
            if (of != null)
            {
                Color clr = of.GetColor(name);
                if (clr != Color.Empty)
                    return clr;
            }
            return defaultColor;
        }

        /// <summary>
        /// Maps a control to the base selector used for it. Checks run in order and the first match
        /// wins; any other control gets "formbody". For example, a NumericUpDown maps to
        /// input[type="text"] and a Button to input[type="submit"].
        /// </summary>
        private string getClassOf(ISkinable skin)
        {
            if (skin is WizardHeader)
                return "wizard";
            else if (skin is Label || skin is RadioButton || skin is CheckBox || skin is TitleLabel)
                return "label";
            else if (skin is Panel)
                return "panel";
            else if (skin is TextBox || skin is RichTextBox || skin is ComboBox || skin is NumericUpDown || skin is ListView || skin is HtmlListBox)
                return "input[type=\"text\"]";
            else if (skin is Button)
                return "input[type=\"submit\"]";
            else
                return "formbody";
        }

        /// <summary>
        /// Paints one scroll bar part. The palette starts from the renderer's colors, is replaced
        /// wholesale when scrollbar-base-color is set, and is then overridden one entry at a time
        /// by the individual scrollbar-* properties.
        /// </summary>
        public override void PaintScollBar(ISkinable skin, PaintScrollBarArgs e)
        {
            Color clrMixBtnFace = ControlTools.ColorMixBtnFace;
            Color clrBtnFace = ControlColor;
            Color clrDarkMixBtnFace = ControlTools.ColorDarkMixBtnFace;
            Color clrWindow = ControlWindowColor;
            Color clrBorder = ControlBorderColor;
            Color clrHighlight = HighlightColor;
            Color clrControlText = GetControlTextColor(skin);

            // The class is resolved for the scroll bar's own control type, with a pseudo-class
            // taken from e.State.
            CssClass currentClass = getClassHierarchy(skin, getClassOf(skin), e.State);

            if (currentClass != null)
            {
                // A base color derives the whole palette: highlight at ×1.25, shadow at ×0.75 and
                // border at ×0.66 through ControlTools.MultiplyColor.
                Color clrScrollBase = currentClass.GetColor("scrollbar-base-color");
                if (clrScrollBase != Color.Empty)
                {
                    clrBtnFace = clrScrollBase;
                    // The 3D-light blend is computed before clrWindow is reassigned on the next
                    // line, so it mixes the renderer's window color with the base color.
                    clrMixBtnFace = ControlTools.ShadePixels(clrWindow, clrBtnFace, 50);
                    clrWindow = ControlTools.MultiplyColor(clrScrollBase, 1.25f);
                    clrDarkMixBtnFace = ControlTools.MultiplyColor(clrScrollBase, 0.75f);
                    clrBorder = ControlTools.MultiplyColor(clrScrollBase, 0.66f);
                }

                // Each specific property, when present, wins over the derived value. Absent ones
                // keep what the steps above produced.
                clrWindow = GetColor(currentClass, "scrollbar-highlight-color", clrWindow);
                clrMixBtnFace = GetColor(currentClass, "scrollbar-3dlight-color", clrMixBtnFace);
                clrBtnFace = GetColor(currentClass, "scrollbar-face-color", clrBtnFace);
                clrDarkMixBtnFace = GetColor(currentClass, "scrollbar-shadow-color", clrDarkMixBtnFace);
                clrBorder = GetColor(currentClass, "scrollbar-darkshadow-color", clrBorder);
                clrControlText = GetColor(currentClass, "scrollbar-arrow-color", clrControlText);
            }

            // Scroll bars are custom-painted only when custom borders are supported. Otherwise
            // Handled stays false and the default painting runs.
            if (SupportsCustomBorders())
            {
                Rectangle rect = e.Bounds;
                Graphics gr = e.Graphics;
                switch (e.Part)
                {
                    case ScrollBarPart.Background:
                        // e.Horizontal is passed as the vertical flag. A horizontal bar therefore
                        // gets a top-to-bottom gradient across its height, and a vertical bar a
                        // left-to-right one across its width.
                        PaintScrollbarGradient(gr, rect, clrMixBtnFace, clrWindow, e.Horizontal);
                        using (Pen p = new Pen(clrDarkMixBtnFace))
                        {
                            rect.Width--;
                            rect.Height--;
                            gr.DrawRectangle(p, rect);
                        }
                        break;
                    // Thumb: Selected paints the gradient entirely in the highlight color, and
                    // HotLight only its bottom color. The gradient is drawn one pixel inside, then
                    // the rounded border on the restored, outline-sized rectangle.
                    case ScrollBarPart.Thumb:
                        rect.Inflate(-1, -1);
                        Color topBorder = clrWindow;
                        Color bottomBorder = clrBtnFace;
                        if (e.State == DrawItemState.Selected)
                        {
                            topBorder = clrHighlight;
                            bottomBorder = clrHighlight;
                        }
                        else if (e.State == DrawItemState.HotLight)
                            bottomBorder = clrHighlight;
                        PaintScrollbarGradient(gr, rect, topBorder, bottomBorder, e.Horizontal);
                        rect.Inflate(1, 1);

                        rect.Width--;
                        rect.Height--;

                        ControlTools.DrawRoundedRect(gr, rect, clrBorder);

                        // Grip marks are three 2 px wide 3D bars, 3 px apart and inset 4 px from
                        // the long edges. They appear only when the thumb is longer than 15 px.
                        // Example: Left 10, Width 40 gives mid 30 and bars at x 27–29, 30–32 and
                        // 33–35.
                        if (e.Horizontal)
                        {
                            if (rect.Width > 15)
                            {
                                int mid = rect.Left + rect.Width / 2;
                                ControlTools.Draw3dRect(gr, Rectangle.FromLTRB(mid, rect.Top + 4, mid + 2, rect.Bottom - 4), clrBorder, clrWindow);
                                ControlTools.Draw3dRect(gr, Rectangle.FromLTRB(mid + 3, rect.Top + 4, mid + 2 + 3, rect.Bottom - 4), clrBorder, clrWindow);
                                ControlTools.Draw3dRect(gr, Rectangle.FromLTRB(mid - 3, rect.Top + 4, mid + 2 - 3, rect.Bottom - 4), clrBorder, clrWindow);
                            }
                        }
                        else
                        {
                            if (rect.Height > 15)
                            {
                                int mid = rect.Top + rect.Height / 2;
                                ControlTools.Draw3dRect(gr, Rectangle.FromLTRB(rect.Left + 4, mid, rect.Right - 4, mid + 2), clrBorder, clrWindow);
                                ControlTools.Draw3dRect(gr, Rectangle.FromLTRB(rect.Left + 4, mid - 3, rect.Right - 4, mid - 3 + 2), clrBorder, clrWindow);
                                ControlTools.Draw3dRect(gr, Rectangle.FromLTRB(rect.Left + 4, mid + 3, rect.Right - 4, mid + 3 + 2), clrBorder, clrWindow);
                            }
                        }
                        break;
                    // Both arrow buttons share one path. An Inactive button skips its background
                    // and border, but its arrow is still drawn, on the full bounds.
                    case ScrollBarPart.TopButton:
                    case ScrollBarPart.BottomButton:
                        if (e.State != DrawItemState.Inactive)
                        {
                            rect.Inflate(-1, -1);
                            Color topBorderBtn = clrWindow;
                            Color bottomBorderBtn = clrBtnFace;
                            if (e.State == DrawItemState.Selected)
                            {
                                topBorderBtn = clrHighlight;
                                bottomBorderBtn = clrHighlight;
                            }
                            else if (e.State == DrawItemState.HotLight)
                                bottomBorderBtn = clrHighlight;
                            PaintScrollbarGradient(gr, rect, topBorderBtn, bottomBorderBtn, e.Horizontal);
                            rect.Inflate(1, 1);

                            rect.Width--;
                            rect.Height--;

                            ControlTools.DrawRoundedRect(gr, rect, clrBorder);
                        }

                        // Disabled arrows use the border color and all others the arrow text
                        // color. TopButton points Ascending, BottomButton Descending, with
                        // orientation following the bar.
                        Color arrowCol = clrControlText;
                        if (e.State == DrawItemState.Disabled)
                            arrowCol = clrBorder;
                        using (Pen arrPen = new Pen(arrowCol))
                        {
                            ControlTools.DrawHeaderArrow(gr, rect, e.Part == ScrollBarPart.TopButton ? SortOrder.Ascending : SortOrder.Descending,
                                arrPen, 4, !e.Horizontal);
                        }
                        break;
                }
                // Marked handled for every part, including parts no case matches, whenever custom
                // borders are supported.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Font from the "body" rule, built once on top of the base font and then cached. With no
        /// "body" class the base font is returned and the lookup is retried on the next call.
        /// </summary>
        public override Font Font
        {
            get
            {
                if (_font == null)
                {
                    CssClass currentClass = css.GetClass("body");
                    if (currentClass != null)
                        _font = currentClass.CreateFont(base.Font);
                }

                if (_font != null)
                    return _font;
                return base.Font;
            }
        }

        /// <summary>
        /// Base color of the "body" rule, cached once found. Without one, the base color is
        /// returned and the stylesheet is queried again on the next access.
        /// </summary>
        public override Color ControlColor
        {
            get
            {
                if (_clrControl != Color.Empty)
                    return _clrControl;
                else
                {
                    CssClass currentClass = css.GetClass("body");
                    if (currentClass != null)
                    {
                        Color clr = currentClass.GetBaseColor();
                        if (clr != Color.Empty)
                        {
                            _clrControl = clr;
                            return _clrControl;
                        }
                    }
                    return base.ControlColor;
                }
            }
        }

        /// <summary>
        /// Base color of the focused text-input rule (input[type="text"]:active), cached in the
        /// same way as ControlColor.
        /// </summary>
        public override Color ControlWindowColor
        {
            get
            {
                if (_clrControlWindow != Color.Empty)
                    return _clrControlWindow;
                else
                {
                    CssClass currentClass = css.GetClass("input[type=\"text\"]:active");
                    if (currentClass != null)
                    {
                        Color clr = currentClass.GetBaseColor();
                        if (clr != Color.Empty)
                        {
                            _clrControlWindow = clr;
                            return _clrControlWindow;
                        }
                    }
                    return base.ControlWindowColor;
                }
            }
        }

        /// <summary>
        /// Looks up the "color" property on the control's resolved class, with no state
        /// pseudo-class. It falls back to the base color when the property is absent or parses to
        /// Color.Empty.
        /// </summary>
        public override Color GetWindowTextColor(ISkinable sender)
        {
            string cssClass = getClassOf(sender);
            Color clr = Color.Empty;
            CssClass currentClass = getClassHierarchy(sender, cssClass, (string)null);
            if (currentClass != null && currentClass.Content.ContainsKey("color"))
                clr = CssClass.ParseColor(currentClass.Content["color"]);

            if ((clr != Color.Empty))
                return clr;

            return base.GetWindowTextColor(sender);
        }
        /// <summary>
        /// Border color of the plain text-input rule, cached once non-empty; otherwise the base
        /// color is returned.
        /// </summary>
        public override Color ControlBorderColor
        {
            get
            {
                if (_clrControlBorder != Color.Empty)
                    return _clrControlBorder;
                else
                {
                    CssClass currentClass = css.GetClass("input[type=\"text\"]");
                    if (currentClass != null)
                    {
                        if (currentClass.GetBorderColor() != Color.Empty)
                            _clrControlBorder = currentClass.GetBorderColor();
                    }

                    if (_clrControlBorder != Color.Empty)
                        return _clrControlBorder;
                    return base.ControlBorderColor;
                }
            }
        }

        /// <summary>
        /// Caches SupportsRoundBordersTextBox. Only the presence of the border-radius key counts;
        /// its value is ignored.
        /// </summary>
        private bool? _supportsRoundBordersTextBox = null;

        public override bool SupportsRoundBordersTextBox()
        {
            if (!_supportsRoundBordersTextBox.HasValue)
            {
                CssClass currentClass = css.GetClass("input[type=\"text\"]");
                if (currentClass != null && currentClass.Content.ContainsKey("border-radius"))
                    _supportsRoundBordersTextBox = true;
                else
                    _supportsRoundBordersTextBox = false;
            }

            return _supportsRoundBordersTextBox.Value;
        }

        /// <summary>
        /// Control text and window text share one CSS source, the resolved class's "color"
        /// property.
        /// </summary>
        public override Color GetControlTextColor(ISkinable sender)
        {
            return GetWindowTextColor(sender);
        }

        /// <summary>
        /// Paints a control's shadow from its resolved class. IconButtons always use the
        /// submit-button selector. Controls with no resolved class go to the base renderer.
        /// </summary>
        public override void PaintControlShadow(ISkinable sender, PaintStateArgs e)
        {
            // IconButtons in any draw mode other than DrawLikeTransim return without painting and
            // without setting Handled.
            IconButton b = sender as IconButton;
            if (b != null && b.DrawMode != IconButton.IconButtonDrawMode.DrawLikeTransim)
                return;

            string cssClass = getClassOf(sender);


            CssClass currentClass = getClassHierarchy(sender, b != null ? "input[type=\"submit\"]" : cssClass, e.State);

            if (currentClass != null)
            {
                currentClass.PaintShadow(e.Graphics, e.Bounds);
                e.Handled = true;
            }
            else
                base.PaintControlShadow(sender, e);
        }

        /// <summary>
        /// Highlight color read from the box-shadow of the focused text input. The value is split
        /// on spaces and the fourth token is parsed as a color. For example, "0 0 4px #4d90fe"
        /// yields "#4d90fe". A color written with spaces inside it is split across several tokens.
        /// Nothing is cached.
        /// </summary>
        public override Color HighlightColor
        {
            get
            {
                CssClass currentClass = css.GetClass("input[type=\"text\"]:active");

                string boxShad;

                if ((currentClass != null) &&
                    (currentClass.Content.TryGetValue("box-shadow", out boxShad)))
                {
                    string[] arr = boxShad.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (arr.Length >= 4)
                    {
                        Color shade = CssClass.ParseColor(arr[3]);
                        if (shade != Color.Empty)
                            return shade;
                    }
                }
                return base.HighlightColor;
            }
        }

        /// <summary>
        /// Glow is reported for buttons when the pressed submit rule declares any box-shadow,
        /// whatever its value.
        /// </summary>
        public override bool SupportsActiveButtonGlow()
        {
            CssClass currentClass = css.GetClass("input[type=\"submit\"]:active");
            if ((currentClass != null) &&
                    (currentClass.Content.ContainsKey("box-shadow")))
            {
                return true;
            }
            return base.SupportsActiveButtonGlow();
        }

        /// <summary>
        /// Focus glow is reported when the focused text-input rule declares any box-shadow.
        /// </summary>
        public override bool SupportsFocusedControlGlow()
        {
            CssClass currentClass = css.GetClass("input[type=\"text\"]:active");
            if ((currentClass != null) &&
                    (currentClass.Content.ContainsKey("box-shadow")))
            {
                return true;
            }
            return base.SupportsFocusedControlGlow();
        }

        /// <summary>
        /// Custom list items are enabled by the mere existence of a listviewitem:hover rule, even
        /// though painting also uses the :active and plain rules.
        /// </summary>
        public override bool SupportsCustomListItemBackground()
        {
            CssClass currentClass = css.GetClass("listviewitem:hover");
            if (currentClass != null)
                return true;
            return base.SupportsCustomListItemBackground();
        }

        /// <summary>
        /// Picks listviewitem, :active or :hover, paints that class's background and border, and
        /// returns true. Returns the base result when no rule exists.
        /// </summary>
        public override bool PaintListItemBackground(Graphics g, Rectangle rcItem, bool selected, bool tracked, bool focusedItem, bool hasFocus, bool drawFocusStart, bool drawFocusEnd)
        {
            // Selection wins over tracking or focus. An item that is neither uses the plain
            // listviewitem rule.
            string listItemStyle = "listviewitem";
            if (selected)
                listItemStyle += ":active";
            else if (tracked | focusedItem)
                listItemStyle += ":hover";

            // A cache hit skips the parser. Misses are not cached, so an absent selector is looked
            // up again on every item paint.
            CssClass currentClass = _cache.ContainsKey(listItemStyle) ? _cache[listItemStyle] : css.GetClass(listItemStyle);

            if (currentClass != null)
            {
                _cache[listItemStyle] = currentClass;

                currentClass.PaintBackground(g, rcItem);
                currentClass.PaintBorder(g, rcItem, drawFocusStart, drawFocusEnd);
                return true;
            }
            return base.PaintListItemBackground(g, rcItem, selected, tracked, focusedItem, hasFocus, drawFocusStart, drawFocusEnd);
        }

        /// <summary>
        /// Either the listviewheader or the listviewheadercolumn rule is enough to turn on custom
        /// header painting.
        /// </summary>
        public override bool SupportsCustomListViewHeaders()
        {
            CssClass currentClass = css.GetClass("listviewheader");
            if (currentClass == null)
                currentClass = css.GetClass("listviewheadercolumn");
            if (currentClass != null)
                return true;
            return base.SupportsCustomListViewHeaders();
        }

        /// <summary>
        /// Paints one header item. Only the Normal, Hot and Pressed header elements are handled;
        /// any other element returns false so the caller paints it.
        /// </summary>
        public override bool PaintListViewHeaderItem(Graphics g, Rectangle rect, System.Windows.Forms.VisualStyles.VisualStyleElement element)
        {
            string headerItemStyle = "";
            if (element == Header.Item.Hot)
                headerItemStyle = ":hover";
            else if (element == Header.Item.Pressed)
                headerItemStyle = ":active";
            else if (element != Header.Item.Normal)
                return false;

            // When the listviewheader rule exists, the matching listviewheadercolumn rule is
            // merged into it. Otherwise the column rule is used alone.
            CssClass currentClass = css.GetClass("listviewheader" + headerItemStyle);
            if (currentClass == null)
                currentClass = css.GetClass("listviewheadercolumn" + headerItemStyle);
            else
                css.UpdateClass(currentClass, "listviewheadercolumn" + headerItemStyle);

            if (currentClass != null)
            {
                currentClass.PaintBackground(g, rect);
                currentClass.PaintBorder(g, rect);
                return true;
            }

            return base.PaintListViewHeaderItem(g, rect, element);
        }

        public override void SetupWelcomeItem(Welcome.WelcomeItemBase item)
        {
            base.SetupWelcomeItem(item);
        }

        /// <summary>
        /// Fore color from the navigationheader rule's "color", or the base color when it is absent
        /// or empty.
        /// </summary>
        public override Color NavigationHeaderForeColor
        {
            get
            {
                CssClass currentClass = css.GetClass("navigationheader");
                if (currentClass != null)
                {
                    Color clr = currentClass.GetColor("color");
                    if (clr != Color.Empty)
                        return clr;
                }
                return base.NavigationHeaderForeColor;
            }
        }

        /// <summary>
        /// Paints the navigation header text through the navigationheader class, passing the
        /// caller's font and color for that class to use.
        /// </summary>
        public override void PaintNavigationHeaderText(ISkinable sender, PaintTextArgs e)
        {
            CssClass currentClass = css.GetClass("navigationheader");
            if (currentClass != null)
            {
                currentClass.PaintText(e.Graphics, e.Bounds, e.Text, e.Font, e.ForeColor);
                e.Handled = true;
            }
            else
                base.PaintNavigationHeaderText(sender, e);
        }

        /// <summary>
        /// The border is painted only when the caller asks for it. The background is painted
        /// whenever the rule exists.
        /// </summary>
        public override bool PaintNavigationHeaderBackground(Graphics g, Rectangle bounds, bool drawBorder)
        {
            CssClass currentClass = css.GetClass("navigationheader");
            if (currentClass != null)
            {
                currentClass.PaintBackground(g, bounds);
                if (drawBorder)
                    currentClass.PaintBorder(g, bounds);
                return true;
            }
            else
                return base.PaintNavigationHeaderBackground(g, bounds, drawBorder);
        }

        /// <summary>
        /// Separator lines take the border of the titlelabel class resolved for the sender.
        /// </summary>
        public override void PaintLine(ISkinable sender, PaintLineArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;

            CssClass currentClass = getClassHierarchy(sender, "titlelabel", (string)null);
            if (currentClass != null)
            {
                currentClass.PaintBorder(g, rect);
                e.Handled = true;
            }
            else
                base.PaintLine(sender, e);
        }

        /// <summary>
        /// Title labels paint background, border and then text, so the text ends up on top.
        /// </summary>
        public override void PaintTitleLabel(ISkinable sender, PaintTextArgs e)
        {
            CssClass currentClass = getClassHierarchy(sender, "titlelabel", (string)null);

            if (currentClass != null)
            {
                currentClass.PaintBackground(e.Graphics, e.Bounds);
                currentClass.PaintBorder(e.Graphics, e.Bounds);
                currentClass.PaintText(e.Graphics, e.Bounds, e.Text, e.Font, e.ForeColor);
                e.Handled = true;
            }
            else
                base.PaintTitleLabel(sender, e);
        }

        /// <summary>
        /// Tool strip background from the toolstrip class, resolved through the sender's hierarchy.
        /// </summary>
        public override void PaintToolStripBackground(ISkinable sender, PaintRectArgs e)
        {
            CssClass currentClass = getClassHierarchy(sender, "toolstrip", (string)null);

            if (currentClass != null)
            {
                Rectangle rect = e.Bounds;
                // The painted area reaches 2 px past the right edge of the given bounds.
                rect.Width += 2;
                currentClass.PaintBackground(e.Graphics, rect);
                e.Handled = true;
            }
            else
                base.PaintToolStripBackground(sender, e);
        }

        /// <summary>
        /// Tool strip border from the same toolstrip class as its background.
        /// </summary>
        public override void PaintToolStripBorder(ISkinable sender, PaintRectArgs e)
        {
            CssClass currentClass = getClassHierarchy(sender, "toolstrip", (string)null);
            if (currentClass != null)
            {
                currentClass.PaintBorder(e.Graphics, e.Bounds);
                e.Handled = true;
            }
            else
                base.PaintToolStripBorder(sender, e);
        }

        /// <summary>
        /// Caches SupportsCustomBorders after the first call. Once set, the cached value is what
        /// gets returned.
        /// </summary>
        private bool? _tbcb = null;
        /// <summary>
        /// With a text-input rule, custom borders depend on that rule defining a border color.
        /// Without one, the answer is SupportsTextBoxBackgroundPainting's.
        /// </summary>
        public override bool SupportsCustomBorders()
        {
            if (!_tbcb.HasValue)
            {
                CssClass currentClass = css.GetClass("input[type=\"text\"]");
                if (currentClass != null)
                {
                    _tbcb = (currentClass.GetBorderColor() != Color.Empty);
                }
                else
                    _tbcb = SupportsTextBoxBackgroundPainting();

            }

            if (_tbcb.HasValue)
                return _tbcb.Value;

            return base.SupportsCustomBorders();
        }

        /// <summary>
        /// Caches SupportsTextBoxBackgroundPainting.
        /// </summary>
        private bool? _tbkp = null;

        /// <summary>
        /// True only when the hovered text-input rule has a "background" key. The result is fixed
        /// after the first call.
        /// </summary>
        public override bool SupportsTextBoxBackgroundPainting()
        {
            if (!_tbkp.HasValue)
            {
                CssClass currentClass = css.GetClass("input[type=\"text\"]:hover");

                if (currentClass != null)
                    _tbkp = currentClass.Content.ContainsKey("background");
                else
                    _tbkp = false;
            }

            if (_tbkp.HasValue)
                return _tbkp.Value;

            return false;
        }

        /// <summary>
        /// Fills a text box background from its state-resolved text-input class, with white as the
        /// fallback color passed to the class.
        /// </summary>
        public override void PaintTextBoxBackground(ISkinable sender, PaintControlStateArgs e)
        {
            CssClass currentClass = getClassHierarchy(sender, "input[type=\"text\"]", e.State);

            if (currentClass != null)
            {
                Rectangle rect = e.Bounds;
                currentClass.PaintBackground(e.Graphics, rect, Color.White);
                e.Handled = true;
            }
            else
                base.PaintTextBoxBackground(sender, e);
        }

        /// <summary>
        /// Fills the interior one pixel inside the bounds with the class background, falling back
        /// to the window color, then draws the border on the full bounds.
        /// </summary>
        public override void PaintTextBoxBorder(ISkinable sender, PaintControlStateArgs e)
        {
            CssClass currentClass = getClassHierarchy(sender, "input[type=\"text\"]", e.State);

            if (currentClass != null)
            {
                Rectangle rect = e.Bounds;
                rect.Inflate(-1, -1);
                currentClass.PaintBackground(e.Graphics, rect, SystemColors.Window);
                currentClass.PaintBorder(e.Graphics, e.Bounds);
                e.Handled = true;
            }
            else
                base.PaintTextBoxBorder(sender, e);
        }

        /// <summary>
        /// Panel backgrounds use the sender's own selector, or the text-input selector when that
        /// resolves to nothing.
        /// </summary>
        public override void PaintPanelBackground(ISkinable sender, PaintRectArgs e)
        {
            string cssClass = getClassOf(sender);

            CssClass currentClass = getClassHierarchy(sender, cssClass, (string)null);
            if (currentClass == null)
                currentClass = getClassHierarchy(sender, "input[type=\"text\"]", (string)null);

            if (currentClass != null)
            {
                currentClass.PaintBackground(e.Graphics, e.Bounds, SystemColors.Window);

                // Only rounded rules get a border here, drawn one pixel outside the bounds.
                if (currentClass.GetBorderRadius() > 0)
                {
                    Rectangle rct = e.Bounds;
                    rct.Inflate(1, 1);
                    currentClass.PaintBorder(e.Graphics, rct);
                }
                e.Handled = true;
            }
            else
                base.PaintPanelBackground(sender, e);
        }

        /// <summary>
        /// Paints a control border from the control's state-resolved class, falling back to the
        /// text-input class. Returns true when a class was used.
        /// </summary>
        public override bool PaintControlBorder(ISkinable sender, Graphics g, Rectangle rect, ControlState state, int borderWidth)
        {
            // Tool strip text boxes with rounded borders first get the tool strip background
            // painted behind them, so the corners outside the rounded border show the strip.
            if (sender != null && sender is ToolStripTextBoxEx.ToolStripTextBoxControl && SupportsRoundBordersTextBox())
                PaintToolStripBackground(sender, new PaintRectArgs(g, rect));

            string cssClass = getClassOf(sender);
            CssClass currentClass = getClassHierarchy(sender, cssClass, state);

            if (currentClass == null)
                currentClass = getClassHierarchy(sender, "input[type=\"text\"]", state);

            if (currentClass != null)
            {
                // Borders wider than one pixel also fill the interior one pixel in, with the
                // window color as fallback. The rectangle is restored before the border is drawn.
                if (borderWidth > 1)
                {
                    rect.Inflate(-1, -1);

                    currentClass.PaintBackground(g, rect, SystemColors.Window);

                    rect.Inflate(1, 1);
                }
                currentClass.PaintBorder(g, rect);
                return true;
            }

            return base.PaintControlBorder(sender, g, rect, state, borderWidth);
        }

        /// <summary>
        /// Resolved with no control, so no ancestors are merged; true when a "body" or "tabbody"
        /// rule exists.
        /// </summary>
        public override bool SupportsFormBackgroundPainting()
        {
            CssClass currentClass = getClassHierarchy(null, "body", (string)null);
            if (currentClass == null)
                currentClass = getClassHierarchy(null, "tabbody", (string)null);

            return currentClass != null;
        }

        /// <summary>
        /// Wizard header background from the "wizard" class. The border is drawn only when
        /// PaintBorders is set.
        /// </summary>
        public override void PaintWizardHeaderBackground(ISkinable sender, PaintTabArgs e)
        {
            CssClass currentClass = getClassHierarchy(sender, "wizard", (string)null);

            if (currentClass != null)
            {
                Rectangle r = e.Bounds;
                currentClass.PaintBackground(e.Graphics, r);
                if (e.PaintBorders)
                    currentClass.PaintBorder(e.Graphics, e.Bounds);

                e.Handled = true;
            }
            else
                base.PaintWizardHeaderBackground(sender, e);
        }

        /// <summary>
        /// Tab page background. Top and bottom tabs use "tabbody"; left and right tabs use
        /// "verticaltab" when borders are painted and "verticaltabbody" otherwise.
        /// </summary>
        public override void PaintTabPageBackground(ISkinable sender, PaintTabArgs e)
        {
            string tabClass = "tabbody";
            if (e.Alignment == TabAlignment.Left || e.Alignment == TabAlignment.Right)
            {
                if (e.PaintBorders)
                    tabClass = "verticaltab";
                else
                    tabClass = "verticaltabbody";
            }

            CssClass currentClass = getClassHierarchy(sender, tabClass, (string)null);

            if (currentClass != null)
            {
                Rectangle r = e.Bounds;
                currentClass.PaintBackground(e.Graphics, r);
                if (e.PaintBorders)
                    currentClass.PaintBorder(e.Graphics, e.Bounds);
                e.Handled = true;
            }
            else
                base.PaintTabPageBackground(sender, e);
        }

        /// <summary>
        /// Shifts the first tab item right by the left margin of tabbody:first-child, for example a
        /// base position of 2 with margin-left 4 gives 6.
        /// </summary>
        public override int CalcTabItemDecal(int basePosition)
        {
            CssClass tabBodyClass = css.GetClass("tabbody:first-child");
            if (tabBodyClass != null)
            {
                Padding margin = tabBodyClass.GetMargin();
                return basePosition + margin.Left;
            }
            else
                return basePosition;
        }

        /// <summary>
        /// Cached tool strip font, built from the toolstripbutton rule on top of this renderer's
        /// Font, or Font itself when no rule exists.
        /// </summary>
        private Font _fnt = null;

        public override Font GetToolStripFont()
        {
            if (_fnt == null)
            {
                CssClass currentClass = css.GetClass("toolstripbutton");
                if (currentClass != null)
                    _fnt = currentClass.CreateFont(Font);
                else
                    _fnt = Font;
            }

            if (_fnt != null)
                return _fnt;

            return base.GetToolStripFont();
        }

        /// <summary>
        /// Adds the CSS padding of contextmenuitem (menu items) or toolstripbutton (other items) to
        /// the caller's padding, side by side, and then lets the base adjust it further.
        /// </summary>
        public override void AdjustToolStripItemPadding(ISkinable sender, ref Padding padding)
        {
            CssClass currentClass = css.GetClass(sender is ToolStripMenuItem ? "contextmenuitem" : "toolstripbutton");

            if (currentClass != null)
            {
                Padding addition = currentClass.GetPadding();
                padding.Left += addition.Left;
                padding.Top += addition.Top;
                padding.Bottom += addition.Bottom;
                padding.Right += addition.Right;
            }

            base.AdjustToolStripItemPadding(sender, ref padding);
        }


        /// <summary>
        /// Widens a tab by the tabitem rule's left and right padding.
        /// </summary>
        public override int CalcTabItemSize(int baseWidth)
        {
            CssClass currentClass = css.GetClass("tabitem");
            if (currentClass != null)
            {
                Padding addition = currentClass.GetPadding();
                return baseWidth + addition.Left + addition.Right;
            }
            return base.CalcTabItemSize(baseWidth);
        }

        /// <summary>
        /// With a tabitem rule the height is 19 plus its vertical padding. For example, 3 px top
        /// and bottom give 25.
        /// </summary>
        public override int TabHeight
        {
            get
            {
                CssClass currentClass = css.GetClass("tabitem");
                if (currentClass != null)
                {
                    Padding addition = currentClass.GetPadding();
                    return 19 + addition.Top + addition.Bottom;
                }
                return base.TabHeight;
            }
        }

        /// <summary>
        /// With a tabitem rule, tabs are placed with no gap between them.
        /// </summary>
        public override int TabSpacing
        {
            get
            {
                CssClass currentClass = css.GetClass("tabitem");
                if (currentClass != null)
                    return 0;
                return base.TabSpacing;
            }
        }

        /// <summary>
        /// Narrows the tab text rectangle by the tabitem padding using CssClass.AdjustRectangle.
        /// </summary>
        public override void AdjustTabItemTextRect(ref Rectangle rcItem)
        {
            CssClass currentClass = css.GetClass("tabitem");
            if (currentClass != null)
            {
                Padding addition = currentClass.GetPadding();
                rcItem = currentClass.AdjustRectangle(currentClass.GetPadding(), rcItem);
            }
            else
                base.AdjustTabItemTextRect(ref rcItem);
        }

        /// <summary>
        /// Paints tab text with the tabitem or verticaltabitem class for the tab's state, inside
        /// the bounds reduced by that class's padding.
        /// </summary>
        public override void PaintTabItemText(ISkinable sender, PaintTabTextArgs e)
        {
            string itemClass = "tabitem";
            if (e.Alignment == TabAlignment.Left || e.Alignment == TabAlignment.Right)
                itemClass = "verticaltabitem";

            CssClass currentClass = getClassHierarchy(sender, itemClass, e.State);

            if (currentClass != null)
            {
                Rectangle rect = currentClass.AdjustRectangle(currentClass.GetPadding(), e.Bounds, true);

                currentClass.PaintText(e.Graphics, rect, e.Text, e.Font, e.ForeColor);
                e.Handled = true;
            }
            else
                base.PaintTabItemText(sender, e);
        }

        /// <summary>
        /// Paints the tab background and border one pixel taller than the bounds.
        /// </summary>
        public override void PaintTabItemBackground(ISkinable sender, PaintTabItemArgs e)
        {
            string itemClass = "tabitem";
            if (e.Alignment == TabAlignment.Left || e.Alignment == TabAlignment.Right)
                itemClass = "verticaltabitem";

            CssClass currentClass = getClassHierarchy(sender, itemClass, e.State);

            if (currentClass != null)
            {
                Rectangle rect = e.Bounds;
                rect.Height++;
                currentClass.PaintBackground(e.Graphics, rect);
                currentClass.PaintBorder(e.Graphics, rect);
                e.Handled = true;
            }
            else
                base.PaintTabItemBackground(sender, e);
        }

        /// <summary>
        /// Form background from the sender's "formbody" hierarchy.
        /// </summary>
        public override void PaintFormBackground(ISkinable sender, PaintRectArgs args)
        {
            CssClass currentClass = getClassHierarchy(sender, "formbody", (string)null);
            // For "formbody" the hierarchy lookup skips its existence check and returns a class
            // object even when no rule matched. An empty Content is therefore what sends painting
            // to the base.
            if (currentClass != null && currentClass.Content.Count > 0)
            {
                currentClass.PaintBackground(args.Graphics, args.Bounds);
                args.Handled = true;
            }
            else
                base.PaintFormBackground(sender, args);
        }

        /// <summary>
        /// Labels paint text with their type's selector resolved for their state.
        /// </summary>
        public override void PaintLabel(ISkinable sender, PaintStateTextArgs e)
        {
            string cssClass = getClassOf(sender);

            CssClass currentClass = getClassHierarchy(sender, cssClass, e.State);
            // Bold text on a wizard header additionally merges the "wizardtitle" rule, so titles
            // can be styled apart from other wizard text.
            if (currentClass != null && cssClass == "wizard" && e.Font != null && (e.Font.Style & FontStyle.Bold) == FontStyle.Bold)
                css.UpdateClass(currentClass, "wizardtitle");

            if (currentClass != null)
            {
                currentClass.PaintText(e.Graphics, e.Bounds, e.Text, e.Font, e.ForeColor);
                e.Handled = true;
            }
            else
                base.PaintLabel(sender, e);
        }

        /// <summary>
        /// Button text uses the submit-button class for the button's state.
        /// </summary>
        public override void PaintButtonText(ISkinable sender, PaintStateTextArgs e)
        {
            CssClass currentClass = getClassHierarchy(sender, "input[type=\"submit\"]", e.State);
            if (currentClass != null)
            {
                currentClass.PaintText(e.Graphics, e.Bounds, e.Text, e.Font, e.ForeColor);
                e.Handled = true;
            }
            else
                base.PaintButtonText(sender, e);
        }

        /// <summary>
        /// Separators shorter than 5 px at the bottom coordinate use contextmenubreak; others use
        /// toolstripseparator. Returns false when no rule exists.
        /// </summary>
        public override bool PaintToolStripSeparator(Graphics g, int l, int t, int r, int b)
        {
            string className = "toolstripseparator";
            if (b < 5)
                className = "contextmenubreak";

            CssClass currentClass = css.GetClass(className);
            if (currentClass != null)
            {
                // The border rectangle is built from the edge coordinates, plus 2 px in each
                // direction. For example, l 0, t 0, r 10, b 4 gives 12 by 6.
                currentClass.PaintBorder(g, new Rectangle(l, t, r - l + 2, b - t + 2));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Image margin of drop-down menus, painted one pixel inside the given area from
        /// contextmenuimagemargin.
        /// </summary>
        public override bool PaintToolStripDropDownImageMargin(Graphics g, Rectangle r)
        {
            CssClass currentClass = css.GetClass("contextmenuimagemargin");
            if (currentClass != null)
            {
                r.Inflate(-1, -1);
                currentClass.PaintBackground(g, r);
                currentClass.PaintBorder(g, r);
                return true;
            }
            return true;
        }

        /// <summary>
        /// Paints the context menu border and, when the rule has a border radius and the sender is
        /// a Control, clips that control to a rounded region of the same radius.
        /// </summary>
        public override void PaintDropDownMenuBorder(ISkinable sender, PaintRectArgs e)
        {
            CssClass currentClass = css.GetClass("contextmenu");
            if (currentClass != null)
            {
                currentClass.PaintBorder(e.Graphics, e.Bounds);
                int radi = currentClass.GetBorderRadius();
                if (sender != null && sender is Control && radi > 0)
                {
                    (sender as Control).Region = new Region(ControlTools.CreateRoundRectangle(e.Bounds, radi));
                }
                e.Handled = true;
            }

            base.PaintDropDownMenuBorder(sender, e);
        }

        /// <summary>
        /// Drop-down backgrounds use the "contextmenu" rule.
        /// </summary>
        public override bool PaintToolStripDropDownBackground(Graphics g, Rectangle r)
        {
            CssClass currentClass = css.GetClass("contextmenu");
            if (currentClass != null)
            {
                currentClass.PaintBackground(g, r);
                return true;
            }
            return base.PaintToolStripDropDownBackground(g, r);
        }

        /// <summary>
        /// Menu strip background and border from the "menustrip" rule.
        /// </summary>
        public override bool PaintMenuStripBackground(Graphics g, Rectangle rect)
        {
            CssClass currentClass = css.GetClass("menustrip");
            if (currentClass != null)
            {
                currentClass.PaintBackground(g, rect);
                currentClass.PaintBorder(g, rect);
                return true;
            }
            return base.PaintMenuStripBackground(g, rect);
        }

        /// <summary>
        /// Maps HotLight to :hover and Selected to :active; any other state, including combined
        /// flags, uses the plain rule.
        /// </summary>
        public override bool PaintMenuStripButtonBackground(Graphics g, Rectangle r, DrawItemState state)
        {
            string pseudoClass = "";
            switch (state)
            {
                case DrawItemState.HotLight:
                    pseudoClass = ":hover";
                    break;
                case DrawItemState.Selected:
                    pseudoClass = ":active";
                    break;
            }

            // If a menustrip rule exists, the "menustrip toolstripbutton" rule for the state is
            // merged into it. Otherwise that descendant rule is used alone.
            CssClass currentClass = css.GetClass("menustrip", true);

            if (currentClass == null)
                currentClass = css.GetClass("menustrip toolstripbutton" + pseudoClass);
            else
                css.UpdateClass(currentClass, "menustrip toolstripbutton" + pseudoClass);

            if (currentClass != null)
            {
                currentClass.PaintBackground(g, r);
                currentClass.PaintBorder(g, r);
                return true;
            }

            return base.PaintMenuStripButtonBackground(g, r, state);
        }

        /// <summary>
        /// Menu strip button text, resolved the same way as its background, with black passed as
        /// the fallback color.
        /// </summary>
        public override bool PaintMenuStripButtonText(Graphics g, string text, Font font, Rectangle r, TextFormatFlags alignement, DrawItemState state)
        {
            string pseudoClass = "";
            switch (state)
            {
                case DrawItemState.HotLight:
                    pseudoClass = ":hover";
                    break;
                case DrawItemState.Selected:
                    pseudoClass = ":active";
                    break;
            }

            CssClass currentClass = css.GetClass("menustrip");

            if (currentClass == null)
                currentClass = css.GetClass("menustrip toolstripbutton" + pseudoClass);
            else
                css.UpdateClass(currentClass, "menustrip toolstripbutton" + pseudoClass);

            if (currentClass != null)
            {
                currentClass.PaintText(g, r, text, font, Color.Black);
                return true;
            }

            return base.PaintMenuStripButtonText(g, text, font, r, alignement, state);
        }

        /// <summary>
        /// Context menu item background. Adds :disabled to the states recognised for menu strip
        /// buttons, and merges the contextmenuitem rule into the contextmenu rule when that exists.
        /// </summary>
        public override bool PaintMenuItemBackground(Graphics g, Rectangle r, DrawItemState state)
        {
            string pseudoClass = "";
            switch (state)
            {
                case DrawItemState.HotLight:
                    pseudoClass = ":hover";
                    break;
                case DrawItemState.Selected:
                    pseudoClass = ":active";
                    break;
                case DrawItemState.Disabled:
                    pseudoClass = ":disabled";
                    break;
            }

            CssClass currentClass = css.GetClass("contextmenu", true);

            if (currentClass != null)
                css.UpdateClass(currentClass, "contextmenuitem" + pseudoClass);
            else
                currentClass = css.GetClass("contextmenuitem" + pseudoClass);

            if (currentClass != null)
            {
                r.X++; // a 1px hack
                // Inset by the class's horizontal padding after the extra pixel. For example, X 0,
                // Width 100 and 2 px padding on each side give X 3 and Width 96.
                r.X = r.X + currentClass.GetPadding().Left;
                r.Width = r.Width - (currentClass.GetPadding().Left + currentClass.GetPadding().Right);

                currentClass.PaintBackground(g, r);
                currentClass.PaintBorder(g, r);
                return true;
            }
            return base.PaintMenuItemBackground(g, r, state);
        }

        /// <summary>
        /// Menu item text, resolved like the background and shifted by the class's left and top
        /// padding.
        /// </summary>
        public override bool PaintMenuItemText(Graphics g, string text, Font font, Rectangle r, TextFormatFlags alignement, DrawItemState state)
        {
            string pseudoClass = "";
            switch (state)
            {
                case DrawItemState.HotLight:
                    pseudoClass = ":hover";
                    break;
                case DrawItemState.Selected:
                    pseudoClass = ":active";
                    break;
                case DrawItemState.Disabled:
                    pseudoClass = ":disabled";
                    break;
            }

            CssClass currentClass = css.GetClass("contextmenu", true);

            if (currentClass != null)
                css.UpdateClass(currentClass, "contextmenuitem" + pseudoClass);
            else
                currentClass = css.GetClass("contextmenuitem" + pseudoClass);


            if (currentClass != null)
            {
                r.Offset(currentClass.GetPadding().Left, currentClass.GetPadding().Top);
                currentClass.PaintText(g, r, text, font, Color.Black);
                return true;
            }

            return base.PaintMenuItemText(g, text, font, r, alignement, state);
        }

        /// <summary>
        /// Any toolstripbutton rule turns on custom tool strip button backgrounds.
        /// </summary>
        public override bool SupportsToolStripButtonBackground()
        {
            CssClass currentClass = css.GetClass("toolstripbutton", true);
            if (currentClass != null)
                return true;

            return base.SupportsToolStripButtonBackground();
        }

        /// <summary>
        /// Tool strip button background. The "toolstrip toolstripbutton" rule for the state is
        /// merged into the toolstrip rule when one exists, else used alone.
        /// </summary>
        public override bool PaintToolStripButtonBackground(Graphics g, Rectangle r, DrawItemState state)
        {
            string pseudoClass = "";
            switch (state)
            {
                case DrawItemState.HotLight:
                    pseudoClass = ":hover";
                    break;
                case DrawItemState.Selected:
                    pseudoClass = ":active";
                    break;
                case DrawItemState.Disabled:
                    pseudoClass = ":disabled";
                    break;
            }

            CssClass currentClass = css.GetClass("toolstrip", true);

            if (currentClass == null)
                currentClass = css.GetClass("toolstrip toolstripbutton" + pseudoClass);
            else
                css.UpdateClass(currentClass, "toolstrip toolstripbutton" + pseudoClass);

            if (currentClass != null)
            {
                currentClass.PaintBackground(g, r);
                currentClass.PaintBorder(g, r);
                return true;
            }

            return base.PaintToolStripButtonBackground(g, r, state);
        }

        /// <summary>
        /// Tool strip button text, resolved like the background. It is shifted right by the
        /// padding-left of the class actually used.
        /// </summary>
        public override bool PaintToolStripButtonText(Graphics g, string text, Font font, Rectangle r, TextFormatFlags alignement, DrawItemState state)
        {
            string pseudoClass = "";
            switch (state)
            {
                case DrawItemState.HotLight:
                    pseudoClass = ":hover";
                    break;
                case DrawItemState.Selected:
                    pseudoClass = ":active";
                    break;
                case DrawItemState.Disabled:
                    pseudoClass = ":disabled";
                    break;
            }

            CssClass currentClass = css.GetClass("toolstrip");

            if (currentClass == null)
                currentClass = css.GetClass("toolstrip toolstripbutton" + pseudoClass);
            else
                css.UpdateClass(currentClass, "toolstrip toolstripbutton" + pseudoClass);

            if (currentClass != null)
            {
                r.Offset(currentClass.GetPadding().Left, 0);
                currentClass.PaintText(g, r, text, font, Color.Black);
                return true;
            }

            return base.PaintToolStripButtonText(g, text, font, r, alignement, state);
        }

        /// <summary>
        /// Combo box arrow. The submit class for the state is merged with the selectsubmit rule for
        /// the same state.
        /// </summary>
        public override void PaintComboBoxButtonArrow(ISkinable sender, PaintStateArgs e, ControlState comboBoxState)
        {
            string pseudoClass = "";
            switch (e.State)
            {
                case DrawItemState.HotLight:
                    pseudoClass = ":hover";
                    break;
                case DrawItemState.Selected:
                    pseudoClass = ":active";
                    break;
                case DrawItemState.Disabled:
                    pseudoClass = ":disabled";
                    break;
            }

            CssClass currentClass = getClassHierarchy(sender, "input[type=\"submit\"]", e.State);
            if (currentClass != null)
                css.UpdateClass(currentClass, "input[type=\"selectsubmit\"]" + pseudoClass);

            // A background image in the merged class stands in for the arrow, so the base arrow is
            // drawn only without one.
            if (currentClass != null && currentClass.Content.ContainsKey("background-image"))
            {
                e.Handled = true; // Handled by user stylesheet, used in multiple class hierarchy now
            }
            else
                base.PaintComboBoxButtonArrow(sender, e, comboBoxState);
        }

        /// <summary>
        /// Combo box button background and border from the submit class merged with the
        /// selectsubmit rule for its state.
        /// </summary>
        public override void PaintComboBoxButtonBackground(ISkinable sender, PaintStateArgs e, ControlState comboBoxState)
        {
            string pseudoClass = "";
            switch (e.State)
            {
                case DrawItemState.HotLight:
                    pseudoClass = ":hover";
                    break;
                case DrawItemState.Selected:
                    pseudoClass = ":active";
                    break;
                case DrawItemState.Disabled:
                    pseudoClass = ":disabled";
                    break;
            }
            CssClass currentClass = getClassHierarchy(sender, "input[type=\"submit\"]", e.State);
            if (currentClass != null)
                css.UpdateClass(currentClass, "input[type=\"selectsubmit\"]" + pseudoClass);

            if (currentClass != null)
            {
                currentClass.PaintBackground(e.Graphics, e.Bounds);
                currentClass.PaintBorder(e.Graphics, e.Bounds);
                e.Handled = true;
            }
            else
                base.PaintComboBoxButtonBackground(sender, e, comboBoxState);
        }

        /// <summary>
        /// Reported as true for every instance, whatever the stylesheet holds.
        /// </summary>
        public override bool SupportsShadowsOnly()
        {
            return true;
        }

        /// <summary>
        /// True when the base supports it or a submit-button rule exists.
        /// </summary>
        public override bool SupportsCustomButtonBackground()
        {
            if (base.SupportsCustomButtonBackground())
                return true;

            CssClass currentClass = css.GetClass("input[type=\"submit\"]");
            if (currentClass != null)
                return true;
            return base.SupportsCustomButtonBackground();
        }

        /// <summary>
        /// Turns a DrawItemState into a pseudo-class: HotLight :hover, Selected :active, Default
        /// :default, Disabled :disabled. Values are compared exactly, so combined flags get none.
        /// </summary>
        private CssClass getClassHierarchy(ISkinable sk, string currentClass, System.Windows.Forms.DrawItemState dis)
        {
            string pseudoClass = null;
            switch (dis)
            {
                case System.Windows.Forms.DrawItemState.HotLight:
                    pseudoClass = ":hover";
                    break;
                case System.Windows.Forms.DrawItemState.Selected:
                    pseudoClass = ":active";
                    break;
                case System.Windows.Forms.DrawItemState.Default:
                    pseudoClass = ":default";
                    break;
                case System.Windows.Forms.DrawItemState.Disabled:
                    pseudoClass = ":disabled";
                    break;
            }
            return getClassHierarchy(sk, currentClass, pseudoClass);
        }

        /// <summary>
        /// Same mapping for ControlState: Hot :hover, FocusedOrSelected :active, Disabled
        /// :disabled. Other values get no pseudo-class.
        /// </summary>
        private CssClass getClassHierarchy(ISkinable sk, string currentClass, ControlState dis)
        {
            string pseudoClass = null;
            switch (dis)
            {
                case ControlState.Hot:
                    pseudoClass = ":hover";
                    break;
                case ControlState.FocusedOrSelected:
                    pseudoClass = ":active";
                    break;
                case ControlState.Disabled:
                    pseudoClass = ":disabled";
                    break;
            }
            return getClassHierarchy(sk, currentClass, pseudoClass);
        }

        /// <summary>
        /// Builds a merged class for a control. The rules of its ancestors go first (outermost
        /// first), then its own selector with the state, then its own dot class with the state.
        /// </summary>
        private CssClass getClassHierarchy(ISkinable sk, string currentClass, string state)
        {
            // Unknown base selectors fall back to the control's own CssClass name. With none, null
            // is returned. "formbody" is exempt from this check.
            if (currentClass != "formbody" && css.GetClass(currentClass) == null)
            {
                if (currentClass != "formbody" && sk != null && !string.IsNullOrEmpty(sk.CssClass))
                {
                    currentClass = sk.CssClass;
                }
                else
                    return null;
            }

            // A TabControlEx or WinnotForm contributes its type selector for itself as well as for
            // its children.
            List<string> classList = new List<string>();
            Control c = sk as Control;
            if (c is TabControlEx)
                classList.Add("tabbody");
            if (c is WinnotForm)
                classList.Add("body");

            if (c != null)
                c = c.Parent;

            // Walking up the parents and inserting at the front puts the outermost ancestor first.
            // At each level the type selector lands before the dot class. For example, a text box
            // in a panel ".p" on a form gives ["body", ".p"].
            while (c != null)
            {
                ISkinable skCst = c as ISkinable;
                if (skCst != null && !string.IsNullOrEmpty(skCst.CssClass))
                    classList.Insert(0, "." + skCst.CssClass);

                string className = string.Empty;

                if (c is TabControlEx)
                    className = "tabbody";
                if (c is WinnotForm)
                    className = "body";
                if (!string.IsNullOrEmpty(className))
                    classList.Insert(0, className);

                c = c.Parent;
            }


            // A null state adds nothing. The existence check above used the selector without the
            // state.
            if (state == null)
                state = "";

            if (!string.IsNullOrEmpty(state))
                currentClass += state;

            // Starts from an empty class named after the stateful selector and merges each
            // ancestor rule into it. The flag passed with each rule is true except for "formbody".
            CssClass cl = new CssClass(currentClass);

            foreach (string sin in classList)
            {
                if (cl == null)
                    cl = css.GetClass(sin, currentClass != "formbody");
                else
                    css.UpdateClass(cl, sin, (currentClass != "formbody"));
            }

            // Merges the element's own rule, for example input[type="text"]:hover, after its
            // ancestors.
            if (cl == null)
                cl = css.GetClass(currentClass);
            else
                css.UpdateClass(cl, currentClass, false);

            // The control's own dot class with the state is merged last of all.
            if (sk != null && !string.IsNullOrEmpty(sk.CssClass))
            {
                if (cl != null)
                    css.UpdateClass(cl, "." + sk.CssClass + state);
                else
                    css.GetClass("." + sk.CssClass + state);
            }

            return cl;
        }

        /// <summary>
        /// Buttons paint from the submit class for their state. The background goes one pixel
        /// inside the bounds and the border on the full bounds.
        /// </summary>
        public override void PaintButtonBackground(ISkinable sender, PaintStateArgs e)
        {
            CssClass currentClass = getClassHierarchy(sender, "input[type=\"submit\"]", e.State);
            IconButton ic = sender as IconButton;
            // Buttons inside combo boxes, numeric up-downs and text boxes are merged with the
            // "selectsubmit" style for their state. Without a resolved class none of them is
            // merged.
            if (currentClass != null && ((sender is ComboBoxEx) || (sender is NumericUpDownEx) || (ic != null && ic.Parent is TextBoxEx)))
            {
                // Same mapping as the getClassHierarchy overload, except that Default adds no
                // pseudo-class here.
                string pseudoClass = null;

                switch (e.State)
                {
                    case System.Windows.Forms.DrawItemState.HotLight:
                        pseudoClass = ":hover";
                        break;
                    case System.Windows.Forms.DrawItemState.Selected:
                        pseudoClass = ":active";
                        break;
                    case System.Windows.Forms.DrawItemState.Disabled:
                        pseudoClass = ":disabled";
                        break;
                }
                css.UpdateClass(currentClass, "input[type=\"selectsubmit\"]" + pseudoClass);
            }

            if (currentClass != null)
            {
                Rectangle inflatedRect = e.Bounds;
                inflatedRect.Inflate(-1, -1);
                currentClass.PaintBackground(e.Graphics, inflatedRect);
                currentClass.PaintBorder(e.Graphics, e.Bounds);
                e.Handled = true;
            }
            else
                base.PaintButtonBackground(sender, e);
        }
    }
}
