/*
 * A check box that paints itself: OnPaint places the glyph inside the padded client area according
 * to CheckAlign, then lays out the text rectangle around it. The glyph's look comes from the
 * CheckState combined with a draw state taken from Enabled and two mouse flags, which the mouse
 * overrides keep current and follow with Invalidate. Glyph and label each go to SkinRenderer
 * first, and CheckBoxRenderer or TextRenderer draws them only when the renderer leaves Handled
 * false. SkinRenderer uses the local renderer, else one found through
 * WinnotForm.FindControlRenderer, else SkinManager.Renderer.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Design;
using ContentAlignment = System.Drawing.ContentAlignment;

namespace ZalsaRen.Common.Controls
{
    /// <summary>
    /// An extended check box that is themeable via a skin renderer.
    /// </summary>
    public class CheckBoxEx : CheckBox, ISkinable
    {
        /// <summary>
        /// Null means no local renderer, so the SkinRenderer getter resolves one from the parents
        /// or SkinManager on every read.
        /// </summary>
        private SystemSkinRenderer _renderer = null;
        private string _cssClass = string.Empty;
        /// <summary>
        /// Written by the mouse overrides and read only by OnPaint to choose the DrawItemState.
        /// </summary>
        private bool _isMouseOver = false;
        private bool _isMousePressed = false;

        #region Constructors
        /// <summary>
        /// Create an instance of a CheckEx class.
        /// </summary>
        public CheckBoxEx()
        {
            // we do this to prevent some flickering
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Allows a Transparent BackColor, which OnPaint draws through OnPaintBackground before
            // painting the glyph and text.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Matches the initial empty string, so the designer does not serialize an unchanged value.
        /// </summary>
        [DefaultValue("")]
        public String CssClass
        {
            get { return _cssClass; }
            set
            {
                // Repaints only on a real change, so assigning the same value costs nothing.
                if (_cssClass != value)
                {
                    _cssClass = value;
                    this.Invalidate();
                }
            }
        }

        [Category("Appearance")]
        public SystemSkinRenderer SkinRenderer
        {
            get
            {
                // Resolution order is local renderer, then the parents' renderer, then
                // SkinManager.Renderer, so a read never depends on _renderer being set.
                if (_renderer == null)
                {
                    // the local property is empty, use the property of the parent
                    SystemSkinRenderer renderer = WinnotForm.FindControlRenderer(this);
                    if (renderer != null)
                        return renderer;

                    // the parents aren't providing a renderer, so use the system one
                    return SkinManager.Renderer;
                }
                return _renderer;
            }
            set
            {
                if (_renderer != value)
                {
                    _renderer = value;
                    this.Invalidate();
                }
            }
        }

        private bool ShouldSerializeSkinRenderer()
        {
            // Serializes only a renderer set here that differs from what the parents supply, so an
            // inherited renderer is not written into designer code.
            return _renderer != null && _renderer != WinnotForm.FindControlRenderer(this);
        }
        private void ResetSkinRenderer()
        {
            // Null makes the getter fall back to the inherited lookup again.
            this.SkinRenderer = null;
        }
        #endregion

        #region Overrides
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter (e);
            _isMouseOver = true;
            this.Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave (e);
            _isMouseOver = false;
            this.Invalidate();
        }
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove (mevent);
            // Capture from OnMouseDown keeps moves arriving after the pointer leaves the control,
            // so dragging out while pressed clears hover and the glyph changes from pressed to
            // hot.
            bool isOver = this.ClientRectangle.Contains(mevent.Location);
            if (isOver != _isMouseOver)
            {
                _isMouseOver = isOver;
                this.Invalidate();
            }
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Buttons other than left return before base.OnMouseDown, so they neither capture the
            // mouse nor show the pressed state.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                return;
            base.OnMouseDown (e);
            // Capture makes sure OnMouseUp arrives even when the button is released outside, which
            // clears _isMousePressed.
            this.Capture = true;
            _isMousePressed = true;
            this.Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp (e);
            this.Capture = false;
            _isMousePressed = false;
            this.Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the background is painted and base.OnPaint is never called, so the default
            // check box drawing is fully replaced.
            base.OnPaintBackground (e);
            Graphics g = e.Graphics;
            Rectangle clientRect = this.ClientRectangle;
            clientRect.X += this.Padding.Left;
            clientRect.Y += this.Padding.Top;
            clientRect.Width -= (this.Padding.Left + this.Padding.Right);
            clientRect.Height -= (this.Padding.Top + this.Padding.Bottom);
            // The CheckedNormal glyph size is used for layout in every state.
            Size glyphSize = CheckBoxRenderer.GetGlyphSize(g, CheckBoxState.CheckedNormal);
            int x = clientRect.X;
            // Top alignments keep this default. Middle rows centre the glyph, e.g. Y=0, Height=20,
            // glyph 13: 0+10-6-1 = 3.
            int y = clientRect.Y + 2;
            if (this.CheckAlign == ContentAlignment.MiddleLeft || 
                this.CheckAlign == ContentAlignment.MiddleCenter ||
                this.CheckAlign == ContentAlignment.MiddleRight)
                y = clientRect.Y + clientRect.Height / 2 - glyphSize.Height / 2 - 1;
            else if (this.CheckAlign == ContentAlignment.BottomLeft || 
                    this.CheckAlign == ContentAlignment.BottomCenter ||
                    this.CheckAlign == ContentAlignment.BottomRight)
                y = clientRect.Bottom - glyphSize.Height - 1;

            // Left alignments keep x at the padded left edge. Centre columns centre the glyph and
            // right columns place it 1px inside the right edge.
            if (this.CheckAlign == ContentAlignment.BottomCenter ||
                this.CheckAlign == ContentAlignment.MiddleCenter ||
                this.CheckAlign == ContentAlignment.TopCenter)
                x = clientRect.X + clientRect.Width / 2 - glyphSize.Width / 2 - 1;
            else if (this.CheckAlign == ContentAlignment.BottomRight || 
                    this.CheckAlign == ContentAlignment.MiddleRight ||
                    this.CheckAlign == ContentAlignment.TopRight)
                x = clientRect.Right - glyphSize.Width - 1;
            


            // From here on clientRect holds the glyph bounds, which the text layout below uses.
            clientRect = new Rectangle(x, y, glyphSize.Width, glyphSize.Height);
            DrawItemState state = DrawItemState.None;
            // Disabled wins. Pressed with the pointer over gives Selected. Hover, or pressed with
            // the pointer dragged outside, gives HotLight. Otherwise None.
            if (!this.Enabled)
                state = DrawItemState.Disabled;
            else if (_isMousePressed && _isMouseOver)
                state = DrawItemState.Selected;
            else if (_isMouseOver || (_isMousePressed && !_isMouseOver))
                state = DrawItemState.HotLight;

            // paint check						
            PaintCheckBoxArgs cba = new PaintCheckBoxArgs(g, clientRect, CheckBoxEx.FromState(this.CheckState, state));			
            // The renderer paints first and sets Handled to suppress the stock glyph.
            this.SkinRenderer.PaintCheckBox (this, cba);
            if (!cba.Handled)
                CheckBoxRenderer.DrawCheckBox (g, clientRect.Location, CheckBoxEx.FromState(this.CheckState, state));

            // paint label
            Rectangle textRect = this.ClientRectangle;
            // The text area starts again from the full client area minus padding, independent of
            // the glyph rectangle.
            textRect.Height--;
            textRect.X += this.Padding.Left;
            textRect.Y += this.Padding.Top;
            textRect.Width -= (this.Padding.Left + this.Padding.Right);
            textRect.Height -= (this.Padding.Top + this.Padding.Bottom);
            TextFormatFlags tff = ControlTools.GetTextFormatFlags(this.TextAlign);
            if (this.CheckAlign == ContentAlignment.TopLeft || 
                this.CheckAlign == ContentAlignment.MiddleLeft ||
                this.CheckAlign == ContentAlignment.BottomLeft)
            {
                // Left alignments put the text 3px right of the glyph, e.g. glyph X=0, width 13
                // gives text X=16. Right and MiddleCenter alignments leave the text over the whole
                // padded area.
                textRect.X = clientRect.Right + 3;
                textRect.Width -= clientRect.Width + 3;
            }
            
            if (this.CheckAlign == ContentAlignment.TopCenter)
            { 
                textRect.X += 1;
                textRect.Width -= 1;
                // TopCenter puts the text directly below the glyph and shortens it by the glyph
                // height plus 1.
                textRect.Y = clientRect.Bottom;
                textRect.Height -= clientRect.Height + 1;
            }

            // BottomCenter keeps the top edge and shortens the text so it ends above the glyph.
            if (this.CheckAlign == ContentAlignment.BottomCenter)
                textRect.Height -= clientRect.Height + 1;
            
            PaintStateTextArgs pstextArgs = new PaintStateTextArgs(g, this.Text, this.Font, textRect,
                this.ForeColor, tff, state);			
            // Same contract as the glyph: an unhandled label falls back to TextRenderer with a
            // transparent background.
            this.SkinRenderer.PaintLabel (this, pstextArgs);
            if (!pstextArgs.Handled)
                TextRenderer.DrawText(g, this.Text, this.Font, textRect,
                    this.ForeColor, Color.Transparent, tff);
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Convert a DrawState and CheckState 
        /// into a System.Windows.Forms.CheckBoxState
        /// </summary>
        /// <param name="check">Check state.</param>
        /// <param name="state">Draw state.</param>
        /// <returns>Consoladated System.Windows.Forms.CheckBoxState.</returns>
        private static CheckBoxState FromState(CheckState check, 
            DrawItemState state)
        {
            // look through all possible combinations 
            switch (check)
            {
                // Each CheckState maps Disabled to Disabled, Selected to Pressed, HotLight to Hot,
                // and any other draw state to Normal.
                case CheckState.Checked:
                    if (state == DrawItemState.Disabled)
                        return CheckBoxState.CheckedDisabled;
                    else if (state == DrawItemState.Selected)
                        return CheckBoxState.CheckedPressed;
                    else if (state == DrawItemState.HotLight)
                        return CheckBoxState.CheckedHot;
                    else
                        return CheckBoxState.CheckedNormal;

                case CheckState.Indeterminate:
                    if (state == DrawItemState.Disabled)
                        return CheckBoxState.MixedDisabled;
                    else if (state == DrawItemState.Selected)
                        return CheckBoxState.MixedPressed;
                    else if (state == DrawItemState.HotLight)
                        return CheckBoxState.MixedHot;
                    else
                        return CheckBoxState.MixedNormal;

                case CheckState.Unchecked:
                    if (state == DrawItemState.Disabled)
                        return CheckBoxState.UncheckedDisabled;
                    else if (state == DrawItemState.Selected)
                        return CheckBoxState.UncheckedPressed;
                    else if (state == DrawItemState.HotLight)
                        return CheckBoxState.UncheckedHot;
                    else
                        return CheckBoxState.UncheckedNormal;
            }
            // shouldn't make it here
            return CheckBoxState.CheckedNormal;
        }
        #endregion
    }
}
