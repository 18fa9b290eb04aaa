/*
 * Paints a Janus UIButton as a rounded gradient button in colours taken from
 * StyleManager.Style.RalbenexButton, unless Janus Office2007 visual styles are enabled, in which
 * case the base control paints. The mouse handlers keep _isMouseOver and _isMouseDown, which
 * choose the ButtonStateStyle in OnPaint, and start FadeIn or FadeOut. Those set _opacity and
 * _direction and enable a 30 ms timer; OnTimer steps _opacity and repaints until it reaches 0 or
 * 255, then stores -1 to end the animation. While _opacity is 0 or more, OnPaint blends a second
 * state's background over the current one. FlatBorderColor and UseCompatibleTextRendering follow
 * the style's values through InitializeDefaultValues and ApplyCurrentStyle unless they are changed
 * on the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Janus.Windows.UI;
using System.ComponentModel;
using Ralbenex.Common.WinUI.Interop;

namespace Ralbenex.Common.WinUI {
    /// <summary>
    /// Définit un bouton arrondit remplaçant le Janus UiButon avec un effet FadeIn/FadeOut au survol
    /// Le style de ce bouton est définit par la Property RalbenexButton du StyleManager.Style.
    /// </summary>
    public class RalbenexButton : Janus.Windows.EditControls.UIButton {

        /// <summary>
        /// Set by the mouse handlers; OnPaint combines them with Enabled and Focused to choose the
        /// state colours and the hot or pressed image index.
        /// </summary>
        private bool _isMouseOver;
        private bool _isMouseDown;

        /// <summary>
        /// -1 means no fade is running; otherwise it is the animation position from 0 to 255, and
        /// _direction is added to it on each tick (positive while fading in, negative while fading
        /// out).
        /// </summary>
        private int _opacity = -1;
        private int _direction = -1;

        private System.Windows.Forms.Timer _timer;
        /// <summary>
        /// Style seen at the last InitializeDefaultValues or ApplyCurrentStyle call. It is held by
        /// reference, so ApplyCurrentStyle compares against that object's current values rather
        /// than a snapshot.
        /// </summary>
        private RalbenexButtonStyle _previousStyle;

        System.ComponentModel.IContainer components;

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public RalbenexButton() {
            InitializeComponent();
            // Copies the current style's flat border colour and text-rendering flag onto the
            // control and remembers that style for later comparisons.
            InitializeDefaultValues();
            // The timer joins the components container created in InitializeComponent, so
            // InitializeComponent must run first, and Dispose(true) releases the timer with the
            // control.
            _timer = new System.Windows.Forms.Timer(components);
            // A fade-in from 0 in steps of 60 ends after 5 ticks (about 150 ms). A fade-out from
            // 255 in steps of -25 ends after 11 ticks (about 330 ms).
            _timer.Interval = 30;
            _timer.Tick += new EventHandler(OnTimer);
            _timer.Enabled = false;
        }
        #endregion //Constructeurs

        #region Handler
        protected override void OnMouseMove(MouseEventArgs e) {

            // Only a change of the hover flag starts a fade and a repaint; moves that keep the
            // pointer on the same side of the client rectangle do nothing extra here.
            bool mouseOnButton = ClientRectangle.Contains(e.Location);

            if (_isMouseOver != mouseOnButton) {

                _isMouseOver = mouseOnButton;

                if (_isMouseOver)
                    FadeOut();

                else
                    FadeIn();

                Invalidate();
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseEnter(EventArgs e) {

            // Guarded because OnMouseMove may already have set the flag, in which case entering
            // starts no second fade.
            if (!_isMouseOver) {
                _isMouseOver = true;

                FadeIn();
            }

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e) {
            // FadeOut runs before the flag is cleared; if OnMouseMove has already cleared it,
            // nothing is started here.
            if (_isMouseOver) {
                FadeOut();
                _isMouseOver = false;
            }

            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            // OnPaint shows the pressed colours only when both this flag and _isMouseOver are set,
            // so a held button with the pointer off it is not painted as pressed.
            _isMouseDown = true;

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            _isMouseDown = false;

            base.OnMouseUp(e);

            // Repaints after the base handler so the pressed colours go away even when no fade or
            // hover change follows.
            Invalidate();
        }

        private void OnTimer(Object sender, EventArgs e) {
            // Ticks while no fade is running (_opacity -1) do nothing. At either limit, _opacity
            // is reset to -1 and the timer stops, so the final repaint takes OnPaint's plain,
            // unblended path.
            if (_opacity >= 0) {
                _opacity += _direction;
                if (_opacity <= 0 || _opacity >= 255) {
                    _opacity = -1;
                    _timer.Enabled = false;
                }
                Invalidate();
                ControlTools.DispatchPaintMessages();
            }
        }
        #endregion

        #region Méthodes

        private void FadeOut() {

            // With Janus Office2007 styles on an enabled button, OnPaint hands painting to the
            // base control, so no fade is started.
            if (Enabled && Style.UseJanusVisualStyles && base.VisualStyle == VisualStyle.Office2007)
                return;



            // An idle button starts from 255. A fade already running continues from its current
            // _opacity in the new direction, so reversing mid-fade does not jump.
            if (_opacity < 0)
                _opacity = 255;

            _direction = -25;
            _timer.Enabled = true;
        }

        private void FadeIn() {

            if (Enabled && Style.UseJanusVisualStyles && base.VisualStyle == VisualStyle.Office2007)
                return;

            // Starts at 0 when idle, otherwise continues from the running value.
            if (_opacity < 0)
                _opacity = 0;

            _direction = 60;
            _timer.Enabled = true;
        }

        /// <summary>
        /// Fills rectInside with a BackColor-to-BackColorGradient gradient, then draws the border,
        /// the inner line and, for the popup styles, the arrow strip. OnPaint calls it both on the
        /// screen graphics and on the off-screen overlay bitmap.
        /// </summary>
        private void PaintButtonBackground(Graphics g, Rectangle rectInside, ButtonStateStyle state) {

            ControlTools.DrawGradientEx(g, rectInside, state.BackColor, state.BackColorGradient);

            // Outlines cover one pixel past the rectangle's width and height, so both are reduced
            // to keep the outline inside the control; a 100x23 control gives (0,0,99,22).
            Rectangle r = ClientRectangle;
            r.Width--;
            r.Height--;

            ControlTools.DrawRoundedRect(g, r, state.BorderColor);

            // Inner line one pixel inside the border.
            r.Inflate(-1, -1);
            using (Pen pen = new Pen(state.InnerLineColor)) {

                g.DrawRectangle(pen, r);
            }

            Rectangle rectButton = ClientRectangle;
            rectButton.Inflate(-2, -2);

            if (ButtonStyle == Janus.Windows.EditControls.ButtonStyle.PopupControl || ButtonStyle == Janus.Windows.EditControls.ButtonStyle.SemiEllipsisButton) {

                Rectangle rectInsideButton = rectButton;
                // A strip as wide as the system vertical scroll bar at the right edge holds the
                // arrow. For a 100x23 control with a 17-pixel scroll bar, rectButton is
                // (2,2,96,19) and the strip is X 82, width 16, height 18.
                rectInsideButton.X = rectButton.Right - SystemInformation.VerticalScrollBarWidth + 1;
                rectInsideButton.Width = SystemInformation.VerticalScrollBarWidth - 1;
                rectInsideButton.Height -= 1;

                using (Pen penText = new Pen(state.ForeColor)) {
                    ControlTools.DrawHeaderArrow(g, rectInsideButton, System.Windows.Forms.SortOrder.Descending, penText, 4, true);
                }

                // SemiEllipsisButton also gets a separator in the border colour along the strip's
                // left edge.
                if (ButtonStyle == Janus.Windows.EditControls.ButtonStyle.SemiEllipsisButton) {
                    using (Pen penSeparator = new Pen(state.BorderColor)) {
                        g.DrawLine(penSeparator, rectInsideButton.Left, rectInsideButton.Top, rectInsideButton.Left, rectInsideButton.Bottom);
                    }
                }
            }
        }


        
        #endregion

        #region Rendu

        protected override void OnPaint(PaintEventArgs e) {

            // Office2007 rendering through Janus replaces all custom painting, including text and
            // image. Unlike FadeIn and FadeOut, this check ignores Enabled.
            if (Style.UseJanusVisualStyles && VisualStyle == VisualStyle.Office2007) {
                base.OnPaint(e);
                return;
            }

            // State priority: Disabled, then Pressed (mouse down while over), Hot, Defaulted
            // (focused), and Normal otherwise.
            ButtonStateStyle state = StyleManager.Style.RalbenexButton.Normal;

            if (!Enabled) {
                state = StyleManager.Style.RalbenexButton.Disabled;
            }
            else if (_isMouseDown && _isMouseOver) {
                state = StyleManager.Style.RalbenexButton.Pressed;
            }
            else if (_isMouseOver) {
                state = StyleManager.Style.RalbenexButton.Hot;
            }
            else if (Focused) {
                state = StyleManager.Style.RalbenexButton.Defaulted;
            }

            Graphics g = e.Graphics;

            // Gradient area is one pixel in from each edge with one more pixel off the bottom;
            // 100x23 gives (1,1,98,20).
            Rectangle rectInside = ClientRectangle;
            rectInside.Inflate(-1, -1);
            rectInside.Height -= 1;

            // A FlatBorder appearance skips the background entirely; only the image and text are
            // drawn.
            if (Appearance != Janus.Windows.UI.Appearance.FlatBorder) {

                // During a fade the current state is painted fully, then a second state's
                // background is blended over it from an off-screen bitmap.
                if (_opacity >= 0) {

                    PaintButtonBackground(g, rectInside, state);

                    //dégradé du focus
                    ButtonStateStyle defaultState = StyleManager.Style.RalbenexButton.Normal;
                    if (Focused) {
                        defaultState = StyleManager.Style.RalbenexButton.Defaulted;
                    }

                    // Fading in, the overlay is Normal or Defaulted and opacity equals _opacity.
                    // Fading out, the overlay is Hot and opacity is 255 - _opacity. The overlay
                    // alpha is (255 - opacity)/255, so in both directions it moves from 1 toward
                    // 0; for example, fading out at _opacity 180 gives opacity 75, and Hot is
                    // drawn at 180/255, about 0.71.
                    int opacity = _opacity;
                    if (_direction < 0) {
                        defaultState = StyleManager.Style.RalbenexButton.Hot;
                        opacity = 255 - _opacity;
                    }


                    // A new bitmap starts transparent, so only what PaintButtonBackground paints
                    // covers the background below. The bitmap is drawn 1:1 onto the client area.
                    using (Bitmap hotBmp = new Bitmap(Width, Height)) {

                        using (Graphics g2 = Graphics.FromImage(hotBmp)) {
                            PaintButtonBackground(g2, rectInside, defaultState);
                        }

                        using (ImageAttributes attributes = new ImageAttributes()) {

                            //gestion de l'opacité

                            if (opacity < 255) {
                                // Identity matrix except the alpha row, which scales every pixel's
                                // alpha by (255 - opacity)/255. At an opacity of 255 or more, no
                                // matrix is set and the overlay is drawn unchanged.
                                ColorMatrix matrix = new ColorMatrix(new float[][] 
                                        { new float[]{1,    0,    0,    0, 0}, 
                                          new float[]{0,    1,    0,    0, 0}, 
                                          new float[]{0,    0,    1,    0, 0}, 
                                          new float[]{0,    0,    0,    (255 - opacity) / 255f, 0}, 
                                          new float[]{0,    0,    0,    0, 1}});

                                attributes.SetColorMatrix(matrix);
                            }

                            //on dessine dans le control courant
                            g.DrawImage(hotBmp, ClientRectangle, 0, 0, Width, Height, GraphicsUnit.Pixel, attributes);
                        }
                    }


                }
                else {
                    PaintButtonBackground(g, rectInside, state);
                }
            }

            // Text area is two pixels in from each edge, narrowed by the scroll-bar width for the
            // popup styles so text stays clear of the arrow strip.
            Rectangle rectText = ClientRectangle;
            rectText.Inflate(-2, -2);

            if (ButtonStyle == Janus.Windows.EditControls.ButtonStyle.PopupControl || ButtonStyle == Janus.Windows.EditControls.ButtonStyle.SemiEllipsisButton) {
                rectText.Width -= SystemInformation.VerticalScrollBarWidth;
            }

            // EndEllipsis is added only after the image is placed, so the MeasureText calls below
            // measure without it.
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;


            #region Image
            // All image drawing depends on Image being set, even when an ImageList index is used.
            if (Image != null) {

                // When there is text, room is reserved beside, above or below it. For example,
                // rectText (2,2,96,19) with a 16-wide Left image becomes X 24, width 72. Center
                // and unlisted values reserve nothing, so image and text share the space.
                if (!string.IsNullOrEmpty(Text)) {
                    switch (ImageHorizontalAlignment) {
                        case Janus.Windows.EditControls.ImageHorizontalAlignment.Empty:
                        case Janus.Windows.EditControls.ImageHorizontalAlignment.Near:
                        case Janus.Windows.EditControls.ImageHorizontalAlignment.Left:

                            rectText.X += ImageSize.Width + 6;
                            rectText.Width -= ImageSize.Width + 8;
                            break;

                        case Janus.Windows.EditControls.ImageHorizontalAlignment.Far:
                        case Janus.Windows.EditControls.ImageHorizontalAlignment.Right:

                            rectText.Width -= ImageSize.Width + 4;
                            break;
                    }

                    switch (ImageVerticalAlignment) {
                        case Janus.Windows.EditControls.ImageVerticalAlignment.Bottom:

                            rectText.Height -= ImageSize.Height + 4;
                            break;

                        case Janus.Windows.EditControls.ImageVerticalAlignment.Top:

                            rectText.Y += ImageSize.Height + 6;
                            rectText.Height -= ImageSize.Height + 8;
                            break;
                    }
                }




                // Defaults are 4 pixels from the left and vertically centred, for example 23/2 -
                // 16/2 = 3 for a 23-high button with a 16-high image.
                int imageLeft = 4;
                int imageTop = Height / 2 - ImageSize.Height / 2;

                switch (ImageHorizontalAlignment) {
                    case Janus.Windows.EditControls.ImageHorizontalAlignment.Far:
                        if (ButtonStyle == Janus.Windows.EditControls.ButtonStyle.PopupControl || ButtonStyle == Janus.Windows.EditControls.ButtonStyle.SemiEllipsisButton) {
                            imageLeft = ClientRectangle.Right - ImageSize.Width - SystemInformation.VerticalScrollBarWidth - 4;
                        }
                        else {
                            imageLeft = ClientRectangle.Right - ImageSize.Width - 4;
                        }
                        break;

                    case Janus.Windows.EditControls.ImageHorizontalAlignment.Near:
                        imageLeft = 4;
                        break;

                    case Janus.Windows.EditControls.ImageHorizontalAlignment.Empty:
                    case Janus.Windows.EditControls.ImageHorizontalAlignment.Left: {
                            // Puts the image 4 pixels left of where the centred text starts, but
                            // at least 4 from the edge. With rectText X 24, width 72, text 40 wide
                            // and an image 16 wide: 24 + (36 - 20) - 16 - 4 = 20.
                            Size textSize = TextRenderer.MeasureText(e.Graphics, Text, Font, rectText.Size, flags);
                            imageLeft = Math.Max(4, (rectText.Left + (rectText.Width / 2 - textSize.Width / 2)) - ImageSize.Width - 4);
                        }
                        break;

                    case Janus.Windows.EditControls.ImageHorizontalAlignment.Right: {
                            Size textSize = TextRenderer.MeasureText(e.Graphics, Text, Font, rectText.Size, flags);
                            // Puts the image 4 pixels right of the centred text, with no limit
                            // against the right edge.
                            imageLeft = rectText.Left + (rectText.Width / 2 + textSize.Width / 2) + 4;
                        }
                        break;

                    case Janus.Windows.EditControls.ImageHorizontalAlignment.Center: {
                            imageLeft = rectText.Left + (rectText.Width / 2) - (ImageSize.Width / 2);
                        }
                        break;
                }

                // Top and Bottom place the image 4 pixels above or below the vertically centred
                // text, measured in the already reduced rectText. Top is kept at least 4 from the
                // top edge.
                switch (ImageVerticalAlignment) {
                    case Janus.Windows.EditControls.ImageVerticalAlignment.Top:
                        Size textSize = TextRenderer.MeasureText(e.Graphics, Text, Font, rectText.Size, flags);
                        imageTop = Math.Max(4, (rectText.Top + rectText.Height / 2 - textSize.Height / 2) - ImageSize.Height - 4);
                        break;

                    case Janus.Windows.EditControls.ImageVerticalAlignment.Bottom:
                        Size textSize2 = TextRenderer.MeasureText(e.Graphics, Text, Font, rectText.Size, flags);
                        imageTop = rectText.Top + rectText.Height / 2 + textSize2.Height / 2 + 4;
                        break;

                    case Janus.Windows.EditControls.ImageVerticalAlignment.Near:
                        imageTop = 4;
                        break;

                    case Janus.Windows.EditControls.ImageVerticalAlignment.Far:
                        imageTop = ClientRectangle.Bottom - ImageSize.Height - 4;
                        break;

                }

                // The pressed image takes priority over the hot one and needs only _isMouseDown,
                // while the pressed colours also need _isMouseOver.
                int imageIndex = ImageIndex;

                if (PressedImageIndex >= 0 && _isMouseDown) {
                    imageIndex = PressedImageIndex;
                }
                else if (HotImageIndex >= 0 && _isMouseOver) {
                    imageIndex = HotImageIndex;
                }

                if (Enabled) {
                    if (ImageList != null && imageIndex >= 0) {
                        ImageList.Draw(g, imageLeft, imageTop, ImageSize.Width, ImageSize.Height, imageIndex);
                    }
                    else {
                        e.Graphics.DrawImage(Image, imageLeft, imageTop, ImageSize.Width, ImageSize.Height);
                    }
                }
                else {
                    Image bmp = Image;

                    if (ImageList != null && imageIndex >= 0) {
                        bmp = ImageList.Images[imageIndex];
                    }

                    // ControlPaint.DrawImageDisabled draws at the image's own size. When that
                    // differs from ImageSize, the disabled look is first rendered into a temporary
                    // bitmap, which is then scaled to ImageSize.
                    if (bmp.Size != ImageSize) {
                        using (Bitmap disabledImage = new Bitmap(bmp.Width, bmp.Height)) {

                            using (Graphics imgG = Graphics.FromImage(disabledImage)) {

                                imgG.Clear(Color.Transparent);
                                ControlPaint.DrawImageDisabled(imgG, bmp, 0, 0, Color.Transparent);
                            }

                            e.Graphics.DrawImage(disabledImage, imageLeft, imageTop, ImageSize.Width, ImageSize.Height);
                        }
                    }
                    else {
                        ControlPaint.DrawImageDisabled(e.Graphics, bmp, imageLeft, imageTop, Color.Transparent);
                    }
                }
            }
            #endregion

            // Near clears the centre and Right/Bottom flags, which leaves left or top alignment
            // because those flags are zero. Far sets Right or Bottom. Other values keep the text
            // centred.
            switch (TextHorizontalAlignment) {
                case Janus.Windows.EditControls.TextAlignment.Near:
                    flags &= ~TextFormatFlags.HorizontalCenter;
                    flags &= ~TextFormatFlags.Right;
                    break;

                case Janus.Windows.EditControls.TextAlignment.Far:
                    flags &= ~TextFormatFlags.HorizontalCenter;
                    flags |= TextFormatFlags.Right;
                    break;
            }

            switch (TextVerticalAlignment) {
                case Janus.Windows.EditControls.TextAlignment.Near:
                    flags &= ~TextFormatFlags.VerticalCenter;
                    flags &= ~TextFormatFlags.Bottom;
                    break;

                case Janus.Windows.EditControls.TextAlignment.Far:
                    flags &= ~TextFormatFlags.VerticalCenter;
                    flags |= TextFormatFlags.Bottom;
                    break;
            }

            flags |= TextFormatFlags.EndEllipsis;

            // Text colour comes from the chosen state and is drawn on a transparent background
            // over whatever was painted before.
            TextRendererEx.DrawText(e.Graphics, Text, Font, rectText, state.ForeColor, Color.Transparent, flags);
        }

        #endregion

        #region Propriétées


        /// <summary>
        /// Virtual so a derived button can supply another style. OnPaint still takes the state
        /// colours from StyleManager.Style.RalbenexButton directly, while the Janus check, the
        /// fades and the two defaults go through this property.
        /// </summary>
        protected virtual RalbenexButtonStyle Style {
            get {
                return StyleManager.Style.RalbenexButton;
            }
        }

        [Description("Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.")]
        [Category("Appearence")]
        public new bool UseCompatibleTextRendering {
            get { return base.UseCompatibleTextRendering; }
            set { base.UseCompatibleTextRendering = value; }
        }

        /// <summary>
        /// The designer writes the value only when it differs from the style's value, and the Reset
        /// method copies the style's value back.
        /// </summary>
        private bool ShouldSerializeUseCompatibleTextRendering() {
            return UseCompatibleTextRendering != Style.UseCompatibleTextRendering;
        }

        public void ResetUseCompatibleTextRendering() {
            UseCompatibleTextRendering = Style.UseCompatibleTextRendering;
        }

        [Category("Appearance")]
        [Description("Obtient ou définit la couleur des bordures plates.")]
        public new Color FlatBorderColor {
            get {
                return base.FlatBorderColor;
            }
            set {
                base.FlatBorderColor = value;
            }
        }

        private bool ShouldSerializeFlatBorderColor() {
            return FlatBorderColor != Style.FlatBorderColor;
        }

        public void ResetFlatBorderColor() {
            FlatBorderColor = Style.FlatBorderColor;
        }


        /// <summary>
        /// Called from the constructor; ApplyCurrentStyle depends on the _previousStyle recorded
        /// here.
        /// </summary>
        protected void InitializeDefaultValues() {
            _previousStyle = Style;
            ResetFlatBorderColor();
            ResetUseCompatibleTextRendering();
        }

        protected virtual void ApplyCurrentStyle() {
            // Each value is reset only if it still equals the previously applied style's value, so
            // values changed on the control survive a style switch. For example, with a previous
            // FlatBorderColor of Gray, a control still at Gray takes the new style's colour, while
            // one set to Red keeps Red.
            if (UseCompatibleTextRendering == _previousStyle.UseCompatibleTextRendering) {
                ResetUseCompatibleTextRendering();
            }
            if (FlatBorderColor == _previousStyle.FlatBorderColor) {
                ResetFlatBorderColor();
            }

            _previousStyle = Style;
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Disposing components also disposes the fade timer added to it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
        #endregion




    }
}
