/*
 * Draws a button from up to four images chosen by pressed and hover state, then centres the
 * control's text on top. Mouse handlers only flip the `_pressed` and `_hover` flags and request a
 * repaint. OnPaint reads those flags to pick the image. Each image and the transparency flag
 * default to the values of `Style`, which reads `StyleManager.Style.RalbenexPictureButton`. The
 * ShouldSerialize and Reset pairs compare against that style by reference, so the designer stores
 * only overridden values. ApplyCurrentStyle moves values that still match the previous style over
 * to the current one.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Crée un simple bouton à partir d'images.
    /// </summary>
    public class RalbenexPictureButton : Control
    {
        /// <summary>
        /// Style captured at construction and after each ApplyCurrentStyle. A property counts as
        /// "following the style" only while it still equals this style's value.
        /// </summary>
        private RalbenexPictureButtonStyle _previousStyle;
        /// <summary>
        /// Set by ReleaseResources. From then on OnPaint returns without drawing.
        /// </summary>
        private bool _resourcesReleased;
        private Image _backgroundImage;
        private Image _pressedImage;
        private Image _hoverImage;
        private Image _hoverPressedImage;
        /// <summary>
        /// Cached result of MeasureString. `SizeF.Empty` means the text is measured again at the
        /// next paint, and text or font changes reset it to that.
        /// </summary>
        private SizeF _textSize = SizeF.Empty;
        private bool _pressed;
        /// <summary>
        /// These two flags are flipped by mouse events, which request a repaint so the image
        /// changes at once.
        /// </summary>
        private bool _hover;
        /// <summary>
        /// Created lazily in OnPaint from ForeColor. A ForeColor change sets it to null, so the
        /// next paint builds a brush with the new colour.
        /// </summary>
        private SolidBrush _textBrush;		
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// While true, each image assigned is cast to Bitmap and made transparent in place. An
		/// Image that is not a Bitmap fails the cast.
		/// </summary>
		private bool _makeImagesTransparent = true;

        /// <summary>
        /// Crée une nouvelle instance de la classe RalbenexPictureButton class.
        /// </summary>
        public RalbenexPictureButton()
        {
            // With UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer, all drawing happens
            // in OnPaint into an off-screen buffer. SupportsTransparentBackColor lets BackColor be
            // Transparent.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // InitializeDefaultValues is virtual, so an override in a derived class runs before
            // that class's constructor body.
            this.InitializeDefaultValues();
        }

        /// <summary>
        /// Obtient ou définit l'image de survol.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue((string)(null))]
        [Description("Obtient ou définit l'image de survol.")]
        public Image HoverImage
        {
            get
            {
                return _hoverImage;
            }
            set
            {
                // Assigning the same instance again does nothing, so MakeTransparent is not
                // repeated. The setter does not invalidate, so a new image appears at the next
                // repaint.
                if (!object.ReferenceEquals(value, _hoverImage))
                {
                    _hoverImage = value;
					
					// MakeTransparent changes the bitmap itself, so the caller's object changes
					// too. After a Reset, that object is the style's shared image.
					if (MakeImagesTransparent && _hoverImage != null)
						((Bitmap) _hoverImage).MakeTransparent(); 
                }
            }
        }

        private bool ShouldSerializeHoverImage()
        {
            // Compares by reference, so an image with identical pixels but a different instance
            // still gets serialized.
            return !object.ReferenceEquals(this.HoverImage, this.Style.HoverImage);
        }

        public void ResetHoverImage()
        {
            // Hands back the style's own instance, which is exactly what ShouldSerializeHoverImage
            // and ApplyCurrentStyle test against.
            this.HoverImage = this.Style.HoverImage;
        }

        /// <summary>
        /// Obtient ou définit l'image sur un clic.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue((string)(null))]
        [Description("Obtient ou définit l'image sur un clic.")]
        public Image HoverPressedImage
        {
            get
            {
                return _hoverPressedImage;
            }
            set
            {
                if (!object.ReferenceEquals(value, _hoverPressedImage))
                {
                    _hoverPressedImage = value;
					
					if (MakeImagesTransparent && _hoverPressedImage != null)
						((Bitmap) _hoverPressedImage).MakeTransparent(); 
                }
            }
        }

        private bool ShouldSerializeHoverPressedImage()
        {
            return !object.ReferenceEquals(this.HoverPressedImage, this.Style.HoverPressedImage);
        }

        public void ResetHoverPressedImage()
        {
            this.HoverPressedImage = this.Style.HoverPressedImage;
        }

        /// <summary>
        /// Obtient ou définit l'image du bouton.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue((string)(null))]
        [Description("Obtient ou définit l'image du bouton.")]
        public Image Image
        {
            get
            {
                return _backgroundImage;
            }
            set
            {
                if (!object.ReferenceEquals(value, _backgroundImage))
                {
                    _backgroundImage = value;
					
					if (MakeImagesTransparent && _backgroundImage != null)
						((Bitmap) _backgroundImage).MakeTransparent(); 
                }
            }
        }

        private bool ShouldSerializeImage()
        {
            return !object.ReferenceEquals(this.Image, this.Style.Image);
        }

        public void ResetImage()
        {
            this.Image = this.Style.Image;
        }

        /// <summary>
        /// Obtient ou définit si l'image contient de la transparence.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit si l'image contient de la transparence.")]
        public bool MakeImagesTransparent
        {
            get
            {
                return _makeImagesTransparent;
            }
            set
            {
                // Only a real change does any work. Switching the flag off does not restore pixels
                // that were already made transparent.
                if (_makeImagesTransparent != value)
                {
                    _makeImagesTransparent = value;

                    // Switching the flag on applies transparency to all four images currently
                    // held, not only images assigned later.
                    if (_makeImagesTransparent)
                    {
                        if (_backgroundImage != null)
                            ((Bitmap) _backgroundImage).MakeTransparent();

                        if (_hoverImage != null)
                            ((Bitmap) _hoverImage).MakeTransparent();

                        if (_hoverPressedImage != null)
                            ((Bitmap) _hoverPressedImage).MakeTransparent();

                        if (_pressedImage != null)
                            ((Bitmap) _pressedImage).MakeTransparent();
                    }

                    Invalidate();
                }
            }
        }

        private bool ShouldSerializeMakeImagesTransparent()
        {
            // Value comparison, since this property is a bool rather than an image.
            return MakeImagesTransparent != this.Style.MakeImagesTransparent;
        }

        public void ResetMakeImagesTransparent()
        {
            this.MakeImagesTransparent = this.Style.MakeImagesTransparent;
        }

        /// <summary>
        /// Obtient ou définit l'image du bouton enfoncé.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue((string)(null))]
        [Description("Obtient ou définit l'image du bouton enfoncé.")]
        public Image PressedImage
        {
            get
            {
                return _pressedImage;
            }
            set
            {
                if (!object.ReferenceEquals(value, _pressedImage))
                {
                    _pressedImage = value;
					
					if (MakeImagesTransparent && _pressedImage != null)
						((Bitmap) _pressedImage).MakeTransparent(); 
                }
            }
        }

        private bool ShouldSerializePressedImage()
        {
            return !object.ReferenceEquals(this.PressedImage, this.Style.PressedImage);
        }

        public void ResetPressedImage()
        {
            this.PressedImage = this.Style.PressedImage;
        }

        protected virtual RalbenexPictureButtonStyle Style
        {
            // Read afresh on every access, so the result reflects whatever style StyleManager
            // holds at that moment. Derived classes can override it to supply other defaults.
            get { return StyleManager.Style.RalbenexPictureButton; }
        }

        private void ReleaseResources()
        {
            if (_textBrush != null)
            {
                _textBrush.Dispose();
                _textBrush = null;
            }
            // Assigning through the properties passes null, which skips MakeTransparent. The
            // images are dropped from the control but not disposed here.
            this.Image = null;
            this.PressedImage = null;
            this.HoverImage = null;
            this.HoverPressedImage = null;
            _resourcesReleased = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The flag stays set until OnMouseUp, whichever mouse button is used.
            _pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            _textSize = SizeF.Empty;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _textSize = SizeF.Empty;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            _textBrush = null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_resourcesReleased)
                return;
            Image image;
            // The pressed branch applies only when a PressedImage exists. For example, pressed and
            // hovering with both pressed images set draws HoverPressedImage. Pressed with no
            // PressedImage falls through to the normal or hover image.
            if (_pressed && _pressedImage != null)
            {
                image = (_hover && _hoverPressedImage != null) ? _hoverPressedImage : _pressedImage;
                // Images are stretched to the full control size, not drawn at their own size.
                e.Graphics.DrawImage(image, 0, 0, this.Width, this.Height);
            }
            else if (_backgroundImage != null)
            {
                image = (_hover && _hoverImage != null) ? _hoverImage : _backgroundImage;
                e.Graphics.DrawImage(image, 0, 0, this.Width, this.Height);
            }
            // Text is centred in the client area. For example, a 100×30 client with text measured
            // at 40×12 draws the text at (30, 9).
            if (this.Text.Length > 0)
            {
                // Measuring happens only when the cache is empty, so repeated paints reuse one
                // measurement until text or font changes.
                if (_textSize.IsEmpty)
                    _textSize = e.Graphics.MeasureString(this.Text, this.Font);
				
                if (_textBrush == null)
                    _textBrush = new SolidBrush(this.ForeColor);

                e.Graphics.DrawString(this.Text, this.Font, _textBrush, (this.ClientSize.Width - _textSize.Width) / 2, (this.ClientSize.Height - _textSize.Height) / 2);
            }
        }

        protected virtual void InitializeDefaultValues()
        {
            // `_previousStyle` is captured before the resets so that a later ApplyCurrentStyle
            // compares against the style in effect at construction.
            _previousStyle = this.Style;
            ResetHoverImage();
            ResetHoverPressedImage();
            ResetImage();
            ResetMakeImagesTransparent();
            ResetPressedImage();
        }

        protected virtual void ApplyCurrentStyle()
        {
            // Example: if Image is still style A's instance, switching to style B replaces it with
            // B's image. An image set by the user is kept.
            if (object.ReferenceEquals(HoverImage, _previousStyle.HoverImage))
                ResetHoverImage();

            if (object.ReferenceEquals(HoverPressedImage, _previousStyle.HoverPressedImage))
                ResetHoverPressedImage();

            if (object.ReferenceEquals(Image, _previousStyle.Image))
                ResetImage();

            if (MakeImagesTransparent == _previousStyle.MakeImagesTransparent)
                ResetMakeImagesTransparent();

            if (object.ReferenceEquals(PressedImage, _previousStyle.PressedImage))
                ResetPressedImage();

            // The new style becomes the reference for the next switch.
            _previousStyle = this.Style;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs only on explicit disposal. After this, `_resourcesReleased` blocks any
                // further painting.
                this.ReleaseResources();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
