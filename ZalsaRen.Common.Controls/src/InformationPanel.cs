/*
 * Paints a docked information strip with its own background and lays out, left to right, an
 * optional left image, a bold left caption, regular text, and right-aligned text and image. Each
 * appearance setter stores its value and raises the internal ContentChanged event, and most of
 * them also invalidate so OnPaint calls Render again. IsPointOverRightZone sizes a right-hand area
 * of the strip. Mouse move and click use it to show a hand cursor and raise ShowPopupErrorMessage,
 * but only while PopupErrorMessage is non-empty. Visibility changes pass through
 * VisibleCoreChanging before reaching the base panel.
 */
using ZalsaRen.Common.Controls.Toolbars;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// Draws all text and images itself over a gradient or skinned background, and computes the
    /// whole layout at paint time in Render.
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "Weakened by several years of inattention.")]
    public class InformationPanel : PanelEx
    {
        /// <summary>
        /// Owned by components, so it is disposed with the panel; it stays inactive until
        /// ToolTipText gets a non-empty value.
        /// </summary>
        private ToolTip toolTip;
        private System.ComponentModel.IContainer components;
        private System.Drawing.Color _gradientTopColor = SystemColors.Window;
        /// <summary>
        /// -1 means no left image; Render draws one only for values of zero or more.
        /// </summary>
        private int imageindex = -1;
        private string text = "";
        private string lefttext = "";
        private int rightimageindex = -1;
        private string righttext = "";
        private Font _rightTextFont = null;
        private Color _rightTextColor = SystemColors.WindowText;
        private string _tooltipText = string.Empty;
        /// <summary>
        /// A non-empty message turns the right zone into a clickable area; see
        /// IsPointOverRightZone.
        /// </summary>
        private string _popupErrorMessage = "";

        public InformationPanel()
        {
            // UserPaint with AllPaintingInWmPaint routes all drawing through OnPaint and Render,
            // double buffering reduces flicker, and ResizeRedraw repaints the whole strip on
            // resize so the gradient and right-aligned content are redrawn for the new width.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);

            BorderStyle = BorderStyle.None;
            BackColor = SystemColors.Info;
            components = new System.ComponentModel.Container();
            toolTip = new ToolTip(components);
            toolTip.Active = false;
        }

        [DefaultValue(typeof(BorderStyle), "None")]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set
            {
                base.BorderStyle = value;
                // Raised on every assignment, even an unchanged value, whereas most other setters
                // compare first.
                if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
            }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Info")]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                // The Info default matters: Render only tries the skin background while BackColor
                // equals SystemColors.Info.
                base.BackColor = value;
                if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it releases the tooltip together with the
            // panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DefaultValue(typeof(Color), "Window"), Category("Appearance")]
        public Color GradientTopColor
        {
            get { return _gradientTopColor; }
            set
            {
                if (_gradientTopColor != value)
                {
                    // Blended with BackColor in Render at two different amounts to give the two
                    // ends of the gradient.
                    _gradientTopColor = value;
                    if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
                    Invalidate();
                }
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {

            // Render takes its target explicitly and works only from the rectangle it is given,
            // not from ClientRectangle.
            Render(e.Graphics, ClientRectangle);
        }

        /// <summary>
        /// Rendering
        /// </summary>
        protected internal void Render(Graphics g, Rectangle r)
        {
            // The skin renderer sets Handled on these args when it draws the background itself;
            // otherwise the default gradient below is painted.
            PaintRectArgs skargs = new PaintRectArgs(g, r);

            // try to custom background (for SKIN)
            if (this.BackColor == SystemColors.Info)
                SkinRenderer.PaintInformationPanelBackground(this, skargs);

            // fill background if not skined
            if (!skargs.Handled)
            {
                // Both ends mix BackColor with GradientTopColor, using 35 for the start and 60 for
                // the end; the low-resource path fills solidly with the end color only.
                Color startColor = ControlTools.ShadePixels(BackColor, _gradientTopColor, 35); //high
                Color endColor = ControlTools.ShadePixels(BackColor, _gradientTopColor, 60);
                if (ControlTools.LowResources)
                {
                    using (SolidBrush br = new SolidBrush(endColor))
                        g.FillRectangle(br, r);
                }
                else ControlTools.DrawGradient(g, r, startColor, endColor);

                // Separator lines are drawn only without a border: a top-docked strip gets a
                // bottom line, a bottom-docked one a top line, and a filling one both.
                if (BorderStyle == System.Windows.Forms.BorderStyle.None)
                {
                    if (Dock == DockStyle.Top || Dock == DockStyle.Fill)
                        g.DrawLine(SystemPens.ControlDark, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);

                    if (Dock == DockStyle.Bottom || Dock == DockStyle.Fill)
                        g.DrawLine(SystemPens.ControlDark, r.Left, r.Top, r.Right, r.Top);

                    // With no active visual theme and outside low-resource mode, the top line is
                    // drawn as well, regardless of docking.
                    if (!ControlTools.LowResources && !ControlTools.IsThemeActive)
                        g.DrawLine(SystemPens.ControlDark, r.Left, r.Top, r.Right, r.Top);
                }
            }

            // textrect starts as the full area and is narrowed by each element in turn, so the
            // order of the blocks below decides how much space the regular text receives.
            Rectangle textrect = r;

            // (left) image.
            if (ImageIndex >= 0)
            {
                Image img = null;
                // The shadowed variant is tried first; if it returns null, the plain image list
                // entry is drawn instead, vertically centered at the same DPI-scaled 4-pixel left
                // margin.
                if (ImageList == SharedImageList.ImageList)
                    img = SharedImageList.GetShadowedImage(ImageIndex);
                if (img != null)
                    g.DrawImageUnscaled(img, new Point(r.Left + ControlTools.DpiAdjustSize(4), r.Top + (r.Height / 2) - (img.Height / 2)));
                else
                    ImageList.Draw(g, new Point(r.Left + ControlTools.DpiAdjustSize(4), r.Top + (r.Height / 2) - (ImageList.ImageSize.Height / 2)), ImageIndex);

                // Reserves a DPI-scaled 24-pixel slot for the left image, moving the start of the
                // text to its right.
                textrect.X += ControlTools.DpiAdjustSize(24);
                textrect.Width -= ControlTools.DpiAdjustSize(24);
            }

            // right image.
            if (rightimageindex >= 0)
            {
                Image img = null;
                if (ImageList == SharedImageList.ImageList)
                    img = SharedImageList.GetShadowedImage(rightimageindex);
                if (img != null)
                    g.DrawImageUnscaled(img, new Point(r.Right - img.Width - ControlTools.DpiAdjustSize(4), r.Top + (r.Height / 2) - (img.Height / 2)));
                else
                    ImageList.Draw(g, new Point(r.Right - ImageList.ImageSize.Width - ControlTools.DpiAdjustSize(4), r.Top + (r.Height / 2) - (ImageList.ImageSize.Height / 2)), rightimageindex);
                // Only the width shrinks, because the right image sits at the far right edge.
                textrect.Width -= ControlTools.DpiAdjustSize(24);
            }

            // right text.
            if (!string.IsNullOrEmpty(righttext))
            {
                // Choose text color
                Color tc = _rightTextColor;
                // The default WindowText color is treated as not set and replaced by the skin's
                // text color; any other color is used as given.
                if (tc == SystemColors.WindowText)
                    tc = SkinRenderer.GetWindowTextColor(this);

                Font font = null;
                // Only the style of RightTextFont is used, while family and size come from the
                // panel Font; the font built here is disposed at the end of this block.
                if (_rightTextFont != null)
                    font = new Font(Font, _rightTextFont.Style);
                if (font == null)
                    font = Font;

                Size tm = TextRenderer.MeasureText(righttext, font);
                Rectangle rc = textrect;
                // Without a right image the text keeps a 2-pixel gap from the edge; with one, the
                // right edge moves 4 pixels into the image slot.
                if (RightImageIndex < 0) rc.Width -= 2; //if not image, remove margin
                else rc.Width += 4;

                TextRenderer.DrawText(
                    g, righttext,
                    font,
                    rc, tc,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Right);

                // Subtracts the measured width minus 4, so right text measured at 60 pixels takes
                // 56 pixels from the remaining area.
                textrect.Width -= tm.Width - 4;

                // Disposes only the font created above, never the panel's own Font.
                if (_rightTextFont != null && font != null)
                    font.Dispose();
            }

            // text color
            Color Cor;
            Cor = ForeColor;
            // An explicitly set ForeColor wins; otherwise the skin's window text color is used for
            // both the left caption and the regular text.
            if (!SystemSkinRenderer.IsForeColorDirty(this))
                Cor = SkinRenderer.GetWindowTextColor(this);

            // left text.
            if (!string.IsNullOrEmpty(lefttext))
            {
                // Bold font
                using (Font fb = new Font(Font, FontStyle.Bold))
                {

                    // With no left image, the caption gets a fixed 4-pixel inset, which is not
                    // DPI-scaled, unlike the image slot.
                    if (ImageIndex < 0)
                    {
                        textrect.X += 4;
                        textrect.Width -= 4;
                    }

                    // The measured bold width then moves the regular text past the caption: with
                    // no image, a 70-pixel caption starting at X 4 leaves the regular text
                    // starting at X 74.
                    Size sb = TextRenderer.MeasureText(lefttext, fb);
                    TextRenderer.DrawText(
                        g, lefttext,
                        fb,
                        textrect, Cor,
                        TextFormatFlags.VerticalCenter);

                    textrect.X += sb.Width;
                    textrect.Width -= sb.Width;
                }
            }
            // regular text
            if (!string.IsNullOrEmpty(text))
                TextRenderer.DrawText(
                    g, text,
                    Font,
                    textrect, Cor,
                    TextFormatFlags.VerticalCenter);
        }
        
        
        [Category("Appearance")]
        [Browsable(true)]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [DefaultValue(-1)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Localizable(true)]
        public int ImageIndex
        {
            get { return imageindex; }
            set
            {
                // Values below zero hide the left image; the index refers to the shared image
                // list.
                if (imageindex != value)
                {
                    imageindex = value;
                    if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        [Browsable(false)]
        public ImageList ImageList
        {
            // Always returns the shared image list; assignments are ignored, so no other list can
            // be substituted.
            get { return SharedImageList.ImageList; }
            set { } // edit does not work with browsable false
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("")]
        public override string Text
        {
            get { return text; }
            set
            {
                // Stored in its own field rather than the base Control text, and this field is
                // what Render draws.
                if (text != value)
                {
                    text = value;
                    if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("")]
        public string LeftText
        {
            get { return lefttext; }
            set
            {
                if (lefttext != value)
                {
                    lefttext = value;
                    if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [DefaultValue(-1)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Localizable(true)]
        public int RightImageIndex
        {
            get { return rightimageindex; }
            set
            {
                if (rightimageindex != value)
                {
                    rightimageindex = value;
                    if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("")]
        public string RightText
        {
            get { return righttext; }
            set
            {
                if (righttext != value)
                {
                    righttext = value;
                    if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue(null)]
        public Font RightTextFont
        {
            get { return _rightTextFont; }
            set
            {
                // Compared by reference; only the Style of this font affects drawing.
                if (_rightTextFont != value)
                {
                    _rightTextFont = value;
                    if (ContentChanged != null) 
                        ContentChanged(this, EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "WindowText")]
        public Color RightTextColor
        {
            get { return _rightTextColor; }
            set
            {
                if (_rightTextColor != value)
                {
                    _rightTextColor = value;
                    if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Returns true if RightTextColor != SystemColors.WindowText
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Helper built into caller.")]
        private bool ShouldSerializeRightTextColor()
        {
            // Designer serialization finds this method by its name and writes RightTextColor only
            // when it differs from the WindowText default.
            return _rightTextColor != SystemColors.WindowText;
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("")]
        public string ToolTipText
        {
            get { return _tooltipText; }
            set
            {
                // No change check and no ContentChanged here: each assignment reapplies the
                // tooltip, and an empty or null value only deactivates it, leaving the old text
                // attached.
                _tooltipText = value;
                if (!string.IsNullOrEmpty(_tooltipText))
                {
                    toolTip.SetToolTip(this, _tooltipText);
                    toolTip.Active = true;
                }
                else
                    toolTip.Active = false;
            }
        }

        /// <summary>
        /// Return true if specified point is over RightZone 
        /// </summary>
        /// <param name="pt">The point</param>
        /// <param name="clientRectangle">The client's rectangle</param>
        /// <returns></returns>
        internal bool IsPointOverRightZone(Point pt, Rectangle clientRectangle)
        {
            // The right zone is clickable only while a popup message exists; otherwise every point
            // returns false.
            if (!String.IsNullOrEmpty(_popupErrorMessage))
            {
                int rightWidth = 0;
                if (!string.IsNullOrEmpty(righttext))
                {
                    Font font = _rightTextFont;
                    if (font == null) 
                        font = Font;
                    // Measures with RightTextFont itself rather than Font in that font's style, as
                    // Render draws it, and adds 4 pixels; the 24 pixels for the image are not
                    // DPI-scaled here.
                    rightWidth = GdiTextRenderer.MeasureText(righttext, font).Width + 4;
                }
                if (rightimageindex >= 0)
                    rightWidth += 24;

                if (rightWidth > 0)
                {
                    // The zone is the rightmost rightWidth pixels of the rectangle at full height:
                    // text 50 pixels wide plus an image gives 78, so in a 300-wide panel X 222 to
                    // 299 counts.
                    Rectangle rzone = clientRectangle;
                    rzone.X = rzone.Right - (rightWidth);
                    rzone.Width = rightWidth;
                    if (rzone.Contains(pt))
                        return true;
                }
            }
            return false;
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A click inside the right zone raises ShowPopupErrorMessage, which may end in a
            // message box.
            if (IsPointOverRightZone(e.Location, this.ClientRectangle))
                OnShowPopupErrorMessage();
        }

        public event System.ComponentModel.CancelEventHandler ShowPopupErrorMessage;

        /// <summary>
        /// Raises the ShowPopupErrorMessage  event.
        /// </summary>
        protected internal virtual void OnShowPopupErrorMessage()
        {

            // Cancel starts false; any handler may set it to true to suppress the built-in message
            // box.
            System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs(false);
            if (ShowPopupErrorMessage != null)
                ShowPopupErrorMessage(this, args);

            // Then if the user has not cancelled
            if (args.Cancel)
                return;
            // The right text color picks the kind of box: DarkOrange shows the message as a
            // warning, and any other color shows it as an error.
            if (RightTextColor == Color.DarkOrange)
                MessageBox.Show(this, _popupErrorMessage, "Avertissements", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show(this, _popupErrorMessage, "Erreurs", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The hand cursor marks the clickable right zone, and every move outside it resets the
            // cursor to the arrow.
            if (IsPointOverRightZone(e.Location, this.ClientRectangle))
                this.Cursor = Cursors.Hand;
            else
                this.Cursor = Cursors.Arrow;
        }

        [DefaultValue("")]
        public string PopupErrorMessage
        {
            get { return _popupErrorMessage; }
            // Changing it neither repaints nor raises ContentChanged; it only affects hit-testing
            // and the message box text.
            set { _popupErrorMessage = value; }
        }

		/// <summary>
		/// Raised by the appearance setters after they store a value; BorderStyle and BackColor
		/// raise it on every assignment.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1070:DoNotExposeResourcesThatMightNotBeAvailable", Justification = "Weakened by several years of inattention.")]
		internal event EventHandler ContentChanged;
        
        /// <summary>
        /// Lets internal listeners see, and change, a visibility request before the base control
        /// applies it.
        /// </summary>
        internal event System.ComponentModel.CancelEventHandler VisibleCoreChanging;

        protected override void SetVisibleCore(bool value)
        {
            // The requested visibility travels in Cancel, and after the handlers run, whatever
            // Cancel holds becomes the visibility applied; with no handlers the request passes
            // through unchanged.
            System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs(value);
            if (VisibleCoreChanging != null)
            {
                VisibleCoreChanging(this, args);
                value = args.Cancel;
            }
            base.SetVisibleCore(value);
        }

    }
}
