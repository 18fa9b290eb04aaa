/*
 * Provides a Janus EditBox-based text box whose look comes from a shared style object, plus the
 * style class that holds those values. Each styled property has a ShouldSerialize/Reset pair that
 * compares it with the current style, so the designer persists only values that differ from the
 * style. OnPaint notices when the style object has been replaced and re-applies it, keeping values
 * the user customised. The State property switches read-only mode, icon, tooltip and color scheme
 * together, and it is driven by required-field validation. TextChanged can also toggle a vertical
 * scroll bar by measuring the text, and Tab handling on single-line boxes can be routed through
 * KeyDown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.Common;
using Ralbenex.Common.WinUI.Enumerations;
using Ralbenex.Common.WinUI.Design;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Représente un contrôle d'affichage/édition de texte pouvant contenir un/deux/3 niveaux d'alerte.
    /// </summary>
    [Designer(typeof(RalbenexTextBoxDesigner))]
    public class RalbenexTextBox : EditBox
    {
        /// <summary>
        /// Menu built in the constructor and installed as base.ContextMenuStrip. A menu assigned by
        /// the caller is handed to it as custom content instead of replacing it.
        /// </summary>
        private TextBoxContextMenuStrip _menu;
        /// <summary>
        /// The menu reported by the public ContextMenuStrip property. It stays null until a caller
        /// assigns one, which matches the DefaultValue(null) below.
        /// </summary>
        private ContextMenuStrip _menuStrip;
        private Color _disabledFlatBorderColor;
        /// <summary>
        /// Style object in effect at the last InitializeDefaultValues or ApplyCurrentStyle call.
        /// OnPaint compares it by reference with Style to detect a style switch, and
        /// ApplyCurrentStyle uses its values to tell which properties are still uncustomised.
        /// </summary>
        private RalbenexTextBoxStyle _previousStyle;
        private RalbenexVisualStyleManager _visualStyleManager;
        AutoSuggestTextBox _autoSuggestTextBox;

        bool _autoScroll = false;

        #region Properties

        /// <summary>
        /// The getter returns the caller's menu rather than base.ContextMenuStrip, so the internal
        /// menu never shows up as the property value.
        /// </summary>
        [DefaultValue(null)]
        public override ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return _menuStrip;    
            }
            set
            {
                if (_menuStrip != value)
                {
                    _menuStrip = value;
                    _menu.CustomContextMenuContent = _menuStrip;
                }
            }
        }

        /// <summary>
        /// Persist only a menu the caller actually set. The internal _menu is excluded because the
        /// constructor recreates it.
        /// </summary>
        private bool ShouldSerializeContextMenuStrip()
        {
            return _menuStrip != null && _menuStrip != _menu;
        }

        /// <summary>
        /// Avec le Leserver (Accès aux données), le composanet AutoSuggestTextBox peut être mis
        /// en autocompletion.
        /// </summary>
        public int AutoCompleteMinWidth
        {
            get 
            { 
                // If DefaultEditControl yields something other than an AutoSuggestTextBox, the
                // getter reports 0 and the setter does nothing.
                var c = this.DefaultEditControl as AutoSuggestTextBox;
                if (c != null)
                {
                    return c.AutoCompleteMinWidth;
                }
                return 0;
            }
            set 
            {
                var c = this.DefaultEditControl as AutoSuggestTextBox;
                if (c != null)
                {
                    c.AutoCompleteMinWidth = value;
                }
            }
        }

        protected override TextBox DefaultEditControl
        {
            get 
            {
                // Created once and reused on every later access. This way AutoCompleteMinWidth
                // always reads and writes the same instance that serves as the edit control.
                if (_autoSuggestTextBox == null)
                {
                    _autoSuggestTextBox = new AutoSuggestTextBox();
                }

                return _autoSuggestTextBox; 
            }
        }

        /// <summary>
        /// Cache la barre de défilement verticale si elle n'est pas nécessaire.
        /// </summary>
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("Cache la barre de défilement verticale si elle n'est pas nécessaire.")]
        [Browsable(true)]
        public override bool AutoScroll
        {
            // Only stored here. It is read in RalbenexTextBox_TextChanged to switch the vertical
            // scroll bar, and base.AutoScroll is never changed.
            get { return _autoScroll; }
            // A new value takes effect only at the next TextChanged; until then the current
            // ScrollBars setting is left as it is.
            set
            {
                _autoScroll = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le style de la bordure.
        /// </summary>
        [Description("Obtient ou définit le style de la bordure.")]
        [Category("Appearance")]
        public new Janus.Windows.GridEX.BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        /// <summary>
        /// The designer finds ShouldSerializeX and ResetX by name. Here a value is persisted only
        /// when it differs from the current Style, and Reset copies the style value back. The same
        /// pattern repeats for every styled property below.
        /// </summary>
        private bool ShouldSerializeBorderStyle()
        {
            return !(this.BorderStyle == this.Style.BorderStyle);
        }

        public void ResetBorderStyle()
        {
            // Called from InitializeDefaultValues at construction, and from ApplyCurrentStyle when
            // the style changes.
            this.BorderStyle = this.Style.BorderStyle;
        }

        /// <summary>
        /// Obtient ou définit la propriété ColorScheme.
        /// </summary>
        [Description("Obtient ou définit la propriété ColorScheme.")]
        [Category("Appearance")]
        [DefaultValue("Normal")]
        public new string ColorScheme
        {
            get { return base.ColorScheme; }
            set { base.ColorScheme = value; }
        }
        
        string _errorMessage;

        /// <summary>
        /// Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci est en erreur (bloquant).
        /// </summary>
        [Category("Ralbenex")]
        [Description("Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci est en erreur (bloquant).")]
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// Plain string comparison, so null and "" count as different values and an empty message
        /// can still be persisted.
        /// </summary>
        private bool ShouldSerializeErrorMessage()
        {
            return this.ErrorMessage != this.Style.ErrorMessage;
        }

        public void ResetErrorMessage()
        {
            this.ErrorMessage = this.Style.ErrorMessage;
        }

        /// <summary>
        /// Obtient ou définit la couleur des bordures plates.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la couleur des bordures plates.")]
        public new Color FlatBorderColor
        {
            get { return base.FlatBorderColor; }
            set { base.FlatBorderColor = value; }
        }

        private bool ShouldSerializeFlatBorderColor()
        {
            return !(this.FlatBorderColor == this.Style.FlatBorderColor);
        }

        public void ResetFlatBorderColor()
        {
            this.FlatBorderColor = this.Style.FlatBorderColor;
        }

        /// <summary>
        /// Obtient ou définit la couleur des bordures plates lorsque le contrôle est désactivé.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la couleur des bordures plates lorsque le contrôle est désactivé.")]
        public Color DisabledFlatBorderColor
        {
            // Only stored here. Its single reader is OnPaint, which draws the border of a disabled
            // flat box with it.
            get { return _disabledFlatBorderColor; }
            set { _disabledFlatBorderColor = value; }
        }

        private bool ShouldSerializeDisabledFlatBorderColor()
        {
            return !(this.DisabledFlatBorderColor == this.Style.DisabledFlatBorderColor);
        }

        public void ResetDisabledFlatBorderColor()
        {
            this.DisabledFlatBorderColor = this.Style.DisabledFlatBorderColor;
        }

        /// <summary>
        /// Obtient ou définit la police de caractères.
        /// </summary>
        [Description("Obtient ou définit la police de caractères.")]
        [Category("Appearance")]
        public new Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        private bool ShouldSerializeFont()
        {
            return !(this.Font == this.Style.Font);
        }

        /// <summary>
        /// Overrides Control.ResetFont, so resetting Font gives the style's font instead of the
        /// ambient font inherited from the parent.
        /// </summary>
        public override void ResetFont()
        {
            this.Font = this.Style.Font;
        }

        /// <summary>
        /// Obtient ou définit la propriété ImageHorizontalAlignment.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la propriété ImageHorizontalAlignment.")]
        public new ImageHorizontalAlignment ImageHorizontalAlignment
        {
            get { return base.ImageHorizontalAlignment; }
            set { base.ImageHorizontalAlignment = value; }
        }

        private bool ShouldSerializeImageHorizontalAlignment()
        {
            return !(this.ImageHorizontalAlignment == this.Style.ImageHorizontalAlignment);
        }

        public void ResetImageHorizontalAlignment()
        {
            this.ImageHorizontalAlignment = this.Style.ImageHorizontalAlignment;
        }
        
        bool _obligatoire;

        /// <summary>
        /// Obtient ou définit si le champ est obligatoire, la validation du contrôle vérifiera la présence d'un texte.
        /// </summary>
        [Description("Obtient ou définit si le champ est obligatoire, la validation du contrôle vérifiera la présence d'un texte.")]
        [Category("Behaviour")]
        public bool Obligatoire
        {
            get { return _obligatoire; }
            set 
            { 
                // Setting the value to false removes no handler. TextBox_Validating reads
                // _obligatoire itself and does nothing when it is false.
                _obligatoire = value; 

                if(_obligatoire == true)
                    this.Validating += new CancelEventHandler(TextBox_Validating);            
            }
        }

        ControlState _state;

        /// <summary>
        /// Obtient ou définit l'état du contrôle : Normal, Warning, Error ou Readonly.
        /// </summary>
        [Category("Ralbenex")]
        [Description("Obtient ou définit l'état du contrôle : Normal, Warning, Error ou Readonly.")]
        public ControlState State
        {
            get
            {
                // If ReadOnly was set directly on the control, reading State moves the stored
                // state to Readonly. Clearing ReadOnly later does not move it back; the state
                // stays Readonly until State is assigned.
                if (this.ReadOnly == true && _state != ControlState.Readonly)
                    _state = ControlState.Readonly;

                return _state;
            }

            set
            {
                try
                {
                    // Stored before the switch, so any getter called during the switch already
                    // sees the new state.
                    _state = value;

                    switch (_state)
                    {
                        // ColorScheme is set to the enum value's name, for example
                        // ControlState.Warning gives "Warning". The Normal case gives "Normal",
                        // the ColorScheme DefaultValue.
                        case ControlState.Normal:
                            this.ReadOnly = false;
                            this.Image = null;
                            RalbenexInfoBulle.SetToolTip(this, "");
                            this.ErrorMessage = "";
                            this.WarningMessage = "";
                            this.ColorScheme = ControlState.Normal.ToString();
                            break;
                        // The tooltip gets WarningMessage as it stands now. Set the message before
                        // setting State; changing it afterwards leaves the tooltip unchanged until
                        // State is assigned again.
                        case ControlState.Warning:
                            this.ReadOnly = false;
                            this.Image = Ralbenex.Common.WinUI.Properties.Resources.warning;
                            RalbenexInfoBulle.SetToolTip(this, this.WarningMessage);
                            this.ColorScheme = ControlState.Warning.ToString();
                            break;
                        // Same rule as Warning, using ErrorMessage. This is why TextBox_Validating
                        // assigns ErrorMessage before it assigns State.
                        case ControlState.Error:
                            this.ReadOnly = false;
                            this.Image = Ralbenex.Common.WinUI.Properties.Resources.Error;
                            RalbenexInfoBulle.SetToolTip(this, this.ErrorMessage);
                            this.ColorScheme = ControlState.Error.ToString();
                            break;
                        // Like Normal, this clears the icon, the tooltip and both messages, but it
                        // also sets ReadOnly, so the getter keeps reporting Readonly.
                        case ControlState.Readonly:
                            this.ReadOnly = true;
                            this.Image = null;
                            RalbenexInfoBulle.SetToolTip(this, "");
                            this.ErrorMessage = "";
                            this.WarningMessage = "";
                            this.ColorScheme = ControlState.Readonly.ToString();
                            break;
                    }
                }

                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Read on every access, so it follows whatever StyleManager.Style holds at that moment. A
        /// new style object shows up here as a different reference, which is what OnPaint checks
        /// for. Derived classes can return another section.
        /// </summary>
        protected virtual RalbenexTextBoxStyle Style
        {
            get
            {
                return StyleManager.Style.RalbenexTextBox;
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
        [Category("Appearence")]
        [Description("Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.")]
        public new bool UseCompatibleTextRendering
        {
            get { return base.UseCompatibleTextRendering; }
            set { base.UseCompatibleTextRendering = value; }
        }
        private bool ShouldSerializeUseCompatibleTextRendering()
        {
            return !(this.UseCompatibleTextRendering == this.Style.UseCompatibleTextRendering);
        }

        public void ResetUseCompatibleTextRendering()
        {
            this.UseCompatibleTextRendering = this.Style.UseCompatibleTextRendering;
        }

        string _warningMessage;
        
        /// <summary>
        /// Message d'avertissement apparaissant dans la ToolTip du contrôle lorsque celui ci est en alerte (non bloquant).
        /// </summary>
        [Category("Ralbenex")]
        [Description("Message d'avertissement apparaissant dans la ToolTip du contrôle lorsque celui ci est en alerte (non bloquant).")]
        public string WarningMessage
        {
            get { return _warningMessage; }
            set { _warningMessage = value; }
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

        bool _acceptsTabSingleLine = false;

        /// <summary>
        /// Obtient ou définit une valeur indiquant si le fait d'appuyer sur la touche TAB sur un contrôle simple-ligne entraîne le déclenchement des événements de touches.
        /// </summary>
        [DefaultValue(false)]
        [Description("Obtient ou définit une valeur indiquant si le fait d'appuyer sur la touche TAB sur un contrôle simple-ligne entraîne le déclenchement des événements de touches.")]
        [Category("Behaviour")]
        public bool AcceptsTabSingleLine
        {
            get { return _acceptsTabSingleLine;}
            set { _acceptsTabSingleLine = value; }
        }

        #region Constructeurs

        /// <summary>
        /// Order matters here. InitializeComponent creates components before _menu is added to it,
        /// so the menu is disposed with the control. InitializeDefaultValues reads Style, and the
        /// menu is bound to EditControl.
        /// </summary>
        public RalbenexTextBox()
        {
            _disabledFlatBorderColor = SystemColors.InactiveBorder;
            InitializeComponent();
            InitializeDefaultValues();
            _menu = new TextBoxContextMenuStrip(EditControl);
            components.Add(_menu);
            base.ContextMenuStrip = _menu;
            // Owned by this control and disposed in Dispose.
            _visualStyleManager = new RalbenexVisualStyleManager();
            VisualStyleManager = _visualStyleManager;
            // Drives the AutoScroll behaviour. The handler returns at once unless _autoScroll is
            // true.
            this.TextChanged += new EventHandler(RalbenexTextBox_TextChanged);
        }
        #endregion

        #region Fonctions héritées

        protected override void OnPaint(PaintEventArgs e)
        {
            // Reference comparison: when the global style has been replaced, the new values are
            // applied before the base paints with them.
            if (_previousStyle != this.Style)
            {
                this.ApplyCurrentStyle();
            }

            base.OnPaint(e);

            // The extra border is drawn only for a disabled, flat, non-themed box, over what the
            // base painted. With a 1-pixel pen DrawRectangle covers width+1 pixels, hence the -1.
            // A 100x20 clip area gives edges at x 0..99 and y 0..19.
            if (this.BorderStyle == Janus.Windows.GridEX.BorderStyle.Flat &&
                this.ControlThemedAreas != ControlThemedAreas.AsAControl &&
                this.ControlThemedAreas != ControlThemedAreas.AsAControlVistaStyle &&
                this.Enabled == false)
            {
                // The pen is built from a brush of the disabled color, and both are disposed after
                // this single rectangle.
                using (SolidBrush sBrush = new SolidBrush(this.DisabledFlatBorderColor))
                {
                    using (Pen dBorder = new Pen(sBrush))
                    {
                        e.Graphics.DrawRectangle(dBorder,
                        new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y,
                        e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1));
                    }
                }
            }
        }
        #endregion

        #region Fonctions internes
        /// <summary>
        /// The style is recorded before the resets. ApplyCurrentStyle later compares property
        /// values against this same object.
        /// </summary>
        protected void InitializeDefaultValues()
        {
            _previousStyle = this.Style;

            this.ResetBorderStyle();
            this.ResetErrorMessage();
            this.ResetFlatBorderColor();
            this.ResetDisabledFlatBorderColor();
            this.ResetFont();
            this.ResetImageHorizontalAlignment();
            this.ResetUseCompatibleTextRendering();
            this.ResetWarningMessage();
        }

        /// <summary>
        /// Only properties still equal to the old style's value take the new style's value;
        /// customised ones are kept. For example, a FlatBorderColor equal to the old style's color
        /// becomes the new color, while one set to red stays red. _previousStyle is updated last
        /// because every comparison needs the old style.
        /// </summary>
        protected virtual void ApplyCurrentStyle()
        {
            if (this.BorderStyle == _previousStyle.BorderStyle)
                this.ResetBorderStyle();

            if (this.ErrorMessage == _previousStyle.ErrorMessage)
                this.ResetErrorMessage();

            if (this.FlatBorderColor == _previousStyle.FlatBorderColor)
                this.ResetFlatBorderColor();

            if (this.DisabledFlatBorderColor == _previousStyle.DisabledFlatBorderColor)
                this.ResetDisabledFlatBorderColor();

            if (this.Font == _previousStyle.Font)
                this.ResetFont();

            if (this.ImageHorizontalAlignment == _previousStyle.ImageHorizontalAlignment)
                this.ResetImageHorizontalAlignment();

            if (this.UseCompatibleTextRendering == _previousStyle.UseCompatibleTextRendering)
                this.ResetUseCompatibleTextRendering();

            if (this.WarningMessage == _previousStyle.WarningMessage)
                this.ResetWarningMessage();

            _previousStyle = this.Style;
        }

        /// <summary>
        /// With AcceptsTabSingleLine on a single-line box, Tab first raises KeyDown. If a handler
        /// sets Handled, Tab is consumed and focus stays; otherwise normal dialog processing moves
        /// the focus.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (_acceptsTabSingleLine && !Multiline)
            {
                // Masking drops the modifier bits, so Shift+Tab and Ctrl+Tab match as well. The
                // full keyData, modifiers included, still reaches the KeyEventArgs.
                Keys keyCode = keyData & Keys.KeyCode;
                
                if (keyCode == System.Windows.Forms.Keys.Tab)
                {
                    KeyEventArgs keyArgs = new KeyEventArgs(keyData);
                    OnKeyDown(keyArgs);

                    if (keyArgs.Handled)
                        return true;
                }
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Empty text sets the message and then Error, so the tooltip shows it. Any non-empty text,
        /// even only spaces, returns the box to Normal, which also clears warnings and messages set
        /// by other code. Validation is never cancelled, so focus still leaves the box.
        /// </summary>
        void TextBox_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Going through the State getter means a box made ReadOnly directly is also
                // skipped here.
                if (this.State == ControlState.Readonly)
                    return;

                if (_obligatoire)
                {
                    if (this.Text.Length.Equals(0))
                    {
                        this.ErrorMessage = "Ce champ est obligatoire.";
                        this.State = ControlState.Error;
                    }
                    else
                    {
                        if (this.State != ControlState.Normal)
                            this.State = ControlState.Normal;
                    }
                }
            }

            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The text is measured with the control's font, wrapped to the client width. A vertical
        /// scroll bar is shown only when the wrapped height reaches the client height.
        /// </summary>
        void RalbenexTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this._autoScroll)
            {
                using (Graphics g = this.CreateGraphics())
                {
                    // A space is appended to the text, so the range is one character longer. This
                    // gives it at least one character, and an empty Text still measures one line
                    // height.
                    CharacterRange[] characterRanges = new CharacterRange[]{new CharacterRange(0, this.Text.Length + 1)};

                    StringFormat format = new StringFormat();
                    format.SetMeasurableCharacterRanges(characterRanges);
                    format.Trimming = StringTrimming.None;
                    // MeasureTrailingSpaces makes the appended space count. NoClip lets characters
                    // outside the layout rectangle still be measured.
                    format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;

                    // The layout area is twice the client height, so text taller than the box is
                    // still measured past that height. For example, with a 200x40 client, a height
                    // of 48 gives Vertical and 32 gives None.
                    Region[] regions = g.MeasureCharacterRanges(this.Text + ' ', this.Font
                        , new RectangleF(0, 0, this.ClientSize.Width, this.ClientSize.Height * 2), format);

                    RectangleF rect = regions[0].GetBounds(g);
                    ScrollBars value = ((rect.Height >= this.ClientSize.Height) ? ScrollBars.Vertical : ScrollBars.None);
                    // Assigned only when it changes, so typing that keeps the same line count does
                    // not set ScrollBars again.
                    if (value != this.ScrollBars)
                    {
                        this.ScrollBars = value;
                    }
                }
            }
        }
        #endregion

        #region Code généré par le concepteur

        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
			// Set to null after disposing, so a second Dispose call skips it. components then
			// disposes the context menu added in the constructor.
			if (disposing && _visualStyleManager != null)
			{
                _visualStyleManager.Dispose();
				_visualStyleManager = null;
			}

			if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    /// <summary>
    /// Cette classe définit le style d'aspect visuel des TextBox.
    /// Des instances de cette classe seront utilisées dans RalbenexTextBox, dans son mode Normal, Warning, Error et Readonly.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexTextBoxStyle
    {
        /// <summary>
        /// Optional. When it is null, the Style property falls back to StyleManager.Style, read
        /// again on every access.
        /// </summary>
        private Style _baseStyle;

        /// <summary>
        /// Nullable, so "never set" is distinct from every BorderStyle value. While it is unset,
        /// the getter follows the base style.
        /// </summary>
        private System.Nullable<Janus.Windows.GridEX.BorderStyle> _borderStyle;
        private string _errorMessage = string.Empty;
        /// <summary>
        /// Color.Empty marks "unset" here and in _disabledFlatBorderColor. The getters fall back
        /// while the field holds it.
        /// </summary>
        private Color _flatBorderColor = Color.Empty;
        private Color _disabledFlatBorderColor = Color.Empty;
        private Font _font = null;
        private ImageHorizontalAlignment _imageHorizontalAlignment = ImageHorizontalAlignment.AfterText;
        /// <summary>
        /// Backing fields for the obsolete Obligatoire and State below. RalbenexTextBox keeps its
        /// own versions and reads neither of these.
        /// </summary>
        bool _obligatoire;
        ControlState _state;
        private bool _useCompatibleTextRendering = true;
        private string _warningMessage = null;

        public RalbenexTextBoxStyle()
        {
        }

        public RalbenexTextBoxStyle(Style baseStyle)
        {
            _baseStyle = baseStyle;
        }

        /// <summary>
        /// Resolves which Style object supplies the fallback values and receives the writes made by
        /// the BorderStyle and FlatBorderColor setters.
        /// </summary>
        private Style Style
        {
            get
            {
                if (this._baseStyle != null)
                    return _baseStyle;

                return StyleManager.Style;
            }
        }

        /// <summary>
        /// The getter returns the explicit value or the base style's ControlBordersStyle. The
        /// setter also writes into that Style object, so its other readers see the new value too.
        /// </summary>
        public Janus.Windows.GridEX.BorderStyle BorderStyle
        {
            get
            {
                if (this._borderStyle.HasValue == false)
                    return this.Style.ControlBordersStyle;

                return this._borderStyle.Value;
            }
            set
            {
                this._borderStyle = value;

                Style.ControlBordersStyle = value;
            }
        }
        /// <summary>
        /// Persisted only when set explicitly and different from the base style's value.
        /// </summary>
        private bool ShouldSerializeBorderStyle()
        {
            return this._borderStyle.HasValue &&
                !(this._borderStyle.Value == this.Style.ControlBordersStyle);
        }

        [DefaultValue("")]
        public string ErrorMessage
        {
            get
            {
                return this._errorMessage;
            }
            set
            {
                this._errorMessage = value;
            }
        }

        /// <summary>
        /// Same pattern as BorderStyle. Empty falls back to ControlBordersColor, and the setter
        /// writes into the base style too.
        /// </summary>
        public Color FlatBorderColor
        {
            get
            {
                if (this._flatBorderColor == Color.Empty)
                    return this.Style.ControlBordersColor;

                return this._flatBorderColor;
            }
            set
            {
                this._flatBorderColor = value;

                Style.ControlBordersColor = value;
            }
        }
        private bool ShouldSerializeFlatBorderColor()
        {
            return !(this._flatBorderColor == Color.Empty) &&
                !(this._flatBorderColor == this.Style.ControlBordersColor);
        }

        /// <summary>
        /// Empty falls back to SystemColors.InactiveBorder, the same value RalbenexTextBox sets in
        /// its constructor.
        /// </summary>
        public Color DisabledFlatBorderColor
        {
            get
            {
                if (this._disabledFlatBorderColor == Color.Empty)
                    return SystemColors.InactiveBorder;

                return this._disabledFlatBorderColor;
            }
            set
            {
                this._disabledFlatBorderColor = value;
            }
        }
        private bool ShouldSerializeDisabledFlatBorderColor()
        {
            return !(this._disabledFlatBorderColor == Color.Empty) &&
                !(this._disabledFlatBorderColor == SystemColors.WindowFrame);
        }

        /// <summary>
        /// A null font falls back to the base style's FontsNormal. Setting this property never
        /// touches the base style.
        /// </summary>
        public Font Font
        {
            get
            {
                if (this._font == null )
                    return this.Style.FontsNormal;

                return this._font;
            }
            set
            {
                this._font = value;
            }
        }

        /// <summary>
        /// Fonts are compared by their ToString text, so two separate Font objects with the same
        /// description count as equal. Nothing is persisted when the base style has no normal font.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return _font != null &&
                Style.FontsNormal != null &&
                !(_font.ToString() == Style.FontsNormal.ToString());
        }

        [DefaultValue(typeof(ImageHorizontalAlignment), "AfterText")]
        public ImageHorizontalAlignment ImageHorizontalAlignment
        {
            get
            {
                // Defaults to AfterText, matching the DefaultValue attribute, so only other
                // alignments are persisted.
                return this._imageHorizontalAlignment;
            }
            set
            {
                this._imageHorizontalAlignment = value;
            }
        }

        /// <summary>
        /// Obtient ou définit si le champ est obligatoire, la validation du contrôle vérifiera la présence d'un texte.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        [Obsolete]
        public bool Obligatoire
        {
            get { return _obligatoire; }
            set
            {
                _obligatoire = value;
            }
        }

        /// <summary>
        /// Obtient ou définit l'état du contrôle : Normal, Warning, Error ou Readonly.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(ControlState.Normal)]
        [Obsolete]
        public ControlState State
        {
            get
            {
                return _state;
            }

            set
            {
                _state = value;
            }
        }

        [DefaultValue(true)]
        public bool UseCompatibleTextRendering
        {
            get
            {
                // Starts true, as the DefaultValue(true) attribute states, so only false is
                // persisted.
                return this._useCompatibleTextRendering;
            }
            set
            {
                this._useCompatibleTextRendering = value;
            }
        }

        [DefaultValue(null)]
        public string WarningMessage
        {
            get
            {
                // Starts null, unlike ErrorMessage, which starts as string.Empty. This matches
                // DefaultValue(null).
                return this._warningMessage;
            }
            set
            {
                this._warningMessage = value;
            }
        }
    }
}
