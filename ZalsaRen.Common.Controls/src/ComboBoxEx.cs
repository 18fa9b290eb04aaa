/*
 * A ComboBox whose background, borders and drop-down button are painted by a skin renderer, and
 * which can limit typed input to digits. The renderer is the explicitly assigned SkinRenderer,
 * else the one WinnotForm.FindControlRenderer finds, else SkinManager.Renderer. WndProc intercepts
 * edit-colour, non-client paint, size and paint messages. It answers the edit-colour message with
 * a per-state cached pattern brush made from DrawBackground, and paints the full control into a
 * buffer before letting the native control draw only its text area. Focus and mouse handlers keep
 * two hover flags, and OnDrawItem draws item text resolved through DisplayMember.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ZalsaRen.Common.Controls.Win32api;

namespace ZalsaRen.Common.Controls
{
    [ToolboxBitmap(typeof(ComboBox))]
    public class ComboBoxEx : ComboBox, ISkinable
    {
        /// <summary>
        /// Win32 message sent after the window has been resized.
        /// </summary>
        private const int WM_SIZE = 0x0005;
        /// <summary>
        /// WM_CTLCOLOREDIT (0x0133) reflected back to the control at the 0x2000 offset, so the
        /// control answers its own edit-colour request.
        /// </summary>
        private const int OCM_CTLCOLOREDIT = 0x2133;

        private SystemSkinRenderer _renderer;// Renderer used instead of the one that SkinManager holds
        private GlowManager _glowManager = null;
        private string _cssClass = string.Empty;
        /// <summary>
        /// Empty leaves the borders to the skin renderer; any other colour makes DrawBorders draw a
        /// flat two-line border instead.
        /// </summary>
        private Color _borderColor = Color.Empty;
        /// <summary>
        /// When true, the renderer owns the background colour: set by ResetBackColor at run time or
        /// when no explicit BackColor exists at handle creation. DrawBackground only paints
        /// renderer backgrounds while it is true.
        /// </summary>
        private bool _manageBackColor = false;
        private bool _manageForeColor = false;
        /// <summary>
        /// When true, OnKeyPress drops every typed character except digits and Backspace.
        /// </summary>
        private bool _allowOnlyNumbers = false;

        public ComboBoxEx() : base()
        {
            _glowManager = GlowManager.CreateGlowManager(this);
        }

        [DefaultValue("")]
        public string CssClass
        {
            get { return _cssClass; }
            set
            {
                // Repaints only when the class really changes.
                if (_cssClass != value)
                {
                    _cssClass = value;
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            get
            {
                // Without an explicit renderer, the getter returns a fallback without storing it,
                // so a later change to the form's or the global renderer is picked up.
                if (_renderer == null)
                {
                    SystemSkinRenderer ret = WinnotForm.FindControlRenderer(this);
                    if (ret != null) return ret;
                    return SkinManager.Renderer;
                }
                return _renderer;
            }

            set
            {
                // Setting null returns the control to the fallback chain; colours are re-applied
                // and the control repainted on any change.
                if (_renderer != value)
                {
                    _renderer = value;
                    ManageBackColor();
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Empty")]
        public Color CustomBorderColor
        {
            get { return _borderColor; }
            set
            {
                if (_borderColor != value)
                {
                    _borderColor = value;
                    // Refresh repaints at once instead of waiting for a queued paint.
                    Refresh();
                }
            }
        }

        private void ManageBackColor()
        {
            // Both flags are passed so the renderer changes only the colours the control has
            // handed to it.
            SkinRenderer.ManageBackColor(this, _manageBackColor, _manageForeColor);
        }

        public override void ResetBackColor()
        {
            base.ResetBackColor();
            // At run time a reset hands the colour back to the renderer; in the designer the flag
            // is left as it was.
            if (!DesignMode) _manageBackColor = true;
        }

        public override void ResetForeColor()
        {
            base.ResetForeColor();
            if (!DesignMode) _manageForeColor = true;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Decided once per handle: colours not set explicitly become renderer-managed. If a
            // reset has already set _manageBackColor, both lines are skipped and _manageForeColor
            // keeps its own value.
            if (!DesignMode && !_manageBackColor)
            {
                _manageBackColor = !SystemSkinRenderer.IsBackColorDirty(this);
                _manageForeColor = !SystemSkinRenderer.IsForeColorDirty(this);
            }
            ManageBackColor();
            // Needs the handle, so it runs after base.OnHandleCreated.
            UpdateWindowTheme();
        }

        private void UpdateWindowTheme()
        {
            if (IsHandleCreated && ControlTools.IsThemeActive)
            {
                // Empty theme names turn visual styles off for the window so the renderer's own
                // borders are not overdrawn by the theme; null names restore the default theme.
                if (SkinRenderer.SupportsCustomBorders())
                    NativeMethods.SetWindowTheme(Handle, "", "");
                else
                    NativeMethods.SetWindowTheme(Handle, null, null);
            }
        }

        /// <summary>
        /// Designer serialization pair: SkinRenderer is written only when set explicitly and
        /// different from the renderer the form would supply, and a reset clears it back to the
        /// fallback.
        /// </summary>
        private bool ShouldSerializeSkinRenderer()
        {
            return _renderer != null && _renderer != WinnotForm.FindControlRenderer(this);
        }

        private void ResetSkinRenderer()
        {
            SkinRenderer = null;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Enabled changes the colours the renderer picks, so they are re-applied.
            ManageBackColor();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_allowOnlyNumbers)
            {
                char im = e.KeyChar;
                // Accepts Backspace and character codes 48..57, the digits 0 to 9. Any other
                // character, such as a minus sign or decimal separator, is marked handled and not
                // entered.
                if ((im != (char)Keys.Back) && !(im>=48 && im<=57))
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        [DefaultValue(false)]
        [Category("Behavior")]
        [Browsable(true)]
        public bool AllowOnlyNumbers
        {
            get { return _allowOnlyNumbers; }
            set { _allowOnlyNumbers = value; }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Applies only when DPI scaling is not 100%: the item height becomes twice the font
            // size plus 2, scaled by DpiAdjustSize, so a 9-point font gives 20 before scaling.
            if (ControlTools.DpiAdjustSize(100) != 100)
                e.ItemHeight = ControlTools.DpiAdjustSize((int)(Font.Size * 2 + 2));
        }

        /// <summary>
        /// Holds one native pattern brush per ControlState, so the background bitmap is not rebuilt
        /// on every edit-colour message.
        /// </summary>
        BrushCache _brushes = new BrushCache();

        protected override void WndProc(ref Message m)
        {
            // While disabled, the messages go to default handling and get the system colours.
            if (Enabled && (m.Msg == NativeConstants.WM_CTLCOLOREDIT || m.Msg == OCM_CTLCOLOREDIT))
            {
                IntPtr ret = _brushes.GetBrush(GetState());
                if (this.Height > 0 && ret == IntPtr.Zero)
                {
                    // The bitmap is 2 pixels wide and as tall as the control. The pattern brush
                    // tiles it sideways, so a vertical background from DrawBackground spans the
                    // whole edit area.
                    using (Bitmap back = new Bitmap(2, this.Height))
                    {
                        using (Graphics gr = Graphics.FromImage(back))
                        {
                            DrawBackground(gr, new Rectangle(0, 0, 2, Height));
                        }
                        // Stored under the current state; a later message in the same state reuses
                        // it. With Height 0 no brush is made and zero is returned.
                        ret = NativeMethods.CreatePatternBrush(back.GetHbitmap());
                        _brushes.SetBrush(GetState(), ret);
                    }
                }

                // WParam carries the edit's device context. Text colour comes from ForeColor and a
                // transparent background mode lets the brush show behind the text. Returning the
                // brush in Result without calling base makes Windows paint the edit background
                // with it.
                IntPtr hdcStatic = m.WParam;
                NativeMethods.SetTextColor(hdcStatic, ControlTools.RGB(ForeColor.R, ForeColor.G, ForeColor.B, 0));
                NativeMethods.SetBkMode(hdcStatic, NativeConstants.TRANSPARENT);
                m.Result = ret;
                return;
            }

                // Non-client paint: a custom-border renderer paints the borders; under Aero the
                // text box edit frame is drawn only in the outer 2-pixel ring of the window
                // rectangle. Otherwise the message falls through to default handling.
                if (m.Msg == NativeConstants.WM_NCPAINT)
                {
                    if (SkinManager.Renderer.SupportsCustomBorders())
                    {
                        SkinManager.Renderer.WmNcPaintControlBorders(this);
                        m.Result = (IntPtr)1;
                        return;
                    }
                    if (ControlTools.IsAeroThemeActive)
                    {
                        using (NativeGraphics native = new NativeGraphics(this, NativeGraphicsStyle.WindowDC))
                        {
                            Rectangle client = native.WindowRect;
                            Graphics gr = native.Graphics;
                            Rectangle cut = client;
                            cut.Inflate(-2, -2);
                            gr.ExcludeClip(cut);
                            ControlTools.DrawVisualStyleElement(gr, client, System.Windows.Forms.VisualStyles.VisualStyleElement.TextBox.TextEdit.Normal);
                            gr.ResetClip();
                        }
                        m.Result = (IntPtr)1;
                        return;
                    }
                }

                // After the resize is handled, an unfocused DropDown box has any text selection in
                // its edit part cleared.
                if (m.Msg == WM_SIZE)
                {
                    base.WndProc(ref m);
                    if (DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        int sl = SelectionLength;
                        if (sl > 0 && !Focused) SelectionLength = 0;
                    }
                }
                else if (m.Msg == NativeConstants.WM_PAINT)
                {
                    // The same unfocused selection clearing runs before each paint.
                    if (DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        int sl = SelectionLength;
                        if (sl > 0 && !Focused) SelectionLength = 0;
                    }

                    // Custom-border painting order: background, button, arrow, borders, then the
                    // native control paints its text area. All of it goes through one buffer, so
                    // the result appears in a single step.
                    if (SkinManager.Renderer.SupportsCustomBorders())
                    {
                        using (NativeGraphics native = new NativeGraphics(this, NativeGraphicsStyle.WmPaint))
                        {
                            // Drawing goes to an off-screen buffer that RenderBufferedGraphics
                            // copies to the window at the end.
                            Graphics gr = native.CreateBufferedGraphics();
                            CRect rect = (CRect)native.ClientRect;
                            if (SkinRenderer.SupportsRoundBordersTextBox())
                                native.PaintTransparentBackground();
                            if (Enabled)
                            {
                                // Shrinks by one pixel to paint the background and a one-pixel
                                // frame in the renderer's window colour, then restores the
                                // rectangle; a disabled control is flat-filled with the control
                                // colour instead.
                                rect.InflateRect(-1, -1);
                                DrawBackground(gr, (Rectangle)rect);
                                using (Pen pen = new Pen(SkinRenderer.ControlWindowColor))
                                {
                                    gr.DrawRectangle(pen, (Rectangle)rect);
                                }
                                rect.InflateRect(1, 1);
                            }
                            else
                                gr.Clear(SkinRenderer.ControlColor);
                            // Shrinks the area by 3 on each side and removes the scroll bar width
                            // from the right, so native painting stays clear of the button and
                            // borders.
                            rect.InflateRect(-3, -3);
                            rect.right -= SystemInformation.VerticalScrollBarWidth;
                            Rectangle buttonRect = GetButtonRect();
                            gr.SetClip(buttonRect);
                            // Button state is chosen in order: disabled, then dropped down as
                            // selected, then hover as hot light, else none.
                            if(!Enabled)
                                SkinManager.Renderer.PaintComboBoxButtonBackground(this, new PaintStateArgs(gr, buttonRect, DrawItemState.Disabled), GetState());
                            else if (DroppedDown)
                                SkinManager.Renderer.PaintComboBoxButtonBackground(this, new PaintStateArgs(gr, buttonRect, DrawItemState.Selected), GetState());
                            else if (_isMouseOver)
                                SkinManager.Renderer.PaintComboBoxButtonBackground(this, new PaintStateArgs(gr, buttonRect, DrawItemState.HotLight), GetState());
                            else
                                SkinManager.Renderer.PaintComboBoxButtonBackground(this, new PaintStateArgs(gr, buttonRect, DrawItemState.None), GetState());
                            gr.ResetClip();
                            using (Pen pen = new Pen(ForeColor))
                            {
                                ControlTools.DrawHeaderArrow(gr, buttonRect, SortOrder.Descending, pen, ControlTools.DpiAdjustSize(4), true);
                            }
                            // Borders are painted over the background so their clip ring is not
                            // overdrawn.
                            DrawBorders(gr, native.ClientRect);
                            
                            // The native control paints only the text area, into the buffer,
                            // before the whole buffer is shown.
                            native.PaintNativeControl((Rectangle)rect);
                            native.RenderBufferedGraphics();
                        }
                        m.Result = (IntPtr)1;
                        return;
                    }

                    // Under Aero, an editable or owner-drawn box is painted with BackColor behind
                    // a 2-pixel narrower native paint, and the text edit frame is drawn in the
                    // outer one-pixel ring only.
                    if (ControlTools.IsAeroThemeActive && (DropDownStyle != ComboBoxStyle.DropDownList || DrawMode != DrawMode.Normal))
                    {
                        using (NativeGraphics native = new NativeGraphics(this, NativeGraphicsStyle.WmPaint))
                        {
                            Rectangle client = native.WindowRect;
                            Graphics gr = native.CreateBufferedGraphics();
                            gr.Clear(BackColor);
                            Rectangle paint = native.ClientRect;
                            paint.Width -= 2;
                            native.PaintNativeControl(paint);
                            Rectangle cut = client;
                            cut.Inflate(-1, -1);
                            gr.ExcludeClip(cut);
                            ControlTools.DrawVisualStyleElement(gr, client, System.Windows.Forms.VisualStyles.VisualStyleElement.TextBox.TextEdit.Normal, this);
                            gr.ResetClip();
                            native.RenderBufferedGraphics();
                        }
                        return;
                    }
                    // Any other paint case uses default painting.
                    base.WndProc(ref m);
                }
                else
                    base.WndProc(ref m);
        }

        /// <summary>
        /// _isMouseOver marks the button, or the whole control in DropDownList style, as hot and
        /// changes only while the renderer supports custom borders; _isMouseOverCombo spans mouse
        /// enter to mouse leave or focus loss.
        /// </summary>
        private bool _isMouseOver = false;
        private bool _isMouseOverCombo = false;

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (_isMouseOverCombo)
            {
                _isMouseOverCombo = false;
                // Invalidate(true) also repaints child windows such as the native edit part.
                Invalidate(true);
            }
            if (_isMouseOver)
            {
                _isMouseOver = false;
                Rectangle brect = GetButtonRect();
                // The button area is grown by 2 pixels so its surrounding border is repainted too.
                brect.Inflate(2, 2);
                Invalidate(brect);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _isMouseOverCombo = true;
            base.OnMouseEnter(e);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (_isMouseOverCombo)
            {
                _isMouseOverCombo = false;
                Invalidate(true);
            }
            if (_isMouseOver)
            {
                _isMouseOver = false;
                Rectangle brect = GetButtonRect();
                brect.Inflate(2, 2);
                Invalidate(brect);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (SkinRenderer.SupportsCustomBorders())
            {
                Rectangle buttonRect = GetButtonRect();
                bool isMouseOver = buttonRect.Contains(e.Location);
                // In DropDownList style the whole box opens the list, so hovering anywhere on it
                // highlights the button.
                if (DropDownStyle == ComboBoxStyle.DropDownList)
                    isMouseOver = ClientRectangle.Contains(e.Location);

                if (isMouseOver != _isMouseOver)
                {
                    _isMouseOver = isMouseOver;
                    Rectangle brect = GetButtonRect();
                    brect.Inflate(2, 2);
                    Invalidate(brect);
                }
            }
        }

        /// <summary>
        /// Disabled takes precedence over focus. This state keys both the brush cache and every
        /// renderer call.
        /// </summary>
        private ControlState GetState()
        {
            ControlState ret = ControlState.Normal;
            if (!Enabled) ret = ControlState.Disabled;
            else if (Focused) ret = ControlState.FocusedOrSelected;
            return ret;
        }

        protected virtual void DrawBorders(Graphics g, Rectangle rect)
        {
            // Width and height shrink by one because DrawRectangle covers width + 1 pixels; the
            // outer line uses the custom colour.
            if (!CustomBorderColor.IsEmpty)
            {
                rect.Width--;
                rect.Height--;
                using (Pen pen = new Pen(CustomBorderColor))
                {
                    g.DrawRectangle(pen, rect);
                }
                rect.Inflate(-1, -1);
                // The inner ring uses BackColor, or the window colour when BackColor is empty or
                // transparent, so it blends with the background.
                if (!BackColor.IsEmpty && BackColor != Color.Transparent)
                {
                    using (Pen pen = new Pen(BackColor))
                    {
                        g.DrawRectangle(pen, rect);
                    }
                }
                else
                    g.DrawRectangle(SystemPens.Window, rect);
            }
            else
            {
                // Clipping to the outer 2-pixel ring keeps the renderer from painting over the
                // content area.
                Rectangle cut = rect;
                cut.Inflate(-2, -2);
                g.ExcludeClip(cut);
                // Tries the text box border first and falls back to a generic 2-pixel control
                // border when the renderer declines.
                if (!SkinRenderer.PaintTextBoxBorder(this, g, rect, GetState()))
                    SkinRenderer.PaintControlBorder(this, g, rect, GetState(), 2);
                g.ResetClip();
            }
        }

        protected virtual void DrawBackground(Graphics g, Rectangle r)
        {
            // Falls back to a plain BackColor fill unless the renderer manages the colour and
            // supports both custom borders and text box background painting.
            if (!_manageBackColor || !SkinRenderer.SupportsCustomBorders() || !SkinRenderer.SupportsTextBoxBackgroundPainting())
            {
                using (SolidBrush back = new SolidBrush(BackColor))
                {
                    g.FillRectangle(back, r);
                }
                return;
            }
            PaintControlStateArgs args = new PaintControlStateArgs(g, r, GetState());
            SkinRenderer.PaintTextBoxBackground(this, args);
        }

        private Rectangle GetButtonRect()
        {
            // Takes the client rectangle's right edge, moved in one pixel, as the button's right
            // side and makes the button one pixel wider than a vertical scroll bar. It then
            // shrinks it by 1 horizontally and 2 vertically.
            CRect buttonRect = (CRect)ClientRectangle;
            buttonRect.right--;
            buttonRect.left = buttonRect.right - SystemInformation.VerticalScrollBarWidth - 1;
            buttonRect.InflateRect(-1, -2);
            return (Rectangle)buttonRect;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // With no items, the default drawing is used.
            if (this.Items.Count == 0)
            {
                base.OnDrawItem(e);
                return;
            }
            Rectangle r = e.Bounds;
            Graphics g = e.Graphics;

            Color fore = ForeColor;
            if (!Enabled)
                fore = SystemColors.GrayText;

            // A selected item gets the renderer's list item background; if that returns false, the
            // system highlight background and highlight text colour are used.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                if (!ControlTools.DrawListItemBackground(e.Graphics, e.Bounds, true, true, true, true, true, true, this))
                {
                    e.DrawBackground();
                    fore = SystemColors.HighlightText;
                }
            }
            else
            {
                e.DrawBackground();
                e.DrawFocusRectangle();
                // The ComboBoxEdit state marks the edit portion, which is repainted with the
                // control background so it matches the unopened box.
                if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                    DrawBackground(g, e.Bounds);
            }

            // Print text
            if (e.Index < 0)
                TextRenderer.DrawText(g, Text, e.Font, r, fore, Color.Transparent, TextFormatFlags.VerticalCenter);
            else
            {
                // Starts from the item's ToString text; an index below zero uses the control's
                // Text instead.
                string t = Items[e.Index].ToString();
                if (!string.IsNullOrEmpty(DisplayMember))
                {
                    System.Reflection.BindingFlags bnd =
                             System.Reflection.BindingFlags.Instance | 
                             System.Reflection.BindingFlags.Public |
                             System.Reflection.BindingFlags.NonPublic |
                             System.Reflection.BindingFlags.InvokeMethod |
                             System.Reflection.BindingFlags.GetField |
                             System.Reflection.BindingFlags.GetProperty;
                    // Reads the DisplayMember field or property by reflection, public or not, or
                    // through the list's binding when the item has no such member; if it returns
                    // null, the item's ToString text is kept.
                    object v;
                    if (Items[e.Index].GetType().GetMember(DisplayMember, bnd).Length > 0)
                        v = Items[e.Index].GetType().InvokeMember(DisplayMember,
                                                              bnd, null, Items[e.Index], null);
                    else
                        v = GetItemText(Items[e.Index]);
                    if (v != null)
                        t = v.ToString();
                }
                // Left-aligned and vertically centred, with a transparent background so the
                // background painted above shows through.
                TextRenderer.DrawText(g, t, e.Font, r, fore, Color.Transparent, TextFormatFlags.VerticalCenter);
            }
        }
    }
}
