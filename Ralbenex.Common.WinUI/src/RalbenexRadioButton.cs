using Ralbenex.Common.WinUI.Enumerations;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralbenex.Common.WinUI.Properties;
using Janus.Windows.EditControls;
using Ralbenex.Common.WinUI.Design;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Boutons radio représentés sous forme de contrôle Ralbenex
    /// voir aussi UIRadioButton
    /// </summary>
    [Designer(typeof(RalbenexRadioButtonDesigner))]
    public class RalbenexRadioButton : UIRadioButton
    {
        /// <summary>
        /// Valeur que prend le RalbenexRadioGroup (SelectedCheckedValue) lorsque ce bouton est coché.
        /// </summary>
        [DefaultValue(null), TypeConverter(typeof(StringConverter))]
        public object CheckedValue { get; set; }

        #region Variables
        /// <summary>
        /// Style in force when the values were last applied; ApplyCurrentStyle compares against it
        /// to keep user overrides.
        /// </summary>
        private RalbenexRadioButtonStyle _previousStyle;
        /// <summary>
        /// Starts null until InitializeDefaultValues copies the style's message in the constructor.
        /// </summary>
        private string _errorMessage;
        private ControlState _state;
        private string _warningMessage;
        private ControlDisplayLevel _displayLevel;
        private IContainer components;
        private UIRadioButton uiRadioButton1;
        #endregion
        /// <summary>
        /// Constructeur
        /// </summary>
        public RalbenexRadioButton()
        {
            // Defaults are applied after InitializeComponent, using DisplayLevel's initial value
            // (Level1 style).
            InitializeComponent();
            InitializeDefaultValues();
        }
        /// <summary>
        /// Thème utilisé pour l'affichage du contrôle
        /// Suivant le theme utilisé, l'affichage du label change s'il s'agit d'un
        /// label de niveau 1,2 ...
        /// </summary>
        [DefaultValue("Normal")]
        [Category("Appearance")]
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
        /// <summary>
        /// Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci est en erreur (bloquant).
        /// </summary>
        [Category("Ralbenex")]
        [Description("Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci est en erreur (bloquant).")]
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

        /// <summary>
        /// Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci est en erreur (bloquant).
        /// </summary>
        private bool ShouldSerializeErrorMessage()
        {
            // Messages that match the style are not serialized, so they follow style changes.
            return (ErrorMessage != Style.ErrorMessage);
        }

        /// <summary>
        /// Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci est en erreur (bloquant).
        /// </summary>
        public void ResetErrorMessage()
        {
            ErrorMessage = Style.ErrorMessage;
        }


        /// <summary>
        /// Obtient ou définit la police de caractères.
        /// </summary>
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

        /// <summary>
        /// Obtient ou définit la police de caractères.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            // Reference comparison: an equal but separate Font instance is still serialized.
            return (Font != Style.Font);
        }

        /// <summary>
        /// Obtient ou définit la police de caractères.
        /// </summary>
        public void ResetFont()
        {
            Font = Style.Font;
        }

        /// <summary>
        /// Obtient ou définit la propriété ForeColor.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la propriété ForeColor.")]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété ForeColor.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return (this.ForeColor != this.Style.ForeColor);
        }

        /// <summary>
        /// Obtient ou définit la propriété ForeColor.
        /// </summary>
        public override void ResetForeColor()
        {
            this.ForeColor = Style.ForeColor;
        }

        /// <summary>
        /// Obtient ou définit la propriété ImageHorizontalAlignment.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la propriété ImageHorizontalAlignment.")]
        public Janus.Windows.EditControls.ImageHorizontalAlignment ImageAlignment
        {
            get
            {
                return base.ImageAlignment;
            }
            set
            {
                base.ImageAlignment = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété ImageHorizontalAlignment.
        /// </summary>
        private bool ShouldSerializeImageAlignment()
        {
            return (ImageAlignment != Style.ImageAlignment);
        }

        /// <summary>
        /// Obtient ou définit la propriété ImageHorizontalAlignment.
        /// </summary>
        public void ResetImageAlignment()
        {
            ImageAlignment = Style.ImageAlignment;
        }

        /// <summary>
        /// Etat du contrôle : Normal, Warning, Error ou Readonly
        /// </summary>
        [Category("Ralbenex")]
        [Description("Etat du contrôle : Normal, Warning, Error ou Readonly")]
        public ControlState State
        {
            get { return this._state; }
            set
            {
                this._state = value;

                // Each state sets the image and a ColorScheme named after the state, so a color
                // scheme with that name must exist; Normal and Readonly clear the image.
                switch (this._state)
                {
                    case ControlState.Normal:
                        this.Image = null;
                        this.ColorScheme = ControlState.Normal.ToString();
                        break;

                    case ControlState.Warning:
                        this.Image = Resources.warning;
                        this.ColorScheme = ControlState.Warning.ToString();
                        break;

                    case ControlState.Error:
                        this.Image = Resources.Error;
                        this.ColorScheme = ControlState.Error.ToString();
                        break;

                    case ControlState.Readonly:
                        this.Image = null;
                        this.ColorScheme = ControlState.Readonly.ToString();
                        break;

                    // Unknown values change the stored state only, not the display.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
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

        /// <summary>
        /// Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
        private bool ShouldSerializeUseCompatibleTextRendering()
        {
            return (UseCompatibleTextRendering != Style.UseCompatibleTextRendering);
        }

        /// <summary>
        /// Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
        public void ResetUseCompatibleTextRendering()
        {
            UseCompatibleTextRendering = Style.UseCompatibleTextRendering;
        }

        /// <summary>
        /// Message d'avertissement apparaissant dans la ToolTip du contrôle lorsque celui ci est en alerte (non bloquant).
        /// </summary>
        [Category("Ralbenex")]
        [Description("Message d'avertissement apparaissant dans la ToolTip du contrôle lorsque celui ci est en alerte (non bloquant).")]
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

        /// <summary>
        /// Message d'avertissement apparaissant dans la ToolTip du contrôle lorsque celui ci est en alerte (non bloquant).
        /// </summary>
        private bool ShouldSerializeWarningMessage()
        {
            return (WarningMessage != Style.WarningMessage);
        }

        /// <summary>
        /// Message d'avertissement apparaissant dans la ToolTip du contrôle lorsque celui ci est en alerte (non bloquant).
        /// </summary>
        public void ResetWarningMessage()
        {
            WarningMessage = Style.WarningMessage;
        }

        /// <summary>
        /// Hidden alias for DisplayLevel; DisplayLevel itself is hidden from serialization, so this
        /// alias is what gets serialized.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(ControlDisplayLevel.Level1)]
        public virtual ControlDisplayLevel _DisplayLevel
        {
            get { return DisplayLevel; }
            set { DisplayLevel = value; }
        }

        /// <summary>
        /// Mode de présentation du label : le thème de couleur appliqué dépend de ce niveau.
        /// </summary>
        /// <value>Niveau de présentation du label.</value>
        [DefaultValue(ControlDisplayLevel.Level1)]
        [Category("Ralbenex")]
        [Description("Mode de présentation du label : le thème de couleur appliqué dépend de ce niveau.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ControlDisplayLevel DisplayLevel
        {
            get
            {
                return _displayLevel;
            }
            set
            {
                // A level switch changes Style (Level2 vs the default style), so values are
                // reapplied from the new style.
                if (_displayLevel != value)
                {
                    _displayLevel = value;
                    // Null only before the first InitializeDefaultValues, which then does a full
                    // reset.
                    if (_previousStyle != null)
                    {
                        ApplyCurrentStyle();
                        Invalidate();
                    }
                    else
                    {
                        InitializeDefaultValues();
                    }
                }
            }
        }

        ///<summary>
        ///Retourne le RalbenexRadioButtonStyle.
        ///</summary>
        protected virtual RalbenexRadioButtonStyle Style
        {
            get
            {
                // Only Level2 has its own style; every other level uses the default radio-button
                // style.
                if (DisplayLevel == ControlDisplayLevel.Level2)
                {
                    return StyleManager.Style.RalbenexRadioButton2;
                }
                else
                {
                    return StyleManager.Style.RalbenexRadioButton;
                }
            }
        }
        #region Méthodes

        /// <summary>
        /// A chaque fois que le contrôle est recréé.
        /// </summary>
        /// <param name="e">Paramètre event.</param>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            // Reapplied on each handle creation because the handle can be recreated after a style
            // change it missed.
            ApplyCurrentStyle();
            // Subscribed per handle and removed in OnHandleDestroyed, so a destroyed control is
            // not kept alive by the static event.
            StyleManager.StyleChanged += new EventHandler(OnStyleChanged);
        }

        /// <summary>
        /// Lors de la destruction du contrôle.
        /// </summary>
        /// <param name="e">Paramètre event.</param>
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            StyleManager.StyleChanged -= new EventHandler(OnStyleChanged);
            base.OnHandleDestroyed(e);
        }

        private void OnStyleChanged(object sender, EventArgs e)
        {
            ApplyCurrentStyle();
        }

        /// <summary>
        /// Initialisation des valeurs par defaut.
        /// </summary>
        protected void InitializeDefaultValues()
        {
            // Recorded before the resets so later style changes keep the user's edited values.
            _previousStyle = Style;

            ResetErrorMessage();
            ResetFont();
            ResetForeColor();
            ResetImageAlignment();
            ResetUseCompatibleTextRendering();
            ResetWarningMessage();
        }

        /// <summary>
        /// Application du style courrant.
        /// </summary>
        protected virtual void ApplyCurrentStyle()
        {
            if (ErrorMessage == _previousStyle.ErrorMessage)
            {
                ResetErrorMessage();
            }
            // Fonts are compared by their text form, so an equal font in a new instance still
            // counts as unchanged.
            if (Font.ToString() == _previousStyle.Font.ToString())
            {
                ResetFont();
            }
            if (ForeColor == _previousStyle.ForeColor)
            {
                ResetForeColor();
            }
            if (ImageAlignment == _previousStyle.ImageAlignment)
            {
                ResetImageAlignment();
            }
            if (UseCompatibleTextRendering == _previousStyle.UseCompatibleTextRendering)
            {
                ResetUseCompatibleTextRendering();
            }
            if (WarningMessage == _previousStyle.WarningMessage)
            {
                ResetWarningMessage();
            }
            // Updated last so every comparison above uses the old style.
            _previousStyle = Style;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiRadioButton1 = new UIRadioButton();
            this.SuspendLayout();
            // 
            // uiRadioButton1
            // 
            this.uiRadioButton1.Location = new Point(23, 17);
            this.uiRadioButton1.Name = "uiRadioButton1";
            this.uiRadioButton1.Size = new Size(104, 23);
            this.uiRadioButton1.TabIndex = 0;
            this.uiRadioButton1.TabStop = false;
            this.uiRadioButton1.Text = "uiRadioButton1";
        }
        #endregion
    }
}
