/*
 * Extends the Janus CheckedComboBox so that its border style, flat border colour, font and text
 * rendering mode follow a shared style from StyleManager, and paints its own flat drop-down
 * button. Each styled property has a ShouldSerialize/Reset pair, so the designer stores only
 * values that differ from the style. The control remembers the style object it last applied. When
 * OnPaint finds that StyleManager now returns a different object, ApplyCurrentStyle moves to the
 * new style only those properties still equal to the old style's values, which keeps user
 * overrides. Mouse movement tracks a hot state that changes how the button is shaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralbenex.Common.WinUI.Design;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace Ralbenex.Common.WinUI
{
	[Designer(typeof(RalbenexCheckedComboBoxDesigner))]
	public class RalbenexCheckedComboBox : CheckedComboBox
	{
		#region Variables Privées

        private GlowManager _glowManager;
        /// <summary>
        /// The style object applied last; OnPaint compares it by reference with Style to detect a
        /// style change.
        /// </summary>
        private RalbenexCheckedComboBoxStyle _previousStyle;
        private RalbenexVisualStyleManager _visualStyleManager;
        private bool _saveSettings;

        /// <summary>
        /// True while the pointer counts as over the button (see OnMouseMove); it selects the hover
        /// shading in PaintComboButton.
        /// </summary>
        private bool _isHot;
		#endregion

		#region Constructeur

		/// <summary>
		/// InitializeDefaultValues is virtual and runs from this constructor, so an override in a
		/// derived class executes before that class's constructor body.
		/// </summary>
		public RalbenexCheckedComboBox()
		{
            _glowManager=GlowManager.CreateGlowManager(this);

			InitializeComponent();

			InitializeDefaultValues();

            _visualStyleManager = new RalbenexVisualStyleManager();
            base.VisualStyleManager = _visualStyleManager;

		}

		#endregion Constructeur

		#region Propriétés

		[Description("Obtient ou définit le style de la bordure.")]
		[Category("Appearance")]
		public Janus.Windows.GridEX.BorderStyle BorderStyleWinUI
		{
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; }
		}
		private bool ShouldSerializeBorderStyleWinUI() { return !(this.BorderStyleWinUI == this.Style.BorderStyleWinUI); }
		public void ResetBorderStyleWinUI() { this.BorderStyle = this.Style.BorderStyleWinUI; }

        [Category("Appearance")]
        [Description("Obtient ou définit la propriété DesignTimeLayout.")]
        public GridEXLayout DesignTimeLayout
        {
            get { return base.DesignTimeLayout; }
            set
            {
                base.DesignTimeLayout = value;

                // A new layout brings its own colours, so the current border colour is applied
                // again to the new layout before Update.
                this.FlatBorderColor = this.FlatBorderColor;
                this.DesignTimeLayout.Update();
            }
        }

        [Description("Obtient ou définit la propriété FlatBorderColor.")]
        [Category("Appearance")]
        public Color FlatBorderColor
        {
            get { return base.FlatBorderColor; }
            set
            {
                base.FlatBorderColor = value;
                // The border colour is also pushed into the drop-down list's border and header
                // background and into the control's ControlColor and ScrollBarColor, so they all
                // change together.
                this.DropDownList.FlatBorderColor = value;
                this.DropDownList.HeaderFormatStyle.BackColor = value;

                this.ControlStyle.ControlColor = value;
                this.ControlStyle.ScrollBarColor = value;
            }
        }
        private bool ShouldSerializeFlatBorderColor() { return (this.FlatBorderColor != this.Style.FlatBorderColor); }
        public void ResetFlatBorderColor()
        {
            this.FlatBorderColor = this.Style.FlatBorderColor;
            this.DropDownList.FlatBorderColor = this.Style.FlatBorderColor;
            this.DropDownList.HeaderFormatStyle.BackColor = this.Style.FlatBorderColor;
            this.ControlStyle.ControlColor = this.Style.FlatBorderColor;
            this.ControlStyle.ScrollBarColor = this.Style.FlatBorderColor;
        }

        [Description("Obtient ou définit la police de caractères.")]
        [Category("Appearance")]
        public new Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }
        private bool ShouldSerializeFont() { return (this.Font != this.Style.Font); }
        public void ResetFont() { this.Font = this.Style.Font; }

        public bool SaveSettings
        {
            get { return this._saveSettings; }
            set { this._saveSettings = value; }
        }

        /// <summary>
        /// The style section whose values serve as defaults; derived controls can return a
        /// different section.
        /// </summary>
        protected virtual RalbenexCheckedComboBoxStyle Style { get { return StyleManager.Style.RalbenexCheckedComboBox; } }

        [Category("Appearence")]
        [Description("Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.")]
        public new bool UseCompatibleTextRendering
        {
            get { return base.UseCompatibleTextRendering; }
            set { base.UseCompatibleTextRendering = value; }
        }
        private bool ShouldSerializeUseCompatibleTextRendering() { return (this.UseCompatibleTextRendering != this.Style.UseCompatibleTextRendering); }
        public void ResetUseCompatibleTextRendering() { this.UseCompatibleTextRendering = this.Style.UseCompatibleTextRendering; }

		#endregion Propriétés

		#region Méthodes
		/// <summary>
		/// Records the style first, then resets every styled property to it, so ApplyCurrentStyle
		/// later treats all of them as untouched.
		/// </summary>
		protected virtual void InitializeDefaultValues()
		{
			this._previousStyle = this.Style;

			this.ResetBorderStyleWinUI();
            this.ResetFlatBorderColor();
            this.ResetFont();
			this.ResetUseCompatibleTextRendering();
		}
		/// <summary>
		/// Example: if the old style's font is the same as the current Font, the font follows the
		/// new style; a font the user set to another value is kept. The new style is recorded last,
		/// so the comparisons use the old one.
		/// </summary>
		protected virtual void ApplyCurrentStyle()
		{
			if (this.BorderStyleWinUI == this._previousStyle.BorderStyleWinUI) this.ResetBorderStyleWinUI();
            if (this.FlatBorderColor == this._previousStyle.FlatBorderColor) this.ResetFlatBorderColor();
            if (this.Font == this._previousStyle.Font) this.ResetFont();
            if (this.UseCompatibleTextRendering == this._previousStyle.UseCompatibleTextRendering) this.ResetUseCompatibleTextRendering();

			this._previousStyle = this.Style;
		}
		#endregion Méthodes

        #region Evénements Graphiques

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!ReferenceEquals(this._previousStyle, this.Style)) this.ApplyCurrentStyle();

            // Only the flat border style without Janus visual styles is custom painted; every
            // other combination is painted entirely by the base control.
            if (StyleManager.Style.RalbenexButton.UseJanusVisualStyles || this.BorderStyle != Janus.Windows.GridEX.BorderStyle.Flat)
            {
                base.OnPaint(e);
                return;
            }

            Graphics graphics = e.Graphics;

            Rectangle rectButton = this.GetButtonRectangle();
            // The base control paints everything except the button area; the clip is then cleared
            // so the custom button can be drawn there.
            graphics.ExcludeClip(rectButton);
            base.OnPaint(e);
            graphics.ResetClip();

            // Shrinks the rectangle to sit inside the control border, and trims one more pixel
            // because DrawRectangle covers width+1 by height+1 pixels. For example, 17x19 becomes
            // 15x17, then 14x16, and the drawn outline spans 15x17.
            rectButton.Inflate(-1, -1);
            rectButton.Width -= 1;
            rectButton.Height -= 1;

            this.PaintComboButton(graphics, rectButton);
        }

        /// <summary>
        /// Dropped down gets a flat fill at shade 25, hot gets a gradient to shade 66, and the
        /// normal state a gradient to shade 50. The arrow and border are drawn on top in every
        /// case.
        /// </summary>
        private void PaintComboButton(Graphics g, Rectangle rectButton)
        {
            Color topColor = ControlTools.ShadePixels(Color.White, this.FlatBorderColor, 50);

            if (this.DroppedDown)
            {
                topColor = ControlTools.ShadePixels(Color.White, this.FlatBorderColor, 25);
                using (Brush clearBrush = new SolidBrush(topColor)) g.FillRectangle(clearBrush, rectButton);
            }
            else if (this._isHot)
            {
                topColor = ControlTools.ShadePixels(Color.White, this.FlatBorderColor, 66);
                ControlTools.DrawGradientEx(g, rectButton, Color.White, topColor);
            }
            else
            {
                ControlTools.DrawGradientEx(g, rectButton, Color.White, topColor);
            }

            using (Pen arrowPen = new Pen(this.ForeColor)) ControlTools.DrawHeaderArrow(g, rectButton, System.Windows.Forms.SortOrder.Descending, arrowPen, 5, true);
            using (Pen borderPen = new Pen(this.FlatBorderColor)) g.DrawRectangle(borderPen, rectButton);
        }

        /// <summary>
        /// A strip as wide as a vertical scroll bar along the right edge, inside a one-pixel inset.
        /// With a 120x21 client area and a 17-pixel scroll bar width it is (102,1,17,19).
        /// </summary>
        private Rectangle GetButtonRectangle()
        {
            Rectangle r = this.ClientRectangle;
            r.Inflate(-1, -1);

            r.X = r.Right - SystemInformation.VerticalScrollBarWidth;
            r.Width = SystemInformation.VerticalScrollBarWidth;

            return r;
        }

        #region OnMouseMove

        protected override void OnMouseMove(MouseEventArgs me)
        {
            base.OnMouseMove(me);

            // In Combo style only the button area is hot; in other combo styles any movement over
            // the control counts. Invalidate runs only when the state flips, not on every move.
            if (this.ComboStyle == ComboStyle.Combo)
            {
                if (this.GetButtonRectangle().Contains(me.Location))
                {
                    if (!this._isHot)
                    {
                        this._isHot = true;
                        this.Invalidate();
                    }
                }
                else
                {
                    if (this._isHot)
                    {
                        this._isHot = false;
                        this.Invalidate();
                    }
                }
            }
            else
            {
                if (!this._isHot)
                {
                    this._isHot = true;
                    this.Invalidate();
                }
            }
        }

        #endregion OnMouseMove

        #region OnMouseLeave

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (this._isHot)
            {
                this._isHot = false;
                this.Invalidate();
            }
        }

        #endregion OnMouseLeave

        #endregion Evénements Graphiques

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the container created in InitializeComponent along with anything added
                // to it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Composants

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Composants
    }
}
