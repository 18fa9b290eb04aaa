/*
 * Extends the Janus multi-column combo with a style-driven look, a validation state (icon, tooltip
 * and colour scheme) and a hand-drawn flat drop-down button. Most appearance properties have
 * ShouldSerialize and Reset methods that compare with, and copy from,
 * StyleManager.Style.MultiColumnsComboBox. InitializeDefaultValues resets them in one pass and
 * records that style as _previousStyle. On each paint, if the style object has changed,
 * ApplyCurrentStyle resets only the properties that still equal the previous style's values.
 * Several properties pass through to the GridEX drop-down list, and the mouse handlers keep a
 * hover flag that the button drawing reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Ralbenex.Common.WinUI.Enumerations;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.Common;

namespace Ralbenex.Common.WinUI
{
    public partial class RalbenexMultiColumnsComboBox : Janus.Windows.GridEX.EditControls.MultiColumnCombo
    {
        GlowManager glowManager;
        private RalbenexMultiColumnsComboBoxStyle _previousStyle;
        private RalbenexVisualStyleManager _visualStyleManager;
        bool _designMode = false;
        private string _ErrorMessage = string.Empty;
        private bool _obligatoire;
        /// <summary>
        /// Not assigned in this class, so ResetState and ShouldSerializeState work with the default
        /// value of the ControlState type.
        /// </summary>
        private ControlState _defaultState;
        private ControlState _state;
        private string _WarningMessage = string.Empty;
        /// <summary>
        /// True while the pointer is over the drop-down button, or anywhere over the control
        /// outside DropDownList mode. PaintComboButton reads it to pick the hover shade.
        /// </summary>
        private bool _isHot = false;
        private Color _disabledFlatBorderColor = SystemColors.InactiveBorder;

        /// <summary>
        /// InitializeComponent runs before InitializeDefaultValues, and the visual style manager is
        /// created only afterwards. While InitializeDefaultValues runs, _visualStyleManager is
        /// still null, and the last line assigns the created manager.
        /// </summary>
        public RalbenexMultiColumnsComboBox()
        {
            glowManager = GlowManager.CreateGlowManager(this);
            InitializeComponent();
            InitializeDefaultValues();
            _visualStyleManager = new RalbenexVisualStyleManager();
            this.VisualStyleManager = _visualStyleManager;
        }

        #region Propriétés prisent en charges par ce contrôle

        #region AlternatingColor

        [Category("Appearance")]
        [Description("Obtient ou définit la propriété AlternatingColor.")]
        [DefaultValue(false)]
        public bool AlternatingColor
        {
            // Forwards to the GridEX used as the drop-down list. The cast throws
            // InvalidCastException if DropDownList is not a GridEX, as do the other pass-through
            // properties.
            get { return ((Janus.Windows.GridEX.GridEX)this.DropDownList).AlternatingColors; }
            set { ((Janus.Windows.GridEX.GridEX)this.DropDownList).AlternatingColors = value; }
        }
        #endregion

        #region BorderStyle

        [Category("Appearance")]
        [Description("Obtient ou définit le style de la bordure.")]
        public new Janus.Windows.GridEX.BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        private bool ShouldSerializeBorderStyle()
        {
            // Written by the designer only when it differs from the current combo style.
            return this.BorderStyle != this.Style.BorderStyle;
        }

        public void ResetBorderStyle()
        {
            this.BorderStyle = this.Style.BorderStyle;
        }

        #endregion

        #region ColorScheme

        [DefaultValue("Normal")]
        public new string ColorScheme
        {
            get { return base.ColorScheme; }
            set
            {
                base.ColorScheme = value;
            }
        }
        #endregion

        #region ColumnAutoResize

        [DefaultValue(false)]
        public new bool ColumnAutoResize
        {
            get { return ((Janus.Windows.GridEX.GridEX)this.DropDownList).ColumnAutoResize; }
            set { ((Janus.Windows.GridEX.GridEX)this.DropDownList).ColumnAutoResize = value; }
        }

        #endregion

        #region ColumnHeaders

        public new Janus.Windows.GridEX.InheritableBoolean ColumnHeaders
        {
            get { return ((Janus.Windows.GridEX.GridEX)this.DropDownList).ColumnHeaders; }
            set { ((Janus.Windows.GridEX.GridEX)this.DropDownList).ColumnHeaders = value; }
        }
        #endregion

        #region DesignMode

        [Category("Ralbenex")]
        [Description("Etat du contrôle")]
        [Browsable(false)]
        public new bool DesignMode
        {
            get
            {
                // Decided by LicenseManager.UsageMode rather than the component's site, and
                // re-read and stored on every access.
                _designMode = LicenseManager.UsageMode.Equals(LicenseUsageMode.Designtime);
                return _designMode;
            }
        }

        #endregion

        #region DesignTimeLayout

        [Category("Ralbenex.Common.WinUI")]
        public new GridEXLayout DesignTimeLayout
        {
            get { return base.DesignTimeLayout; }
            set
            {
                // A new layout makes InitializeDefaultValues re-apply every style default before
                // Update is called on the layout.
                base.DesignTimeLayout = value;
                InitializeDefaultValues();
                base.DesignTimeLayout.Update();
            }
        }

        #endregion

        #region ErrorMessage

        [Category("Ralbenex")]
        [Description("Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci est en erreur (bloquant).")]
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }

        private bool ShouldSerializeErrorMessage()
        {
            return this.ErrorMessage != this.Style.ErrorMessage;
        }

        public void ResetErrorMessage()
        {
            this.ErrorMessage = this.Style.ErrorMessage;
        }

        #endregion

        #region FlatBorderColor

        [Category("Appearance")]
        [Description("Obtient ou définit la couleur des bordures et de l'entete de la liste.")]
        public new Color FlatBorderColor
        {
            get { return ((Janus.Windows.GridEX.ScrollableBase)this.DropDownList).FlatBorderColor; }
            set
            {
                // The colour is written to five places: the combo, the list's border, the list
                // header background, and the control and scroll bar colours of ControlStyle. The
                // getter reads back only the list's border colour.
                base.FlatBorderColor = value;
                ((Janus.Windows.GridEX.ScrollableBase)this.DropDownList).FlatBorderColor = value;
                ((Janus.Windows.GridEX.GridEX)this.DropDownList).HeaderFormatStyle.BackColor = value;
                this.ControlStyle.ControlColor = value;
                this.ControlStyle.ScrollBarColor = value;
            }
        }

        private bool ShouldSerializeFlatBorderColor()
        {
            return this.FlatBorderColor != this.Style.FlatBorderColor;
        }

        public void ResetFlatBorderColor()
        {
            // Writes the same five targets directly rather than through the setter.
            base.FlatBorderColor = this.Style.FlatBorderColor;
            ((Janus.Windows.GridEX.ScrollableBase)this.DropDownList).FlatBorderColor = this.Style.FlatBorderColor;
            ((Janus.Windows.GridEX.GridEX)this.DropDownList).HeaderFormatStyle.BackColor = this.Style.FlatBorderColor;
            this.ControlStyle.ControlColor = this.Style.FlatBorderColor;
            this.ControlStyle.ScrollBarColor = this.Style.FlatBorderColor;
        }
        #endregion

        #region DisabledFlatBorderColor

        [Category("Appearance")]
        [Description("Obtient ou définit la couleur des bordures plates lorsque le contrôle est désactivé.")]
        public Color DisabledFlatBorderColor
        {
            get { return _disabledFlatBorderColor; }
            set { _disabledFlatBorderColor = value; }
        }

        private bool ShouldSerializeDisabledFlatBorderColor()
        {
            return this.DisabledFlatBorderColor != this.Style.DisabledFlatBorderColor;
        }

        public void ResetDisabledFlatBorderColor()
        {
            this.DisabledFlatBorderColor = this.Style.DisabledFlatBorderColor;
        }
        #endregion

        #region Font
        [Category("Appearance")]
        [Description("Obtient ou définit la police de caractère.")]
        public new Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        private bool ShouldSerializeFont()
        {
            // Compares references, not values: a Font equal in every field but a different object
            // counts as changed. ResetFont assigns the style's own instance, so after a reset this
            // returns false.
            return !object.ReferenceEquals(Font, this.Style.Font);
        }

        public void ResetFont()
        {
            this.Font = this.Style.Font;
        }
        #endregion

        #region HasImage

        [Category("Appearance")]
        [Description("Obtient ou définit si le controle doit afficher une image.")]
        public new bool HasImage
        {
            get { return base.HasImage; }
            set { base.HasImage = value; }
        }


        private bool ShouldSerializeHasImage()
        {
            return this.HasImage != this.Style.HasImage;
        }

        public void ResetHasImage()
        {
            this.HasImage = this.Style.HasImage;
        }
        #endregion

        #region ImageHorizontalAlignmentWinUI

        [Category("Appearance")]
        [Description("Obtient ou définit la propriété ImageHorizontalAlignment.")]
        public ImageHorizontalAlignment ImageHorizontalAlignmentWinUI
        {
            get { return base.ImageHorizontalAlignment; }
            set { base.ImageHorizontalAlignment = value; }
        }


        private bool ShouldSerializeImageHorizontalAlignmentWinUI()
        {
            // Reads base.ImageHorizontalAlignment, the same value the public property returns.
            return base.ImageHorizontalAlignment != this.Style.ImageHorizontalAlignmentWinUI;
        }

        public void ResetImageHorizontalAlignmentWinUI()
        {
            base.ImageHorizontalAlignment = this.Style.ImageHorizontalAlignmentWinUI;
        }
        #endregion

        #region Obligatoire

        [Category("Ralbenex")]
        [Description("Si le champ est obligatoire, la validation du contrôle vérifiera la présence d'un texte.")]
        public bool Obligatoire
        {
            get { return _obligatoire; }
            set
            {
                // Setting true attaches the Validating handler. Setting false only clears the
                // flag, and the handler then does nothing because it checks _obligatoire.
                _obligatoire = value;
                if (_obligatoire == true)
                {
                    this.Validating += new CancelEventHandler(MultiColumnsComboBox_Validating);
                }
            }
        }

        #endregion

        #region State

        [Category("Ralbenex")]
        [Description("Etat du contrôle : Normal, Warning, Error ou Readonly")]
        public ControlState State
        {
            get
            {
                // ReadOnly takes priority: while the control is read-only, the getter stores and
                // returns Readonly whatever was set. The stored Readonly stays after ReadOnly is
                // cleared directly, until State is set again.
                if (this.ReadOnly)
                {
                    if (_state != ControlState.Readonly)
                    {
                        _state = ControlState.Readonly;
                    }
                }
                return _state;
            }
            set
            {
                // Each state sets ReadOnly, the icon, the tooltip and the colour scheme together.
                // Warning and Error read WarningMessage or ErrorMessage at this moment, so the
                // message must be set before the state.
                _state = value;
                switch (_state)
                {
                    case ControlState.Normal:
                        this.ReadOnly = false;
                        this.Image = null;
                        RalbenexInfoBulle.SetToolTip(this, string.Empty);
                        // Each state selects the colour scheme named by the enum's ToString; for
                        // example, ControlState.Warning selects "Warning".
                        this.ColorScheme = ControlState.Normal.ToString();
                        break;
                    case ControlState.Warning:
                        this.ReadOnly = false;
                        this.Image = Properties.Resources.warning;
                        RalbenexInfoBulle.SetToolTip(this, this.WarningMessage);
                        this.ColorScheme = ControlState.Warning.ToString();
                        break;
                    case ControlState.Error:
                        this.ReadOnly = false;
                        this.Image = Properties.Resources.Error;
                        RalbenexInfoBulle.SetToolTip(this, this.ErrorMessage);
                        this.ColorScheme = ControlState.Error.ToString();
                        break;
                    case ControlState.Readonly:
                        this.ReadOnly = true;
                        this.Image = null;
                        RalbenexInfoBulle.SetToolTip(this, string.Empty);
                        this.ColorScheme = ControlState.Readonly.ToString();
                        break;

                }

            }
        }

        private bool ShouldSerializeState()
        {
            // Goes through the State getter, so a read-only control is compared as Readonly.
            return !this.State.Equals(_defaultState);
        }

        public void ResetState()
        {
            // Goes through the State setter, so the icon, tooltip and colour scheme are rebuilt
            // too.
            this.State = _defaultState;
        }
        #endregion

        #region Style
        protected virtual RalbenexMultiColumnsComboBoxStyle Style
        {
            // Read live on every access; OnPaint compares this reference with _previousStyle to
            // notice a style swap.
            get { return StyleManager.Style.MultiColumnsComboBox; }
        }
        #endregion

        #region UseCompatibleTextRendering

        [Description("Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.")]
        [Category("Appearence")]
        public new bool UseCompatibleTextRendering
        {
            get { return base.UseCompatibleTextRendering; }
            set { base.UseCompatibleTextRendering = value; }
        }

        private bool ShouldSerializeUseCompatibleTextRendering()
        {
            return this.UseCompatibleTextRendering != this.Style.UseCompatibleTextRendering;
        }

        public void ResetUseCompatibleTextRendering()
        {
            this.UseCompatibleTextRendering = this.Style.UseCompatibleTextRendering;
        }

        #endregion

        #region WarningMessage

        [Category("Ralbenex")]
        [Description("Message d'avertissement apparaissant dans la ToolTip du contrôle lorsque celui ci est en alerte (non bloquant).")]
        public string WarningMessage
        {
            get { return _WarningMessage; }
            set { _WarningMessage = value; }
        }

        private bool ShouldSerializeWarningMessage()
        {
            return this.WarningMessage != this.Style.WarningMessage;
        }

        public void ResetWarningMessage()
        {
            this.WarningMessage = this.Style.WarningMessage;
        }

        #endregion

        #endregion

        #region Protected members

        #region InitializeDefaultValues

        protected void InitializeDefaultValues()
        {
            // Recorded first, so later ApplyCurrentStyle calls have a reference for which values
            // are still inherited.
            _previousStyle = Style;
            ResetBorderStyle();
            ResetErrorMessage();
            ResetFlatBorderColor();
            ResetDisabledFlatBorderColor();
            // The Regular copy is immediately replaced by ResetFont with the style's own Font
            // instance. That shared reference is what ShouldSerializeFont and ApplyCurrentStyle
            // compare against.
            this.Font = new System.Drawing.Font(Style.Font, FontStyle.Regular); ResetFont();
            ResetHasImage();
            ResetImageHorizontalAlignmentWinUI();
            ResetState();
            ResetUseCompatibleTextRendering();
            ResetWarningMessage();
            base.VisualStyleManager = _visualStyleManager;
            this.DesignTimeLayout.Update();
        }

        #endregion

        #region ApplyCurrentStyle

        protected virtual void ApplyCurrentStyle()
        {
            // A property still equal to the old style's value counts as inherited and is reset
            // from the new style, while values changed by hand are kept. For example, a gray
            // border that matches the old style turns blue under a new blue style, but a border
            // set to red stays red.
            if (this.BorderStyle == _previousStyle.BorderStyle) { ResetBorderStyle(); }
            if (this.ErrorMessage == _previousStyle.ErrorMessage) { ResetErrorMessage(); }
            if (this.FlatBorderColor == _previousStyle.FlatBorderColor) { ResetFlatBorderColor(); }
            if (this.DisabledFlatBorderColor == _previousStyle.DisabledFlatBorderColor) { ResetDisabledFlatBorderColor(); }
            // Font uses reference identity, matching ShouldSerializeFont.
            if (object.ReferenceEquals(this.Font, _previousStyle.Font)) { ResetFont(); }
            if (this.HasImage == _previousStyle.HasImage) { ResetHasImage(); }
            if (this.ImageHorizontalAlignmentWinUI == _previousStyle.ImageHorizontalAlignmentWinUI) { ResetImageHorizontalAlignmentWinUI(); }
            if (this.UseCompatibleTextRendering == _previousStyle.UseCompatibleTextRendering) { ResetUseCompatibleTextRendering(); }
            if (this.WarningMessage == _previousStyle.WarningMessage) { ResetWarningMessage(); }
            this.DesignTimeLayout.Update();
            // Updated last, so every comparison above still sees the old style.
            _previousStyle = Style;
        }

        #endregion

        #region MultiColumnsComboBox_Validating

        private void MultiColumnsComboBox_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Read-only controls skip validation. Validation never sets e.Cancel, so focus can
                // always leave the control.
                if (State == ControlState.Readonly) return;

                if (_obligatoire)
                {
                    {
                        // Empty text switches to Error with its icon and tooltip. Non-empty text
                        // brings a Warning or Error control back to Normal.
                        if (this.Text.Length.Equals(0))
                        {
                            // Set before State, so the Error case shows this text in the tooltip.
                            ErrorMessage = "Ce champ est obligatoire.";
                            State = ControlState.Error;
                        }

                        else if (State != ControlState.Normal)
                        {
                            State = ControlState.Normal;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region OnPaint

        protected override void OnPaint(PaintEventArgs e)
        {

            // Style changes are detected here by reference rather than through an event, so a new
            // style takes effect at the next repaint.
            if (!object.ReferenceEquals(_previousStyle, Style))
            {
                ApplyCurrentStyle();
            }

            // Custom drawing only happens when the button style disables Janus visual styles and
            // the border is flat; otherwise Janus paints everything.
            if (!StyleManager.Style.RalbenexButton.UseJanusVisualStyles && BorderStyle == Janus.Windows.GridEX.BorderStyle.Flat)
            {
                Graphics g = e.Graphics;
                Rectangle rectButton = GetButtonRectangle();
                // Exclude the button area from the base painting.
                g.ExcludeClip(rectButton);
                // Do the painting.
                base.OnPaint(e);
                // Reset the region to include the button area.
                g.ResetClip();
                // Re adjust the are for the button.
                rectButton.Inflate(-1, -1);
                // Inflate(-1, -1) removes one pixel on each side, and the extra -1 leaves room for
                // DrawRectangle, whose outline reaches one pixel past width and height. For
                // example, a 17x20 area becomes 15x18 and then 14x17.
                rectButton.Width -= 1;
                rectButton.Height -= 1;
                // do the painting os the button.
                PaintComboButton(g, rectButton);

                // The disabled border is drawn only when the control is disabled and the Combo or
                // Combo2 themed areas are not in use.
                if (BorderStyle == Janus.Windows.GridEX.BorderStyle.Flat && this.ControlThemedAreas != Janus.Windows.GridEX.ControlThemedAreas.Combo && this.ControlThemedAreas != Janus.Windows.GridEX.ControlThemedAreas.Combo2 && !this.Enabled)
                {
                    using (SolidBrush disabledBrush = new SolidBrush(DisabledFlatBorderColor))
                    {
                        using (Pen pen = new Pen(disabledBrush))
                        {
                            e.Graphics.DrawRectangle(pen, new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1));
                        }
                    }

                }

            }
            else
            {
                base.OnPaint(e);
            }

        }

        #endregion

        private void PaintComboButton(Graphics g, Rectangle rectButton)
        {
            // Three shade levels are used: 50 at rest, 66 while hovered and 25 while dropped.
            // Dropped gets a solid fill, the other two a gradient starting from white. The arrow
            // and the border are drawn last so they sit on top.
            Color flatShadeColor = ControlTools.ShadePixels(Color.White, this.FlatBorderColor, 50);

            // Draw button

            // if dropped, make it darker
            if (DroppedDown)
            {
                flatShadeColor = ControlTools.ShadePixels(Color.White, this.FlatBorderColor, 25);
                using (Brush brushFlatShade = new SolidBrush(flatShadeColor))
                {
                    g.FillRectangle(brushFlatShade, rectButton);
                }
            }
            else
            {

                if (_isHot)
                {
                    flatShadeColor = ControlTools.ShadePixels(Color.White, this.FlatBorderColor, 66);
                    ControlTools.DrawGradientEx(g, rectButton, Color.White, flatShadeColor);
                }
                else
                {
                    ControlTools.DrawGradientEx(g, rectButton, Color.White, flatShadeColor);
                }

            }
            // Draw button content
            using (Pen pen = new Pen(this.ForeColor))
            {
                ControlTools.DrawHeaderArrow(g, rectButton, System.Windows.Forms.SortOrder.Descending, pen, 5, true);
            }
            using (Pen border = new Pen(FlatBorderColor))
            {
                g.DrawRectangle(border, rectButton);
            }

        }

        private Rectangle GetButtonRectangle()
        {
            // Gives a strip one scroll bar wide at the right, inside a one-pixel margin. For
            // example, a 120x22 client with a 17-pixel scroll bar gives (1,1,118,20) after
            // Inflate, then X 102 and width 17.
            Rectangle rect = this.ClientRectangle;
            rect.Inflate(-1, -1);
            rect.X = rect.Right - SystemInformation.VerticalScrollBarWidth;
            rect.Width = SystemInformation.VerticalScrollBarWidth;
            return rect;
        }


        protected override void OnMouseMove(MouseEventArgs me)
        {
            base.OnMouseMove(me);

            // In DropDownList mode only the button area counts as hot; in other modes any movement
            // over the control does. Invalidate runs only when the flag flips, not on every move.
            if (this.ComboStyle == ComboStyle.DropDownList)
            {
                if (GetButtonRectangle().Contains(me.Location))
                {
                    if (!_isHot)
                    {
                        _isHot = true;
                        this.Invalidate();
                    }
                }
                else
                {
                    if (_isHot)
                    {
                        _isHot = false;
                        this.Invalidate();
                    }
                }
            }
            else
            {
                if (!_isHot)
                {
                    _isHot = true;
                    this.Invalidate();
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clearing the flag on leave returns the button to its resting shade at the next
            // paint.
            if (_isHot)
            {
                _isHot = false;
                this.Invalidate();
            }
        }

        #endregion
    }
}
