/*
 * Draws a header band with an optional icon and a glowing title, and hosts a search text box plus
 * a button that shows only while an advanced-search control is attached. Painting goes through the
 * skin renderer first, and OnPaintBackground falls back to its own gradient and border only when
 * the renderer declines. The renderer is resolved in this order: an explicit renderer, then one
 * found from the form by WinnotForm.FindControlRenderer, then SkinManager.Renderer. While its
 * handle exists, the control listens to SkinManager.RendererChanged and copies the renderer's
 * header fore color into ForeColor. Pressing Return in the search box or clicking its tool button
 * raises ExecuteSearch, and the box and button are placed again on every size change and whenever
 * AdvancedSearch changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;

namespace ZalsaRen.Common.Controls.Navigation {
    /// <summary>
    /// This header appears for listings of related data or objects, for example, for each summary
    /// item or 'paragraph' in a case record.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public class NavigationHeader : UserControl, ISkinable {
        private string _cssClass = string.Empty;
        /// <summary>
        /// Null means no explicit renderer, and the SkinRenderer getter then resolves one from the
        /// containing form or the skin manager on every read.
        /// </summary>
        private SystemSkinRenderer _renderer;
        /// <summary>
        /// Index into the shared image list; any negative value means no icon is drawn before the
        /// title.
        /// </summary>
        private int _imageIndex = -1;
        /// <summary>
        /// Tomato marks the border color as not yet resolved; GetBorderColor replaces it with a
        /// theme-derived color on first use and keeps that.
        /// </summary>
        private Color _borderColor = Color.Tomato;
        private TextBoxEx uiSearch;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Control whose visibility the button toggles; while it is null the button is hidden and
        /// the search box uses the right edge.
        /// </summary>
        private Control _advancedSearch;
        private IconButton uiButton;
        #region Public Properties

        /// <summary>
        /// Gets or sets the cascading style sheet class name.
        /// </summary>
        [DefaultValue("")]
        public string CssClass {
            get {
                return _cssClass;
            }
            set {
                if(_cssClass != value) {
                    _cssClass = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates how this control will be drawn.
        /// </summary>
        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer {
            // The fallback renderer is not stored, so a change on the form or in SkinManager is
            // picked up on the next read.
            get {
                if(_renderer == null) {
                    SystemSkinRenderer parentRenderer = WinnotForm.FindControlRenderer(this);
                    if(parentRenderer != null) return parentRenderer;
                    else return SkinManager.Renderer;
                }
                else return _renderer; 
            }
            set {
                if(_renderer != value) {
                    _renderer = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The designer writes only an explicitly set renderer that differs from the one the form
        /// would supply, so inheriting from the form is not frozen into generated code.
        /// </summary>
        private bool ShouldSerializeSkinRenderer() {
            return (_renderer != null && _renderer != WinnotForm.FindControlRenderer(this));
        }
        /// <summary>
        /// Setting null returns the property to the form and skin manager fallback chain.
        /// </summary>
        private void ResetSkinRenderer() {
            SkinRenderer = null;
        }

        /// <summary>
        /// Initializes a new instance of the NavigationHeader class.
        /// </summary>
        public NavigationHeader() {
            // Double buffering together with AllPaintingInWmPaint and ResizeRedraw lets the whole
            // band repaint on each resize without flicker; the selectable container style lets the
            // search box take focus inside it.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
            InitializeComponent();

            // Hidden until AdvancedSearch is assigned, since that setter is what shows the button.
            uiButton.Visible = false;
        }

        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
            // Subscribing here and unsubscribing in OnHandleDestroyed ties the static event to the
            // window's lifetime, so the static event releases its reference to a destroyed header.
            SkinManager.RendererChanged += SkinManager_RendererChanged;
            // Skipped in design mode, so the property grid value is kept; the Equals check avoids
            // a redundant ForeColor change.
            if(!DesignMode && !ForeColor.Equals(SkinRenderer.NavigationHeaderForeColor)) ForeColor = SkinRenderer.NavigationHeaderForeColor;
        }
        protected override void OnHandleDestroyed(EventArgs e) {
            base.OnHandleDestroyed(e);
            SkinManager.RendererChanged -= SkinManager_RendererChanged;
        }
        private void SkinManager_RendererChanged(object sender, EventArgs e) {
            // SkinRenderer is read again here, so an explicit or form renderer still takes
            // precedence after a global switch.
            if(!ForeColor.Equals(SkinRenderer.NavigationHeaderForeColor)) ForeColor = SkinRenderer.NavigationHeaderForeColor;
        }

        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            // Builds the same inner rectangle as OnPaintBackground: one pixel off width and height
            // so a DrawRectangle border stays inside, then shrunk by Padding.
            var rect = ClientRectangle;
            rect.Width--;
            rect.Height--;

            rect.X += Padding.Left;
            rect.Width -= (Padding.Left + Padding.Right);
            rect.Y += Padding.Top;
            rect.Height -= (Padding.Top + Padding.Bottom);

            // Centers within the padded height without adding the top padding; at the default
            // 31-pixel height with no padding, rect.Height is 30 and the 20-pixel box lands at Top
            // 15 - 10 = 5.
            uiSearch.Top = (rect.Height / 2) - (uiSearch.Height / 2);
            // Right-aligned two pixels inside the padded area; Top and Height follow the search
            // box, with the button one pixel taller.
            uiButton.Left = rect.Right - uiButton.Width - 2;
            uiButton.Top = (rect.Height / 2) - (uiSearch.Height / 2);
            uiButton.Height = uiSearch.Height + 1;

            // The box's horizontal position depends on whether the button is shown, so it is
            // computed last.
            PlaceSearchBox();

        }

        private void PlaceSearchBox() {
            // The box sits 4 pixels from the right edge and leaves room for the button only while an
            // advanced search is attached. At 553 wide without the button, Left is 553 - 4 - 206 = 343.
            if(_advancedSearch != null)
                uiSearch.Left = this.Width - 4 - uiSearch.Width - uiButton.Width;
            else
                uiSearch.Left = this.Width - 4 - uiSearch.Width;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the System.Windows.Forms.Control and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            uiSearch = new TextBoxEx();
            uiButton = new IconButton();
            SuspendLayout();
            // 
            // uiSearch
            // 
            uiSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            uiSearch.ButtonDrawMode = IconButton.IconButtonDrawMode.GlassOpacity;
            uiSearch.CueText = "Rechercher...";
            uiSearch.ImageIndex = 85;
            uiSearch.Location = new Point(318, 6);
            uiSearch.Margin = new Padding(3, 0, 20, 0);
            uiSearch.Name = "uiSearch";
            uiSearch.ShowToolButton = true;
            uiSearch.Size = new Size(206, 20);
            uiSearch.TabIndex = 4;
            uiSearch.ToolButtonText = "";
            uiSearch.KeyDown += tbAgriBatSpecial_KeyDown;
            uiSearch.ButtonClick += tbAgriBatSpecial_ButtonClick;

            uiButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            uiButton.BackColor = Color.Transparent;
            uiButton.DrawMode = IconButton.IconButtonDrawMode.Toolbar;
            uiButton.ImageIndex = 309;
            uiButton.Location = new Point(525, 3);
            uiButton.Name = "uiButton";
            uiButton.Size = new Size(26, 25);
            uiButton.TabIndex = 7;
            uiButton.Visible = false;
            uiButton.Click += uiButton_Click;

            // 
            // NavigationHeader
            // 
            Controls.Add(uiSearch);
            Controls.Add(uiButton);
            ForeColor = SystemColors.Window;
            Name = "NavigationHeader";
            Size = new Size(553, 31);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        /// <summary>
        /// Assigning a control shows the button and moves the search box left by the button's
        /// width, and assigning null hides the button again; the control is not added to this
        /// header's Controls.
        /// </summary>
        [DefaultValue(null)]
        [Category("Behavior")]
        public Control AdvancedSearch {
            get {
                return _advancedSearch;
            }
            set {
                if(_advancedSearch != value) {
                    _advancedSearch = value;
                    uiButton.Visible = _advancedSearch != null;
                    PlaceSearchBox();
                }
            }
        }

        /// <summary>
        /// Gets or sets the image list index value of the displayed image, if specified.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(-1)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Localizable(true)]
        public int ImageIndex {
            get {
                return _imageIndex;
            }
            set {
                // Any negative value disables the icon, and the repaint happens even when the
                // value is unchanged.
                _imageIndex = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Reports the box's own Visible flag, so in WinForms it reads false while the header
        /// itself is not shown, even if the box was set visible.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool SearchBox {
            get {
                return uiSearch.Visible;
            }
            set {
                uiSearch.Visible = value;
                Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the image list that contains the image to be displayed, if ImageIndex is specified.
        /// The shared system image list is used, so this property is ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageList ImageList {
            // Icon drawing reads SharedImageList directly, so this getter only mirrors that list.
            get {
                return SharedImageList.ImageList;
            }
            set {
                /* Use shared image list */
            }
        }

        /// <summary>
        /// Gets or sets the associated header text.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text {
            get {
                return base.Text;
            }
            set {
                // Repaints because the title is drawn in OnPaintBackground rather than by a child
                // label.
                base.Text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// ExecuteSearch carries no query text, so handlers read the current text here.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SearchBoxText {
            get {
                return uiSearch.Text;
            }
        }
        #endregion

        /// <summary>
        /// A renderer border color wins; otherwise the color is resolved once from the active theme
        /// and kept in _borderColor: a fixed gray under Aero on Vista, the text box border from
        /// VisualStyleRenderer under another theme, and SystemColors.ControlDark without themes.
        /// </summary>
        private Color GetBorderColor() {
            if(SkinRenderer.ControlBorderColor != Color.Empty) return SkinRenderer.ControlBorderColor;
            else {
                if(_borderColor == Color.Tomato) {
                    if(ControlTools.IsThemeActive) {
                        if(ControlTools.IsAeroThemeActive && ControlTools.IsWindowsVista) _borderColor = Color.FromArgb(130, 135, 144);
                        else {
                            VisualStyleRenderer renderer = new VisualStyleRenderer(VisualStyleElement.TextBox.TextEdit.Normal);
                            _borderColor = renderer.GetColor(ColorProperty.BorderColor);
                        }
                    }
                    else _borderColor = SystemColors.ControlDark;
                }
                return _borderColor;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e) {
            base.OnPaintBackground(e);
            Graphics graphics = e.Graphics;

            var rect = ClientRectangle;
            rect.Width--;
            rect.Height--;

            rect.X += Padding.Left;
            rect.Width -= (Padding.Left + Padding.Right);
            rect.Y += Padding.Top;
            rect.Height -= (Padding.Top + Padding.Bottom);

            // The renderer may paint the whole background; only when it returns false are the
            // built-in gradient and border drawn.
            if(!SkinRenderer.PaintNavigationHeaderBackground(graphics, rect, true)) {
                // End colors of the fallback gradient, each mixed from the same two ControlTools
                // colors by ShadePixels at 66 and 33.
                Color startColor = ControlTools.ShadePixels(ControlTools.ColorDarkMixBtnFace, ControlTools.ColorControlBorder, 66);
                Color endColor = ControlTools.ShadePixels(ControlTools.ColorDarkMixBtnFace, ControlTools.ColorControlBorder, 33);
                // With themes on and standard borders, the caption gradient colors are used
                // instead; the 90-degree angle runs the gradient top to bottom.
                if(!SkinRenderer.SupportsCustomBorders() && ControlTools.IsThemeActive) {
                    using(LinearGradientBrush gradientBrush = new LinearGradientBrush(rect, SystemColors.GradientActiveCaption, SystemColors.ActiveCaption, 90f)) {
                        gradientBrush.Blend = ControlTools.GetBlend(50, 15);
                        graphics.FillRectangle(gradientBrush, rect);
                    }
                }
                else {
                    using(LinearGradientBrush gradientBrush = new LinearGradientBrush(rect, startColor, endColor, 90f)) {
                        gradientBrush.Blend = ControlTools.GetBlend(50, 15);
                        graphics.FillRectangle(gradientBrush, rect);
                    }
                }
                using(Pen pen = new Pen(GetBorderColor())) {
                    graphics.DrawRectangle(pen, rect);
                }
            }

            // The 16-pixel icon sits 8 pixels from the padded left edge, vertically centered, and
            // the text area shifts 18 pixels; at the default 30-pixel inner height the icon top is
            // 15 - 8 = 7.
            if(_imageIndex >= 0) {
                Point point = new Point(rect.X + 8, rect.Y + ((rect.Height / 2) - (16 / 2)));
                rect.X += 18;
                rect.Width -= 18;

                // A pre-shadowed bitmap is preferred; without one the plain image is drawn from
                // the shared list.
                Bitmap shadowedImage = SharedImageList.GetShadowedImage(_imageIndex);
                if(shadowedImage != null) graphics.DrawImage(shadowedImage, point);
                else SharedImageList.ImageList.Draw(graphics, point, _imageIndex);
            }

            // The glow fallback uses a 12-point bold face of the control's font family, while the
            // renderer is handed the control's own Font.
            using(Font textFont = new Font(Font.FontFamily.Name, 12, FontStyle.Bold)) {
                Color innerColor = SystemColors.Window;
                Color outerColor = SystemColors.WindowText;
                // With a renderer fore color, the outline becomes the grayscale of its
                // complementary color so it contrasts with the text.
                if(SkinRenderer.NavigationHeaderForeColor != Color.Empty) {
                    innerColor = SkinRenderer.NavigationHeaderForeColor;
                    outerColor = ControlTools.MakeGrayScale(ControlTools.GetComplementaryColor(innerColor));
                }

                // With the icon shift this puts the text 26 pixels past the padded left edge when
                // an icon is shown, 8 otherwise.
                rect.X += 8;
                PaintTextArgs text = new PaintTextArgs(graphics, Text, Font, rect, innerColor, TextFormatFlags.VerticalCenter);
                // The renderer sets Handled to take over the text; otherwise
                // ControlTools.DrawGlowText draws it.
                SkinRenderer.PaintNavigationHeaderText(this, text);
                if(!text.Handled) ControlTools.DrawGlowText(graphics, Text, textFont, rect, innerColor, outerColor, 4, TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Raised with the Return key's KeyEventArgs or the box's button-click args; the sender is
        /// this header, not the text box.
        /// </summary>
        public event EventHandler ExecuteSearch;

        private void tbAgriBatSpecial_ButtonClick(object sender, EventArgs e) {
            if(ExecuteSearch != null)
                ExecuteSearch(this, e);
        }

        private void tbAgriBatSpecial_KeyDown(object sender, KeyEventArgs e) {
            // Only Return starts a search; other keys are left to the text box.
            if(e.KeyCode == Keys.Return && ExecuteSearch != null)
                ExecuteSearch(this, e);
        }

        /// <summary>
        /// Toggles the advanced search and disables the quick search box while the advanced one is
        /// visible, so only one search input is usable at a time.
        /// </summary>
        private void uiButton_Click(object sender, EventArgs e) {
            if(AdvancedSearch != null) {
                AdvancedSearch.Visible = !AdvancedSearch.Visible;
                uiSearch.Enabled = !AdvancedSearch.Visible;
            }
        }
    }
}
