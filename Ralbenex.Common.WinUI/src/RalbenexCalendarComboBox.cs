/*
 * Extends the Janus calendar combo with style-driven defaults, a validation state and a custom
 * flat drop-down button. Each appearance property has a ShouldSerialize method, which keeps it out
 * of designer code while it equals the value in Style, and a Reset method that copies that value
 * back. InitializeDefaultValues runs the Reset methods once at construction. OnPaint calls
 * ApplyCurrentStyle whenever the Style object changes, and only properties still at the old
 * style's value move to the new one. Mouse handlers track whether the pointer is over the button
 * so it can be drawn hot, and validation reassigns the text with its change events suppressed.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Ralbenex.Common.WinUI.Design;
using Ralbenex.Common.WinUI.Enumerations;
using Janus.Windows.CalendarCombo;
using Janus.Windows.Common;
using BorderStyle = Janus.Windows.CalendarCombo.BorderStyle;
using ButtonAppearance = Janus.Windows.CalendarCombo.ButtonAppearance;
using VisualStyle = Janus.Windows.CalendarCombo.VisualStyle;

namespace Ralbenex.Common.WinUI
{
    [ToolboxBitmap(typeof (ComboBox))]
    [Designer(typeof (RalbenexCalendarComboBoxDesigner))]
    public class RalbenexCalendarComboBox : CalendarCombo
    {
        #region Variables

        private GlowManager _glowManager;
        /// <summary>
        /// Style object in effect when properties were last synced; OnPaint compares it by
        /// reference with Style, and ApplyCurrentStyle uses its values to tell untouched properties
        /// from customised ones.
        /// </summary>
        private RalbenexCalendarComboBoxStyle _previousStyle;
        /// <summary>
        /// Manager created and owned by this control; Dispose disposes it and clears the field.
        /// </summary>
        private RalbenexVisualStyleManager _visualStyleManager;
        /// <summary>
        /// Starts as true, but the constructor does not go through the ForcerDateCompatibleSql
        /// setter, so base.MinDate is only changed by it once the property is assigned.
        /// </summary>
        private bool _forcerDateCompatibleSql = true;
        /// <summary>
        /// Set when MinDate is assigned through this class, so switching SQL compatibility off does
        /// not overwrite that explicit minimum with DateTime.MinValue.
        /// </summary>
        private bool _forceMinDate;
        /// <summary>
        /// Stays null until CurrentColorSchema first builds it; CouleurDeBase only pushes colours
        /// into it once it exists.
        /// </summary>
        private JanusColorScheme _currentColorSchema;
        private Color _couleurDeBase = Color.SlateBlue;
        private string _ErrorMessage;
        /// <summary>
        /// Fixed default used by the TodayButtonText Reset and ShouldSerialize methods instead of a
        /// Style value.
        /// </summary>
        private string _todayButtonText = "Aujourd'hui";
        private ControlState _state;
        private string _warningMessage = String.Empty;
        /// <summary>
        /// True while the pointer is over the button rectangle; only the flat button drawing reads
        /// it.
        /// </summary>
        private bool _isHot = false;
        /// <summary>
        /// Raised only inside OnValidating, to swallow the TextChanged and ValueChanged caused by
        /// its own reassignment of Text.
        /// </summary>
        private bool _lockTextChanged = false;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructeurs

        public RalbenexCalendarComboBox()
        {
            // Created before InitializeComponent and the Reset calls, so it exists before any
            // property setter runs.
            _glowManager = GlowManager.CreateGlowManager(this);

            InitializeComponent();
            // Takes every default from Style, so a freshly placed control has nothing for the
            // ShouldSerialize methods to report.
            InitializeDefaultValues();

            MaskedValidation = MaskedValidation.UsingEmptyDateValue;
            // Replaces the manager installed during InitializeDefaultValues; the
            // VisualStyleManager setter clears that earlier manager's colour schemes before
            // swapping.
            _visualStyleManager = new RalbenexVisualStyleManager();            
            VisualStyleManager = _visualStyleManager;
        }

        #endregion

        #region Propriétés publiques

        [Description("Force la date minimale à une valeur acceptée par Sql Server.")]
        [Category("Ralbenex")]
        public bool ForcerDateCompatibleSql
        {
            get { return _forcerDateCompatibleSql; }
            // Turning the option on always sets the minimum to SqlDateTime.MinValue and forgets
            // any explicit MinDate. Turning it off restores DateTime.MinValue only if no explicit
            // MinDate was set since. Example: MinDate set to a custom date d, then the option set
            // to false, keeps d; setting it true again replaces d.
            set
            {
                _forcerDateCompatibleSql = value;

                if (_forcerDateCompatibleSql)
                {
                    _forceMinDate = false;
                    base.MinDate = SqlDateTime.MinValue.Value;
                }
                else
                {
                    if (!_forceMinDate)
                        base.MinDate = DateTime.MinValue;
                }

            }
        }

        /// <summary>
        /// Hides the base MinDate so that each assignment made through this class marks the minimum
        /// as explicit; assignments through a base-class reference bypass the flag.
        /// </summary>
        public new DateTime MinDate
        {
            get
            {
                return base.MinDate;
            }
            set
            {
                _forceMinDate = true;
                base.MinDate = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la taille des angles.
        /// </summary>
        [Description("Obtient ou définit la taille des angles.")]
        [Category("Appearance")]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }
        /// <summary>
        /// The designer writes BorderStyle only while it differs from the style's value, and
        /// ResetBorderStyle copies that value back; the other ShouldSerialize and Reset pairs below
        /// follow the same rule.
        /// </summary>
        private bool ShouldSerializeBorderStyle()
        {
            return BorderStyle != Style.BorderStyle;
        }
        public void ResetBorderStyle()
        {
            BorderStyle = Style.BorderStyle;
        }

        /// <summary>
        /// Has no field of its own; reads and writes go to the base control's ButtonsStyle object.
        /// </summary>
        [Category("Comportement")]
        [Description("Obtient ou définit l'apparence des boutons.")]
        public ButtonAppearance ButtonAppearance
        {
            get
            {
                return ButtonsStyle.ButtonAppearance;
            }
            set
            {
                ButtonsStyle.ButtonAppearance = value;
            }
        }
        private bool ShouldSerializeButtonAppearance()
        {
            return ButtonAppearance != Style.ButtonAppearance;
        }
        public void ResetButtonAppearance()
        {
            ButtonAppearance = Style.ButtonAppearance;
        }

        /// <summary>
        /// Hidden from designer serialization, and ShouldSerializeButtonsStyle always returns
        /// false, so the designer does not write this object as a whole.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ControlStyle ButtonsStyle
        {
            get
            {
                return base.ButtonsStyle;
            }
        }
        private bool ShouldSerializeButtonsStyle()
        {
            return false;
        }

        [Category("Appearance")]
        [Description("Obtient ou définit la propriété ColorScheme.")]
        [DefaultValue("Normal")]
        public new string ColorScheme
        {
            get { return base.ColorScheme; }
            set { base.ColorScheme = value; }
        }

        [Description("Obtient ou définit la couleur de base du calendrier.")]
        [Category("Appearance")]
        public Color CouleurDeBase
        {
            get { return _couleurDeBase; }

            // The colour scheme is updated only if CurrentColorSchema has already built it;
            // otherwise the new value is picked up when the scheme is first created.
            set
            {
                _couleurDeBase = value;

                if (_currentColorSchema != null)
                    _currentColorSchema.SetColors(_couleurDeBase);
            }
        }
        private bool ShouldSerializeCouleurDeBase()
        {
            return !CouleurDeBase.Equals(Style.CouleurDeBase);
        }
        public void ResetCouleurDeBase()
        {
            CouleurDeBase = Style.CouleurDeBase;
        }

        /// <summary>
        /// Built on first read with the name SchemeWinUI, the current CouleurDeBase, themes off and
        /// the standard visual style; ResetVisualStyleManager registers it.
        /// </summary>
        private JanusColorScheme CurrentColorSchema
        {
            get
            {
                if (_currentColorSchema == null)
                {
                    _currentColorSchema = new JanusColorScheme("SchemeWinUI", CouleurDeBase);
                    _currentColorSchema.UseThemes = false;
                    _currentColorSchema.VisualStyle = Janus.Windows.Common.VisualStyle.Standard;                    
                }
                return _currentColorSchema;
            }
            set { _currentColorSchema = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Calendar DropDownCalendar
        {
            get { return base.DropDownCalendar; }
        }
        private bool ShouldSerializeDropDownCalendar()
        {
            return false;
        }

        [Description("Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci est en erreur (bloquant).")]
        [Category("Ralbenex")]
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }
        private bool ShouldSerializeErrorMessage()
        {
            return ErrorMessage != Style.ErrorMessage;
        }
        public void ResetErrorMessage()
        {
            ErrorMessage = Style.ErrorMessage;
        }

        [Description("Obtient ou définit la couleur des bordures plates.")]
        [Category("Appearance")]
        public new Color FlatBorderColor
        {
            get
            {
                return base.FlatBorderColor;
            }
            // Also copies the colour to the drop-down calendar's header background and to the
            // button control colour, so the border, the header and the painted button share one
            // colour.
            set
            {
                base.FlatBorderColor = value;
                DropDownCalendar.HeaderFormatStyle.BackColor = value;
                ButtonsStyle.ControlColor = value;

            }
        }
        private bool ShouldSerializeFlatBorderColor()
        {
            return FlatBorderColor != Style.FlatBorderColor;
        }
        public void ResetFlatBorderColor()
        {
            FlatBorderColor = Style.FlatBorderColor;
            DropDownCalendar.HeaderFormatStyle.BackColor = Style.FlatBorderColor;
            ButtonsStyle.ControlColor = Style.FlatBorderColor;
        }

        [Description("Obtient ou définit la police de caractères.")]
        [Category("Appearance")]
        public new Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        private bool ShouldSerializeFont()
        {
            return Font != Style.Font;
        }
        public void ResetFont()
        {
            Font = Style.Font;
        }

        [Category("Ralbenex")]
        [Description("Etat du contrôle : Normal, Warning, Error ou Readonly")]
        public ControlState State
        {
            // When the base control has been made read-only directly, the getter stores Readonly
            // in _state. It keeps reporting Readonly even after base.ReadOnly is cleared, until
            // State is set again.
            get
            {
                if (base.ReadOnly)
                {
                    if (_state != ControlState.Readonly)
                        _state = ControlState.Readonly;
                }
                return _state;
            }
            set
            {
                // Each case sets base.ReadOnly and the tooltip, and Normal and Readonly also clear
                // both messages. The tooltip text is read from ErrorMessage or WarningMessage at
                // this moment, so set the message before setting State to Error or Warning.
                // Warning leaves ColorScheme unchanged; the other states set it to the state's
                // name.
                try
                {
                    _state = value;
                    switch (_state)
                    {
                        case ControlState.Normal:
                            base.ReadOnly = false;
                            RalbenexInfoBulle.SetToolTip(this, "");
                            ErrorMessage = "";
                            WarningMessage = "";
                            ColorScheme = ControlState.Normal.ToString();
                            break;
                        case ControlState.Warning:
                            base.ReadOnly = false;
                            RalbenexInfoBulle.SetToolTip(this, WarningMessage);
                            break;
                        case ControlState.Error:
                            base.ReadOnly = false;
                            RalbenexInfoBulle.SetToolTip(this, ErrorMessage);
                            ColorScheme = ControlState.Error.ToString();
                            break;
                        case ControlState.Readonly:
                            base.ReadOnly = true;
                            RalbenexInfoBulle.SetToolTip(this, "");
                            ErrorMessage = "";
                            WarningMessage = "";
                            ColorScheme = ControlState.Readonly.ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        private bool ShouldSerializeState()
        {
            return State != Style.State;
        }
        public void ResetState()
        {
            State = Style.State;
        }

        /// <summary>
        /// Virtual so a subclass can supply another style object. OnPaint compares it by reference
        /// with _previousStyle, so returning a new instance on each read would make
        /// ApplyCurrentStyle run on every paint.
        /// </summary>
        protected virtual RalbenexCalendarComboBoxStyle Style
        {
            get { return StyleManager.Style.RalbenexCalendarComboBox; }
        }

        [Description("Obtient ou définit le texte du bouton du jour.")]
        [Category("Appearance")]
        public new string TodayButtonText
        {
            get
            {
                return base.TodayButtonText;
            }
            set
            {
                base.TodayButtonText = value;
            }
        }
        /// <summary>
        /// Compares with the fixed default in _todayButtonText, not with Style.
        /// </summary>
        private bool ShouldSerializeTodayButtonText()
        {
            return !TodayButtonText.Equals(_todayButtonText);
        }
        public void ResetTodayButtonText()
        {
            TodayButtonText = _todayButtonText;
        }

        [Category("Appearence")]
        [Description("Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.")]
        public new bool UseCompatibleTextRendering
        {
            get
            {
                return base.UseCompatibleTextRendering;
            }
            set
            {
                base.UseCompatibleTextRendering = value;
            }
        }
        private bool ShouldSerializeUseCompatibleTextRendering()
        {
            return UseCompatibleTextRendering != Style.UseCompatibleTextRendering;
        }
        public new void ResetUseCompatibleTextRendering()
        {
            UseCompatibleTextRendering = Style.UseCompatibleTextRendering;
        }

        /// <summary>
        /// Obtient ou définit la propriété VisualStyle.
        /// </summary>
        public new VisualStyle VisualStyle
        {
            get { return base.VisualStyle; }
            set { base.VisualStyle = value; }
        }

        public new Janus.Windows.Common.VisualStyleManager VisualStyleManager
        {
            get { return base.VisualStyleManager; }
            // Clears the colour schemes of the outgoing manager before the swap; the incoming
            // manager keeps its own schemes.
            set
            {
                if (base.VisualStyleManager != null)
                    base.VisualStyleManager.ColorSchemes.Clear();

                base.VisualStyleManager = value;
            }
        }
        /// <summary>
        /// Installs a fresh Janus manager and registers CurrentColorSchema in it, first removing a
        /// scheme with the same name so adding it does not duplicate that name.
        /// </summary>
        public new void ResetVisualStyleManager()
        {
            VisualStyleManager = new Janus.Windows.Common.VisualStyleManager();
            if (VisualStyleManager != null)
            {
                if (VisualStyleManager.ColorSchemes.Count != 0 && VisualStyleManager.ColorSchemes.Contains(CurrentColorSchema.Name))
                    VisualStyleManager.ColorSchemes.RemoveAt(VisualStyleManager.ColorSchemes.IndexOf(CurrentColorSchema.Name));
                VisualStyleManager.ColorSchemes.Add(CurrentColorSchema);
            }
        }
        
        [Category("Ralbenex")]
        [Description("Message d'avertissement apparaissant dans la ToolTip du contrôle lorsque celui ci est en alerte (non bloquant).")]
        public string WarningMessage
        {
            get { return _warningMessage; }
            set { _warningMessage = value; }
        }
        private bool ShouldSerializeWarningMessage()
        {
            return WarningMessage != Style.WarningMessage;
        }
        public void ResetWarningMessage()
        {
            WarningMessage = Style.WarningMessage;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Records the style in use before resetting, so a later ApplyCurrentStyle can compare
        /// against it. The calls cover each Reset method of this class plus the base
        /// ResetVisualStyle.
        /// </summary>
        protected void InitializeDefaultValues()
        {
            _previousStyle = Style;

            ResetBorderStyle();
            ResetButtonAppearance();
            ResetCouleurDeBase();
            ResetErrorMessage();
            ResetFlatBorderColor();
            ResetFont();
            ResetState();
            ResetUseCompatibleTextRendering();
            ResetVisualStyle();
            ResetVisualStyleManager();
            ResetWarningMessage();
            ResetTodayButtonText();
        }
        /// <summary>
        /// Moves to the new Style only the properties whose value still equals the previous style's
        /// value; any other value counts as set by the user. Example: previous FlatBorderColor
        /// Gray, new Blue: a control still at Gray becomes Blue, one set to Red stays Red. State is
        /// also reset only when the new style's value differs. Font is compared with ==, which is
        /// reference equality for Font, so only the very same Font object counts as untouched.
        /// </summary>
        protected virtual void ApplyCurrentStyle()
        {
            if (BorderStyle == _previousStyle.BorderStyle) ResetBorderStyle();
            if (ButtonAppearance == _previousStyle.ButtonAppearance) ResetButtonAppearance();
            if (CouleurDeBase == _previousStyle.CouleurDeBase) ResetCouleurDeBase();
            if (ErrorMessage == _previousStyle.ErrorMessage) ResetErrorMessage();
            if (FlatBorderColor == _previousStyle.FlatBorderColor) ResetFlatBorderColor();
            if (Font == _previousStyle.Font) ResetFont();
            if (State == _previousStyle.State && State != Style.State) ResetState();
            if (UseCompatibleTextRendering == _previousStyle.UseCompatibleTextRendering) ResetUseCompatibleTextRendering();
            if (WarningMessage == _previousStyle.WarningMessage) ResetWarningMessage();

            // Updated last so each comparison above used the old style.
            _previousStyle = Style;
        }

        /// <summary>
        /// Méthode générant l'affichage du contrôle.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Style changes are detected here, so a new style reaches the control on its next
            // paint.
            if (!ReferenceEquals(_previousStyle, Style))
                ApplyCurrentStyle();

            // The Janus drawing is kept when the button style asks for Janus visual styles or when
            // the border is not FlatThin; only the FlatThin case gets the custom button.
            if (StyleManager.Style.RalbenexButton.UseJanusVisualStyles || BorderStyle != BorderStyle.FlatThin)
            {
                base.OnPaint(e);
                return;
            }

            Graphics g = e.Graphics;
            Rectangle rectButton = GetButtonRectangle();
            // The button area is excluded while the base paints, so nothing is drawn there; the
            // clip is then restored for the custom button.
            g.ExcludeClip(rectButton);
            base.OnPaint(e);
            g.ResetClip();

            // Dessin de la partie visible du bouton.
            rectButton.Inflate(-1, -1);
            // Trims one more pixel because DrawRectangle covers Width + 1 by Height + 1 pixels.
            // Example: a 100x21 client area and a 17-pixel scroll bar width give the rectangle
            // (82, 1, 17x19), then (83, 2, 15x17) after the inset, then 14x16.
            rectButton.Width -= 1;
            rectButton.Height -= 1;
            PaintComboButton(g, rectButton);
        }

        /// <summary>
        /// The background is chosen in order. Dropped down gets a solid fill shaded from white
        /// toward FlatBorderColor with 25. Hot gets a white-to-shade gradient with 66, and
        /// otherwise the same gradient uses 50. The arrow is drawn in ForeColor and the outline in
        /// FlatBorderColor on top.
        /// </summary>
        private void PaintComboButton(Graphics g, Rectangle rectButton)
        {
            Color buttonColor = ControlTools.ShadePixels(Color.White, FlatBorderColor, 50);
            if (DroppedDown)
            {
                
                buttonColor = ControlTools.ShadePixels(Color.White, FlatBorderColor, 25);
                using (Brush brush = new SolidBrush(buttonColor))
                {
                    g.FillRectangle(brush, rectButton);
                }
            } else if (_isHot)
            {
                buttonColor = ControlTools.ShadePixels(Color.White, FlatBorderColor, 66);
                ControlTools.DrawGradientEx(g, rectButton, Color.White, buttonColor);
            } else
            {
                
                ControlTools.DrawGradientEx(g, rectButton, Color.White, buttonColor);
            }

            using (Pen pen = new Pen(ForeColor))
            {
                ControlTools.DrawHeaderArrow(g, rectButton, SortOrder.Descending, pen, 5, true);
            }

            using (Pen pen = new Pen(FlatBorderColor))
                g.DrawRectangle(pen, rectButton);
        }

        /// <summary>
        /// Right-hand strip as wide as a vertical scroll bar, inside a one-pixel inset of the
        /// client area. Painting and hot tracking both use it, so they agree on the button's area.
        /// </summary>
        private Rectangle GetButtonRectangle()
        {
            Rectangle rectButton = ClientRectangle;
            rectButton.Inflate(-1, -1);            
            rectButton.X = rectButton.Right - SystemInformation.VerticalScrollBarWidth;
            rectButton.Width = SystemInformation.VerticalScrollBarWidth;
            return rectButton;
        }

        /// <summary>
        /// Invalidates only when the pointer crosses the button's edge, not on every move.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs me)
        {
            base.OnMouseMove(me);
            if (GetButtonRectangle().Contains(me.Location))
            {
                if (!_isHot)
                {
                    _isHot = true;
                    Invalidate();
                }
            } else
            {
                if (_isHot)
                {
                    _isHot = false;
                    Invalidate();
                }
            }        
        }

        /// <summary>
        /// Clears the hot state when the pointer leaves the control directly from the button.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (_isHot)
            {
                _isHot = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Does nothing when date lies outside dateMin to dateMax, both bounds included. The old
        /// bounds are reset first so Value is assigned with the default bounds in place, and the
        /// new bounds are set after it. MinDate goes through this class's property, so the minimum
        /// is marked explicit and ForcerDateCompatibleSql set to false leaves it alone.
        /// </summary>
        public void AffecterMinMaxValeur(DateTime dateMin, DateTime dateMax, DateTime date)
        {
            if (dateMin <= date && date <= dateMax)
            {
                this.ResetMinDate();
                this.ResetMaxDate();
                this.Value = date;
                MinDate = dateMin;
                MaxDate = dateMax;
            }
        }
        
        /// <summary>
        /// Swallowed entirely, listeners included, while OnValidating reassigns the text.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (_lockTextChanged)
                return;
            
            base.OnTextChanged(e);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (_lockTextChanged)
                return;

            base.OnValueChanged(e);
        }

        /// <summary>
        /// After base validation, sets Text to empty and back to the same string with change
        /// notifications off. The empty step makes the second assignment a real change for the base
        /// control, and neither TextChanged nor ValueChanged reaches listeners from it.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
            _lockTextChanged = true;           
            String currentText = Text;
           
            
            Text = "";
            Text = currentText;
            _lockTextChanged = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the manager created in the constructor, then the components container,
            // before the base.
            if (disposing && _visualStyleManager != null)
            {
                _visualStyleManager.Dispose();
                _visualStyleManager = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
