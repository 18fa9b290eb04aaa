/*
 * A menu strip that draws a one-pixel border and keeps its border colour and renderer in step with
 * the application style held by StyleManager. The border colour is taken from the style at
 * construction. While the control has a window handle it listens to StyleManager.StyleChanged, and
 * each change re-applies the style and the renderer. A border colour that still equals the
 * previous style's colour counts as inherited and is replaced, while a colour set by hand is kept.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Ralbenex.Common.WinUI
{
    public class RalbenexMenuStrip : MenuStrip
    {
        #region Private members

        private RalbenexMenuStripStyle _previousStyle;
        private Color _borderColor;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialise une nouvelle instance de la classe RalbenexMenuStrip.
        /// </summary>
        public RalbenexMenuStrip()
        {
            InitializeDefaultValues();
            this.Renderer = StyleManager.Style.ToolStrip.Renderer;
        }

        #endregion

        #region Events

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyCurrentStyle();
            // Subscribed after the first style pass and removed in OnHandleDestroyed, so only
            // controls with a live handle react to style changes.
            StyleManager.StyleChanged += OnStyleChanged;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            StyleManager.StyleChanged -= OnStyleChanged;
            base.OnHandleDestroyed(e);
        }

        private void OnStyleChanged(object sender, EventArgs e)
        {
            ApplyCurrentStyle();
            this.Renderer = StyleManager.Style.ToolStrip.Renderer;
        }

        #endregion

        #region Public members

        #region BorderColor

        [Category("Appearance")]
        [Description("Obtient ou définit la couleur de la bordure.")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        /// <summary>
        /// The designer writes the colour only when it differs from the current style's colour.
        /// </summary>
        private bool ShouldSerializeBorderColor()
        {
            return this.BorderColor != this.Style.BorderColor;
        }

        public void ResetBorderColor()
        {
            this.BorderColor = this.Style.BorderColor;
        }

        #endregion

        #endregion

        #region Protected members

        protected virtual RalbenexMenuStripStyle Style
        {
            get { return StyleManager.Style.RalbenexMenuStrip; }

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            GraphicsPath cheminBordure = new GraphicsPath();
            // The path runs along the top, right and bottom edges, and CloseFigure adds the left
            // edge back to the start. Using Width - 1 and Height - 1 keeps the line inside the
            // control; a 200x24 strip draws to x 199 and y 23.
            cheminBordure.AddLine(0, 0, Bounds.Width - 1, 0);
            cheminBordure.AddLine(Bounds.Width - 1, 0, Bounds.Width - 1, Bounds.Height - 1);
            cheminBordure.AddLine(Bounds.Width - 1, Bounds.Height - 1, 0, Bounds.Height - 1);

            cheminBordure.CloseFigure();
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            Pen pen = new Pen(this.BorderColor);
            e.Graphics.DrawPath(pen, cheminBordure);
            // The border is drawn before the base painting, so anything the base paints lands on
            // top of it.
            base.OnPaint(e);

        }

        protected virtual void InitializeDefaultValues()
        {
            // Remembers the style the colour came from, so ApplyCurrentStyle can later tell an
            // inherited colour from one set by hand.
            _previousStyle = this.Style;
            ResetBorderColor();
        }

        protected virtual void ApplyCurrentStyle()
        {
            // Compares with the old style rather than the new one: equality means the colour was
            // never changed by hand, so it moves to the new style. The new style then becomes the
            // reference for the next change.
            if (this.BorderColor == _previousStyle.BorderColor)
            {
                ResetBorderColor();
            }
            _previousStyle = this.Style;
        }
        #endregion

    }
}
