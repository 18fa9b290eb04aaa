/*
 * A Windows Forms label that picks one of several ways to draw its text. Text that looks like
 * markup goes to an HTML drawer. A set glow color and size give glow text. Otherwise the skin
 * renderer paints, with default drawing as fallback. It can add a red asterisk after the text for
 * required fields and widens its preferred size to fit the glow and the asterisk. The skin
 * renderer is resolved lazily: an explicit value first, then a per-control lookup, then a global
 * default. Under an active theme, a 3D border is repainted as a text box edge.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ZalsaRen.Common.Controls {
    [ToolboxBitmap(typeof(Label))]
    public class LabelEx : Label, ISkinable {
        /// <summary>
        /// Win32 message for painting the non-client area (the border); intercepted in WndProc.
        /// </summary>
        private const int WM_NCPAINT = 0x85;

        private string _cssClass = string.Empty;

        [DefaultValue("")]
        public string CssClass {
            get {
                return _cssClass;
            }
            set {
                // Invalidates only on a real change, so assigning the same class again causes no
                // repaint.
                if (_cssClass != value) {
                    _cssClass = value;
                    Invalidate();
                }
            }
        }

        private SystemSkinRenderer _renderer = null;
        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer {
            get {
                // With no explicit renderer the lookup runs on every read and is not cached, so a
                // new result from FindControlRenderer applies at the next paint.
                if (_renderer == null) {
                    SystemSkinRenderer ret = WinnotForm.FindControlRenderer(this);
                    return ret == null ? SkinManager.Renderer : ret;
                }
                else
                    return _renderer;
            }
            set {
                if (_renderer != value) {
                    _renderer = value;
                    Invalidate();
                }
            }
        }

        private bool ShouldSerializeSkinRenderer() {
            // The designer writes the value only when it was set explicitly and differs from what
            // the lookup would find anyway, so inherited renderers are not stored twice.
            return _renderer != null && _renderer != WinnotForm.FindControlRenderer(this);
        }

        private void ResetSkinRenderer() {
            // Clearing the field sends the getter back to the lookup and global fallback.
            SkinRenderer = null;
        }
        [DefaultValue(typeof(Color), "Control")]
        [Category("Appearance")]
        public override Color BackColor {
            get {
                // Reports Transparent while the renderer paints the form background, so that
                // background shows through the label. The setter still stores the real color,
                // which returns if the renderer stops supporting background painting.
                if (SkinRenderer.SupportsFormBackgroundPainting())
                    return Color.Transparent;
                return base.BackColor;
            }
            set {
                base.BackColor = value;
            }
        }

        #region Glow property

        private bool _drawGlow = false;
        [DefaultValue(false)]
        [Browsable(false)]
        [Obsolete]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Appearance")]
        public bool DrawGlow {
            get {
                return _drawGlow;
            }
            set {
                _drawGlow = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Not validated. A value of zero or less turns the glow off in both OnPaint and
        /// GetPreferredSize.
        /// </summary>
        private int _glowSize = 4;
        [DefaultValue(4)]
        [Category("Appearance")]
        public int GlowSize {
            get {
                return _glowSize;
            }
            set {
                _glowSize = value;
                Invalidate();
            }
        }

        private int _glowOffset = 0;
        [DefaultValue(0)]
        [Category("Appearance")]
        public int GlowOffset {
            get {
                return _glowOffset;
            }
            set {
                _glowOffset = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Empty means no glow, whatever GlowSize is.
        /// </summary>
        private Color _glowColor = System.Drawing.Color.Empty;
        [DefaultValue(typeof(Color), "Empty")]
        [Category("Appearance")]
        public Color GlowColor {
            get {
                return _glowColor;
            }
            set {
                _glowColor = value;
                this.Invalidate();
            }
        }

        private HtmlDraw htmlDraw = new HtmlDraw();
        protected override void Dispose(bool disposing) {
            // The field is nulled after disposal, so a second Dispose call skips it.
            if (htmlDraw != null) {
                htmlDraw.Dispose();
                htmlDraw = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region RequiredFlag

        private bool _requiredFlag = false;
        /// <summary>
        /// Gets or sets a boolean indicating whether or not to display an asterisk
        /// for this label.
        /// </summary>
        [DefaultValue(false)]
        [Category("Appearance")]
        [Bindable(true)]
        public bool RequiredFlag {
            get {
                return _requiredFlag;
            }
            set {
                if (_requiredFlag != value) {
                    // AutoSize is switched off and then restored. When it was on, restoring it is
                    // a real change, so the label recomputes its size and adds or drops the
                    // asterisk padding from GetPreferredSize.
                    bool autoSize = AutoSize;
                    AutoSize = false;
                    _requiredFlag = value;
                    this.Invalidate();
                    AutoSize = autoSize;
                }
            }
        }

        #endregion // RequiredFlag

        /// <summary>
        /// Raises the Paint event.
        /// </summary>
        /// <param name="e">A PaintEventArgs containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e) {
            // Markup is detected only by a closing tag marker and a '>'. "<b>Name</b>" takes this
            // path, but "a > b" does not. The early return skips the disabled gray color, the glow
            // and the asterisk.
            if (Text.Contains("</") && Text.Contains(">")) {
                htmlDraw.ForeColor = this.ForeColor;
                htmlDraw.DrawText(e.Graphics, Text, Font, ClientRectangle);
                return;
            }

            // TextAlign
            TextFormatFlags format = ControlTools.GetTextFormatFlags(TextAlign);
            Color penColor = this.ForeColor;

            // A disabled label always draws gray text, whatever its ForeColor.
            if (this.Enabled == false)
                penColor = SystemColors.GrayText;

            // Glow needs both a non-empty color and a positive size. Truncated text then ends in
            // an ellipsis.
            if (_glowColor != Color.Empty && _glowSize > 0) {
                format |= TextFormatFlags.EndEllipsis;

                // The glass text renderer is used only for a white glow with no offset under Aero.
                // Every other combination uses the offset-aware glow drawing.
                if (ControlTools.IsAeroThemeActive && GlowColor == Color.White && _glowOffset == 0) {
                    GlassTextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, _glowSize, penColor, format);
                }
                else if (_glowSize > 0)
                    ControlTools.DrawGlowText(e.Graphics, Text, Font, ClientRectangle, penColor, GlowColor, _glowSize, format, _glowOffset);
                else {
                    PaintStateTextArgs paintTextArgs = new PaintStateTextArgs(e.Graphics, Text, Font, ClientRectangle, penColor, format);
                    SkinRenderer.PaintLabel(this, paintTextArgs);
                    if (!paintTextArgs.Handled)
                        paintTextArgs.DrawDefault();
                }
            }
            else {
                // The skin renderer may paint the label itself. If it leaves Handled false, the
                // default text drawing runs.
                PaintStateTextArgs paintTextArgs = new PaintStateTextArgs(e.Graphics, Text, Font, ClientRectangle, penColor, format);
                SkinRenderer.PaintLabel(this, paintTextArgs);
                if (!paintTextArgs.Handled)
                    paintTextArgs.DrawDefault();
            }

            if (_requiredFlag) {
                // The asterisk's x is the measured text width plus 2, counted from the left edge.
                // For text 50 pixels wide it goes in a 10-pixel box at x = 52, vertically centered
                // over the full client height.
                Size textSize = GdiTextRenderer.MeasureText(Text, Font);
                textSize.Width += 2;
                
                GdiTextRenderer.DrawText(e.Graphics,
                    "*",
                    Font,
                    new Rectangle(textSize.Width, ClientRectangle.Top, 10, ClientRectangle.Height),
                    Color.Red,
                    TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Gets the hight and width when constrained to the given proposed size. 
        /// Proposed Size is the MaxiMum Size
        /// </summary>
        /// <param name="proposedSize">The custom-sized area for a control.</param>
        /// <returns>
        /// An ordered pair of type <see cref="T:System.Drawing.Size"/> representing the width and height of a rectangle.
        /// </returns>
        public override Size GetPreferredSize(Size proposedSize) {
            var sz = base.GetPreferredSize(proposedSize);

            // The glow size and the absolute offset are added to both dimensions. GlowSize 4 with
            // offset -3 adds 7 pixels to width and height.
            if (_glowColor != Color.Empty && _glowSize > 0) {
                sz.Width += _glowSize;
                sz.Height += _glowSize;

                if (_glowOffset != 0) {
                    sz.Width += Math.Abs(_glowOffset);
                    sz.Height += Math.Abs(_glowOffset);
                }
            }

            if (_requiredFlag) {
                // add some padding for the *
                sz.Width += 10;
            }

            return sz;
        }

        [DebuggerStepThrough()]
        protected override void WndProc(ref Message m) {
            // Intercepted only for a 3D border under an active theme. The base handler runs first
            // to draw the standard frame, which is then painted over.
            if (m.Msg == WM_NCPAINT && this.BorderStyle == BorderStyle.Fixed3D && ControlTools.IsThemeActive) {
                base.WndProc(ref m);

                Win32api.RECT r = new Win32api.RECT();
                Win32api.NativeMethods.GetWindowRect(m.HWnd, ref r);
                // GetWindowRect gives screen coordinates. The window DC's origin is the window's
                // top-left corner, so only the size is kept, placed at 0,0.
                Rectangle rr = new Rectangle(0, 0, r.right - r.left, r.bottom - r.top);
                IntPtr hdc = Win32api.NativeMethods.GetWindowDC(m.HWnd);
                using (Graphics gr = Graphics.FromHdc(hdc)) {
                    Rectangle excludeRect = rr;
                    // Excluding everything but a 2-pixel frame limits the text box style to the
                    // border and leaves the client area untouched.
                    excludeRect.Inflate(-2, -2);
                    gr.ExcludeClip(excludeRect);
                    System.Windows.Forms.VisualStyles.VisualStyleElement element = System.Windows.Forms.VisualStyles.VisualStyleElement.TextBox.TextEdit.Normal;
                    ControlTools.DrawVisualStyleElement(gr, rr, element);
                    gr.ResetClip();
                }
                // The window DC from GetWindowDC is released after the Graphics built on it has
                // been disposed.
                Win32api.NativeMethods.ReleaseDC(m.HWnd, hdc);
                m.Result = new IntPtr(1);
            }
            else
                base.WndProc(ref m);
        }
    }
}
