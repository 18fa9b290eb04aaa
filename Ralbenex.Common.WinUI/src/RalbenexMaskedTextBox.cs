/*
 * A Janus masked edit box that adds style-driven defaults, a visual state (Normal, Warning, Error,
 * Readonly), required-field and mask validation on Validating, and a copy/paste context menu.
 * Defaults come from StyleManager.Style.MaskedTextBox, with a ShouldSerialize/Reset pair per
 * property. ApplyCurrentStyle re-applies the style only to properties still equal to the previous
 * style's values, and it runs whenever StyleManager.StyleChanged fires while the handle exists.
 * Setting State updates ReadOnly, the icon, the ColorScheme name and the tooltip together;
 * tooltips go through the shared SecuNavEcranBase instance of RalbenexInfoBulle.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralbenex.Common.WinUI.Enumerations;
using Ralbenex.Common.WinUI.Properties;
using Janus.Windows.Common;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

#endregion

namespace Ralbenex.Common.WinUI
{
    public class RalbenexMaskedTextBox : MaskedEditBox
    {
        private GlowManager _glowManager;
        /// <summary>
        /// Built-in copy/paste menu, always installed as the base ContextMenuStrip. A user menu is
        /// shown through it rather than replacing it.
        /// </summary>
        private TextBoxContextMenuStrip _menu;
        /// <summary>
        /// User-supplied menu exposed by the ContextMenuStrip override and passed into _menu as
        /// custom content.
        /// </summary>
        private ContextMenuStrip _menuStrip;
        private RalbenexMaskedTextBoxStyle _previousStyle;
        private RalbenexVisualStyleManager _visualStyleManager;
        private string _errorMessage;
        private Boolean _obligatoire;
        /// <summary>
        /// Backing value for State. The getter may rewrite it to Readonly.
        /// </summary>
        private ControlState _state;
        private string _warningMessage;
        private IContainer components;
        /// <summary>
        /// Owned by components and filled with two color schemes in InitializeComponent.
        /// </summary>
        private VisualStyleManager visualStyleManagerForMaskedTextBox;

        #region --- RalbenexMaskedTextBox ---

        public RalbenexMaskedTextBox()
        {
            _glowManager = GlowManager.CreateGlowManager(this);
            // Must run before the menu is added below, since components is created there.
            InitializeComponent();
            InitializeDefaultValues();
            Validating += MaskedTextBox_Validating;

            // Permet au contrôle de dessiner sont propre VisualStyle.
            _visualStyleManager = new RalbenexVisualStyleManager();
            // The manager created here is disposed in Dispose.
            VisualStyleManager = _visualStyleManager;

            // Gestion des actions de copier / coller
            _menu = new TextBoxContextMenuStrip(EditControl);
            components.Add(_menu);
            // Assigned on the base class directly, bypassing the override, so the public getter
            // still returns null until a user menu is set.
            base.ContextMenuStrip = _menu;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyCurrentStyle();
            // Applies any style change made between construction and handle creation. Each handle
            // creation subscribes once and each destruction unsubscribes, so a recreated handle
            // does not leave a duplicate handler, and the static event stops referencing the
            // control once its handle is gone.
            StyleManager.StyleChanged += OnStyleChanged;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            StyleManager.StyleChanged -= OnStyleChanged;
        }

        private void OnStyleChanged(object sender, EventArgs e)
        {
            ApplyCurrentStyle();
        }

        [DefaultValue(null)]
        public override ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return _menuStrip;
            }
            set
            {
                // Only a real change rewires the internal menu's custom content.
                if (_menuStrip != value)
                {
                    _menuStrip = value;
                    _menu.CustomContextMenuContent = _menuStrip;
                }
            }
        }
        private bool ShouldSerializeContextMenuStrip()
        {
            // The internal menu itself is never written by the designer.
            return _menuStrip != null && (_menuStrip != _menu);
        }

        #region BorderStyleWinUI
        [Category("Appearance")]
        [Description("Obtient ou définit le style de la bordure.")]
        public Janus.Windows.GridEX.BorderStyle BorderStyleWinUI
        {
            get
            {
                return BorderStyle;
            }
            set
            {
                BorderStyle = value;
            }
        }
        private bool ShouldSerializeBorderStyleWinUI()
        {
            // Compares with the style's BorderStyleWinUI.
            return !(BorderStyleWinUI == Style.BorderStyleWinUI);
        }

        public void ResetBorderStyleWinUI()
        {
            BorderStyle = Style.BorderStyleWinUI;
        }
        #endregion

        #region ColorScheme
        /// <summary>
        /// The State setter writes the state's name here, e.g. "Error" or "Readonly".
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("Normal")]
        [Description("Obtient ou définit la propriété ColorScheme.")]
        public new string ColorScheme
        {
            get
            {
                return base.ColorScheme;
            }
            set
            {
                base.ColorScheme = value;
            }
        }
        #endregion

        #region ErrorMessage
        [Description("Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci est en erreur (bloquant).")]
        [Category("Ralbenex")]
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
            }
        }
        private bool ShouldSerializeErrorMessage()
        {
            return ErrorMessage != Style.ErrorMessage;
        }

        public void ResetErrorMessage()
        {
            ErrorMessage = Style.ErrorMessage;
        }
        #endregion

        #region FlatBorderColor
        [Description("Obtient ou définit la couleur des bordures plates.")]
        [Category("Appearance")]
        public new Color FlatBorderColor
        {
            get
            {
                return base.FlatBorderColor;
            }
            set
            {
                base.FlatBorderColor = value;
            }
        }
        private bool ShouldSerializeFlatBorderColor()
        {
            return FlatBorderColor != Style.FlatBorderColor;
        }

        public void ResetFlatBorderColor()
        {
            FlatBorderColor = Style.FlatBorderColor;
        }
        #endregion

        #region Font
        [Category("Appearance")]
        [Description("Obtient ou définit la police de caractères.")]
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
            // Reference comparison, since Font has no == operator.
            return !(Font == Style.Font);
        }

        public void ResetFont()
        {
            Font = Style.Font;
        }
        #endregion

        #region ImageHorizontalAlignmentWinUI
        [Category("Appearance")]
        [Description("Obtient ou définit la propriété ImageHorizontalAlignment.")]
        public ImageHorizontalAlignment ImageHorizontalAlignmentWinUI
        {
            get
            {
                return base.ImageHorizontalAlignment;
            }
            set
            {
                base.ImageHorizontalAlignment = value;
            }
        }
        private bool ShouldSerializeImageHorizontalAlignmentWinUI()
        {
            return !(ImageHorizontalAlignmentWinUI == Style.ImageHorizontalAlignmentWinUI);
        }

        public void ResetImageHorizontalAlignmentWinUI()
        {
            // Writes the base ImageHorizontalAlignment property directly.
            ImageHorizontalAlignment = Style.ImageHorizontalAlignmentWinUI;
        }
        #endregion

        #region Obligatoire
        [Description("Si le champ est obligatoire, la validation du contrôle vérifiera la présence d'un texte.")]
        [Category("Behaviour")]
        public bool Obligatoire
        {
            get
            {
                return _obligatoire;
            }
            set
            {
                _obligatoire = value;
            }
        }
        private bool ShouldSerializeObligatoire()
        {
            return !(Obligatoire == Style.Obligatoire);
        }

        public void ResetObligatoire()
        {
            Obligatoire = Style.Obligatoire;
        }
        #endregion

        #region State
        [Description("Obtient ou définit l'état du contrôle : Normal, Warning, Error ou Readonly.")]
        [Category("Ralbenex")]
        public ControlState State
        {
            // Once ReadOnly is seen as true, _state is stored as Readonly and stays so even if
            // ReadOnly is later cleared, until State is set again.
            get
            {
                if (ReadOnly && _state != ControlState.Readonly)
                {
                    _state = ControlState.Readonly;
                }
                return _state;
            }
            set
            {
                try
                {
                    // The state is stored before the switch, so any value not matched below is
                    // kept without changing the appearance.
                    _state = value;

                    switch (_state)
                    {
                        // Normal and Readonly clear both messages and the tooltip. Warning and
                        // Error keep their message, so the message must be set before the state,
                        // as Validating does.
                        case ControlState.Normal:
                            ReadOnly = false;
                            Image = null;
                            ErrorMessage = "";
                            WarningMessage = "";
                            RalbenexInfoBulle.SetToolTip(this, "");
                            ColorScheme = ControlState.Normal.ToString();
                            break;
                        case ControlState.Warning:
                            ReadOnly = false;
                            Image = Resources.warning;
                            // The message is read only at this moment; changing WarningMessage
                            // later does not update the tooltip until State is set again.
                            RalbenexInfoBulle.SetToolTip(this, WarningMessage);
                            ColorScheme = ControlState.Warning.ToString();
                            break;
                        case ControlState.Error:
                            ReadOnly = false;
                            Image = Resources.Error;
                            RalbenexInfoBulle.SetToolTip(this, ErrorMessage);
                            ColorScheme = ControlState.Error.ToString();
                            break;
                        case ControlState.Readonly:
                            ReadOnly = true;
                            Image = null;
                            ErrorMessage = "";
                            WarningMessage = "";
                            RalbenexInfoBulle.SetToolTip(this, "");
                            ColorScheme = ControlState.Readonly.ToString();
                            break;
                    }
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
        }
        private bool ShouldSerializeState()
        {
            // Goes through the State getter, so this check can itself switch _state to Readonly.
            return !(State == Style.State);
        }

        public void ResetState()
        {
            State = Style.State;
        }
        #endregion

        protected virtual RalbenexMaskedTextBoxStyle Style
        {
            get
            {
                return StyleManager.Style.MaskedTextBox;
            }
        }

        #region Value
        [Category("Ralbenex")]
        [Description("Obtient ou définit la propriété Text, mais sans les espaces")]
        [DefaultValue("")]
        [Browsable(true)]
        public string Value
        {
            get
            {
                // Returns the text with every space removed, e.g. "12 34 5" gives "12345". The
                // setter stores its value in Text unchanged.
                return Text.Replace(" ", "");
            }
            set
            {
                Text = value;
            }
        }
        #endregion

        #region WarningMessage
        [Description("Message d'avertissement apparaissant dans la ToolTip du contrôle lorsque celui ci est en alerte (non bloquant).")]
        [Category("Ralbenex")]
        public string WarningMessage
        {
            get
            {
                return _warningMessage;
            }
            set
            {
                _warningMessage = value;
            }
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

        /// <summary>
        /// Order matters. ResetState runs after ResetErrorMessage, and with a Normal or Readonly
        /// style state it clears both messages, so ErrorMessage ends up empty. ResetWarningMessage
        /// runs afterwards and restores the style's warning message.
        /// </summary>
        protected virtual void InitializeDefaultValues()
        {
            _previousStyle = Style;

            ResetBorderStyleWinUI();
            ResetErrorMessage();
            ResetFlatBorderColor();
            ResetFont();
            ResetImageHorizontalAlignmentWinUI();
            ResetObligatoire();
            ResetState();
            ResetWarningMessage();
        }

        protected virtual void ApplyCurrentStyle()
        {
            if (BorderStyleWinUI == _previousStyle.BorderStyleWinUI)
            {
                ResetBorderStyleWinUI();
            }
            if (ErrorMessage == _previousStyle.ErrorMessage)
            {
                ResetErrorMessage();
            }
            if (FlatBorderColor == _previousStyle.FlatBorderColor)
            {
                ResetFlatBorderColor();
            }
            if (Font == _previousStyle.Font)
            {
                ResetFont();
            }
            if (ImageHorizontalAlignmentWinUI == _previousStyle.ImageHorizontalAlignmentWinUI)
            {
                ResetImageHorizontalAlignmentWinUI();
            }
            if (Obligatoire == _previousStyle.Obligatoire)
            {
                ResetObligatoire();
            }
            // State is reset only if it is still inherited and the new style actually names a
            // different state. Otherwise the setter would rerun and wipe the current messages and
            // tooltip for nothing.
            if (State == _previousStyle.State && State != Style.State)
            {
                ResetState();
            }
            if (WarningMessage == _previousStyle.WarningMessage)
            {
                ResetWarningMessage();
            }
            _previousStyle = Style;
        }
        #endregion

        /// <summary>
        /// Validating never sets e.Cancel, so focus can leave the control even when it ends in the
        /// Error state.
        /// </summary>
        private void MaskedTextBox_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // A read-only control is never validated, and its state is left as it is.
                if (State == ControlState.Readonly)
                {
                    return;
                }
                if (_obligatoire)
                {
                    // Emptiness is judged on UnmaskedText, not on Text.
                    if (UnmaskedText.Length.Equals(0))
                    {
                        ErrorMessage = "Ce champ est obligatoire.";
                        State = ControlState.Error;
                        return;
                    }
                }

                // Mask validity is checked only for non-empty input, so an empty field that is not
                // required passes.
                if (!UnmaskedText.Length.Equals(0) && !IsTextValid())
                {
                    ErrorMessage = "La saisie est incorrecte.";
                    State = ControlState.Error;
                    return;
                }
                // Any other state is cleared on valid input, including a Warning set by other
                // code, and that also removes its messages and tooltip.
                if (State != ControlState.Normal)
                {
                    State = ControlState.Normal;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _visualStyleManager != null)
            {
                _visualStyleManager.Dispose();
            }
            // components also owns the context menu and the second visual style manager, so both
            // are disposed here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two color schemes whose values are the same except for their names, and adds them
        /// to visualStyleManagerForMaskedTextBox. Layout is suspended while they are built.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var scheme0 = new JanusColorScheme();
            var schemeLabel = new JanusColorScheme();
            visualStyleManagerForMaskedTextBox = new VisualStyleManager(components);
            SuspendLayout();

            scheme0.ActiveCaptionColor = Color.FromArgb(126, 126, 126);
            scheme0.ActiveCaptionTextColor = Color.White;
            scheme0.ControlColor = Color.FromArgb(192, 192, 192);
            scheme0.ControlDarkColor = Color.FromArgb(126, 126, 126);
            scheme0.ControlTextColor = Color.Black;
            scheme0.DisabledColor = Color.FromArgb(192, 192, 192);
            scheme0.GrayTextColor = Color.FromArgb(126, 126, 126);
            scheme0.HighlightColor = Color.FromArgb(126, 126, 126);
            scheme0.HighlightTextColor = Color.White;
            scheme0.InfoColor = Color.White;
            scheme0.InfoTextColor = Color.Black;
            scheme0.MenuColor = Color.White;
            scheme0.MenuTextColor = Color.Black;
            scheme0.Name = "Scheme0";
            scheme0.UseThemes = false;
            scheme0.VisualStyle = Janus.Windows.Common.VisualStyle.Standard;
            scheme0.WindowColor = Color.White;
            scheme0.WindowTextColor = Color.Black;

            schemeLabel.ActiveCaptionColor = Color.FromArgb(126, 126, 126);
            schemeLabel.ActiveCaptionTextColor = Color.White;
            schemeLabel.ControlColor = Color.FromArgb(192, 192, 192);
            schemeLabel.ControlDarkColor = Color.FromArgb(126, 126, 126);
            schemeLabel.ControlTextColor = Color.Black;
            schemeLabel.DisabledColor = Color.FromArgb(192, 192, 192);
            schemeLabel.GrayTextColor = Color.FromArgb(126, 126, 126);
            schemeLabel.HighlightColor = Color.FromArgb(126, 126, 126);
            schemeLabel.HighlightTextColor = Color.White;
            schemeLabel.InfoColor = Color.White;
            schemeLabel.InfoTextColor = Color.Black;
            schemeLabel.MenuColor = Color.White;
            schemeLabel.MenuTextColor = Color.Black;
            schemeLabel.Name = "SchemeLabel";
            schemeLabel.UseThemes = false;
            schemeLabel.VisualStyle = Janus.Windows.Common.VisualStyle.Standard;
            schemeLabel.WindowColor = Color.White;
            schemeLabel.WindowTextColor = Color.Black;

            visualStyleManagerForMaskedTextBox.ColorSchemes.Add(scheme0);
            visualStyleManagerForMaskedTextBox.ColorSchemes.Add(schemeLabel);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
