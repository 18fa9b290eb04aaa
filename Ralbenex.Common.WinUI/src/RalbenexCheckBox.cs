/*
 * Extends the Janus UICheckBox so that its font, fore color, color scheme, image alignment, text
 * rendering, state and messages default to a shared style object chosen by DisplayLevel.
 * InitializeDefaultValues resets every styled property from that style and records it in
 * _previousStyle. When the handle is created, when DisplayLevel changes and whenever StyleManager
 * raises StyleChanged, ApplyCurrentStyle copies the new style only into properties that still hold
 * the recorded style's values, so values set by hand are kept. Each ShouldSerialize/Reset pair
 * lets the designer write only values that differ from the current style. Setting State swaps the
 * icon, tooltip and color scheme.
 */
#region References

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using Janus.Windows.EditControls;
using Ralbenex.Common.WinUI.Enumerations;
using Ralbenex.Common.WinUI.Properties;
using Janus.Windows.UI.StateManagement;
using Janus.Windows.UI;
using ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Tab;
using Janus.Windows.GridEX.EditControls;

#endregion

namespace Ralbenex.Common.WinUI
{
    [Designer(typeof (Design.RalbenexCheckBoxDesigner))]
    public class RalbenexCheckBox : UICheckBox
    {
        #region Properties

        #region _DLevel (Property Design)

        /// <summary>
        /// Propriété utilisé pour le Designer
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof (ControlDisplayLevel), "Level1")]
        public virtual ControlDisplayLevel _DisplayLevel
        {
            // Reads and writes the same backing field as DisplayLevel. It is hidden from the
            // property grid, so only DisplayLevel shows there.
            get { return DisplayLevel; }
            set { DisplayLevel = value; }
        }

        #endregion

        #region DLevel (Property)

        /// <summary>
        /// Obtient ou définit le niveau de la checkbox (design ou non)
        /// </summary>
        [Category("Ralbenex")]
        [Description("Mode de présentation du label : le thème de couleur appliqué dépend de ce niveau.")]
        [DefaultValue(typeof (ControlDisplayLevel), "Level1")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ControlDisplayLevel DisplayLevel
        {
            get { return _displayLevel; }
            set
            {
                // Assigning the current level does nothing, so styles are not re-applied and
                // hand-set values are not disturbed.
                if (_displayLevel != value)
                {
                    _displayLevel = value;

                    // InitializeDefaultValues fills _previousStyle, so a non-null value means
                    // defaults already exist. Only untouched properties then move to the new
                    // level's style. When it is null, every styled property is reset from scratch.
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

        #endregion

        #region ColorScheme (Property)

        /// <summary>
        /// Obtient ou définit le ColorScheme.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("Normal")]
        [Description("Obtient ou définit la propriété ColorScheme.")]
        public new string ColorScheme
        {
            get { return base.ColorScheme; }
            set { base.ColorScheme = value; }
        }

        /// <summary>
        /// Définit la propriété ColorScheme.
        /// </summary>
        private bool ShouldSerializeColorScheme()
        {
            // The designer writes ColorScheme only when it differs from the scheme of the style
            // for the current DisplayLevel, so a value equal to the style is regenerated at run
            // time rather than stored in the form.
            return ColorScheme != Style.ColorScheme;
        }

        /// <summary>
        /// Rétablit la propriété ColorScheme.
        /// </summary>
        public void ResetColorScheme()
        {
            // Each Reset method copies the value from Style. InitializeDefaultValues and
            // ApplyCurrentStyle both rely on these methods to pull values from the style.
            ColorScheme = Style.ColorScheme;
        }

        #endregion

        #region ErrorMessage (Property)

        /// <summary>
        /// Obtient ou définit le message d'erreur défini sur le contrôle
        /// </summary>
        [Category("Ralbenex")]
        [Description("Message d'erreur apparaissant dans la ToolTip du contrôle lorsque celui ci est en erreur (bloquant).")]
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        private bool ShouldSerializeErrorMessage()
        {
            return ErrorMessage != Style.ErrorMessage;
        }

        /// <summary>
        /// Réinitialise la valeur pour la propriété 
        /// </summary>
        public void ResetErrorMessage()
        {
            ErrorMessage = Style.ErrorMessage;
        }

        #endregion

        #region Font (Property)

        /// <summary>
        /// Obtient ou définit la police de caractères.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la police de caractères.")]
        public new Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }

        private bool ShouldSerializeFont()
        {
            // Here != compares Font references, whereas ApplyCurrentStyle compares
            // Font.ToString(). A separately built font with the same settings is therefore still
            // serialized.
            return Font != Style.Font;
        }

        /// <summary>
        /// Rétablit la FontStyle.
        /// </summary>
        public void ResetFont()
        {
            Font = Style.Font;
        }

        #endregion

        #region ForeColor (Property)

        /// <summary>
        /// Obtient ou définit la couleur de premierplan QU contrôle.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la ForeColor.")]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        private bool ShouldSerializeForeColor()
        {
            return ForeColor != Style.ForeColor;
        }

        /// <summary>
        /// Rétablit la ForeColor.
        /// </summary>
        public void ResetForeColor()
        {
            ForeColor = Style.ForeColor;
        }

        #endregion

        #region ImageAlignment (Property)

        /// <summary>
        /// Obtient ou définit l'alignement de l'image.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit l'alignement de l'image.")]
        public new ImageHorizontalAlignment ImageAlignment
        {
            get { return base.ImageAlignment; }
            set { base.ImageAlignment = value; }
        }

        private bool ShouldSerializeImageAlignment()
        {
            return ImageAlignment != Style.ImageAlignment;
        }

        /// <summary>
        /// Rétablit l'ImageAlignement.
        /// </summary>
        public void ResetImageAlignment()
        {
            ImageAlignment = Style.ImageAlignment;
        }

        #endregion

        #region State (Property)

        /// <summary>
        /// Obtient ou définit l'état du contrôle.
        /// </summary>
        [Category("Ralbenex")]
        [Description("Etat du contrôle : Normal, Warning, Error ou Readonly")]
        public ControlState State
        {
            get { return _state; }
            set
            {
                try
                {
                    // The new value is stored before the switch, so the getter already returns it
                    // while the setters below run. A value outside the four cases is stored with
                    // no change to image, tooltip or scheme.
                    _state = value;

                    switch (_state)
                    {
                        // Normal and Readonly clear both messages. A later switch to Warning or
                        // Error shows an empty tooltip unless the message is set again before
                        // State.
                        case ControlState.Normal:
                            Image = null;
                            ErrorMessage = "";
                            WarningMessage = "";
                            RalbenexInfoBulle.SetToolTip(this, "");
                            ColorScheme = ControlState.Normal.ToString();
                            break;
                        case ControlState.Warning:
                            Image = Resources.warning;
                            // The tooltip takes the message at the moment State is set.
                            // WarningMessage only stores its field, so changing it afterwards
                            // leaves the tooltip as it was until State is assigned again.
                            RalbenexInfoBulle.SetToolTip(this, WarningMessage);
                            // The color scheme is named after the enum value; for example, Warning
                            // gives "Warning".
                            ColorScheme = ControlState.Warning.ToString();
                            break;
                        case ControlState.Error:
                            Image = Resources.Error;
                            RalbenexInfoBulle.SetToolTip(this, ErrorMessage);
                            ColorScheme = ControlState.Error.ToString();
                            break;
                        case ControlState.Readonly:
                            Image = null;
                            ErrorMessage = "";
                            WarningMessage = "";
                            RalbenexInfoBulle.SetToolTip(this, "");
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
            // The designer writes State only when it differs from the state of the current style.
            return State != Style.State;
        }

        public void ResetState()
        {
            State = Style.State;
        }

        #endregion

        #region UseCompatibleTextRendering (Property)

        /// <summary>
        /// Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
        [Category("Appearence")]
        [Description("Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.")]
        public new bool UseCompatibleTextRendering
        {
            get { return base.UseCompatibleTextRendering; }
            set { base.UseCompatibleTextRendering = value; }
        }

        /// <summary>
        /// Indique si la propriété UseCompatibleTextRendering doit être sérialisée.
        /// </summary>
        private bool ShouldSerializeUseCompatibleTextRendering()
        {
            return UseCompatibleTextRendering != Style.UseCompatibleTextRendering;
        }

        /// <summary>
        /// Rétablit la valeur de la propriété UseCompatibleTextRendering.
        /// </summary>
        public void ResetUseCompatibleTextRendering()
        {
            UseCompatibleTextRendering = Style.UseCompatibleTextRendering;
        }

        #endregion

        #region WarningMessage (Property)

        /// <summary>
        /// Obtient ou définit le message d'avertissement défini sur le contrôle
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
            return WarningMessage != Style.WarningMessage;
        }

        /// <summary>
        /// Réinitialise la valeur pour la propriété 
        /// </summary>
        public void ResetWarningMessage()
        {
            WarningMessage = Style.WarningMessage;
        }

        #endregion

        #region _state (Field)

        /// <summary>
        /// Holds the value last assigned through State. The switch effects are not recorded
        /// separately.
        /// </summary>
        private ControlState _state;

        #endregion

        #region _visualStyleManager (Field)

        private RalbenexVisualStyleManager _visualStyleManager;

        #endregion

        #region _warningMessage (Field)

        private string _warningMessage;

        #endregion

        #region _errorMessage (Field)

        private string _errorMessage;

        #endregion

        #region _previousStyle (Field)

        /// <summary>
        /// The style whose values were last copied in. ApplyCurrentStyle compares against it to
        /// decide which properties still follow the style.
        /// </summary>
        private RalbenexCheckBoxStyle _previousStyle;

        #endregion

        #region _displayLevel (Field)

        private ControlDisplayLevel _displayLevel;

        #endregion

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public RalbenexCheckBox()
        {
            // InitializeDefaultValues reads Style through StyleManager, so the shared style must
            // be available when the control is constructed.
            InitializeComponent();
            InitializeDefaultValues();
        }

        #endregion

        #region Protected methods


        /// <summary>
        /// Obtient le style courant à appliquer
        /// </summary>
        protected virtual RalbenexCheckBoxStyle Style
        {
            get
            {
                // Only Level2 uses the second style. Every other level, Level1 included, uses
                // RalbenexCheckBox.
                if (DisplayLevel == ControlDisplayLevel.Level2)
                {
                    return StyleManager.Style.RalbenexCheckBox2;
                }
                return StyleManager.Style.RalbenexCheckBox;
            }
        }

        /// <summary>
        /// Occurs after the control handle is created.
        /// </summary>
        /// <param name="e">A System.EventArgs containing the event data.</param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Applies any style change made between construction and display, then follows later
            // changes while the handle exists.
            ApplyCurrentStyle();
            StyleManager.StyleChanged += OnStyleChanged;
        }

        /// <summary>
        /// Occurs after the control handle is destroyed.
        /// </summary>
        /// <param name="e">A System.EventArgs containing the event data.</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The unsubscribe mirrors the subscribe in OnHandleCreated, so a recreated handle does
            // not add a second handler. After destruction, the control no longer reacts to style
            // changes.
            StyleManager.StyleChanged -= OnStyleChanged;
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Applique le style courant au contrôle si besoin 
        /// (lors du changement de propriété ou lorsque le style change).
        /// </summary>
        private void OnStyleChanged(object sender, EventArgs e)
        {
            ApplyCurrentStyle();
        }

        /// <summary>
        /// Initialise les valeurs par défaut des propriétés du contrôle lors de sa construction
        /// </summary>
        protected virtual void InitializeDefaultValues()
        {
            // Records which style the defaults come from, so a later ApplyCurrentStyle can tell
            // untouched values from hand-set ones.
            _previousStyle = Style;

            // State must come first. In Normal or Readonly its setter clears both messages and
            // sets ColorScheme to the state name, and the later resets then put the style's values
            // back. For example, with style State Error and ColorScheme "Normal", ResetState sets
            // the scheme to "Error" and ResetColorScheme sets it back to "Normal".
            ResetState();
            ResetWarningMessage();
            ResetErrorMessage();
            ResetImageAlignment();
            ResetFont();
            ResetColorScheme();
            ResetForeColor();
            ResetUseCompatibleTextRendering();
        }

        /// <summary>
        /// Applique le style courant aux propriétés qui ont les valeurs du style précédent (c'est-à-dire
        /// celles qui n'ont pas été modifiées manuellement par le développeur ou l'utilisateur après
        /// le chargement de la forme).
        /// </summary>
        protected virtual void ApplyCurrentStyle()
        {
            // State is reset only when it still matches the old style and the new style actually
            // differs. This avoids re-running the State setter, which would clear messages. For
            // example, when both styles say Normal, the step is skipped and messages set on the
            // control are kept.
            if (State == _previousStyle.State && State != Style.State)
            {
                ResetState();
            }
            if (WarningMessage == _previousStyle.WarningMessage)
            {
                ResetWarningMessage();
            }
            if (ErrorMessage == _previousStyle.ErrorMessage)
            {
                ResetErrorMessage();
            }
            if (ImageAlignment == _previousStyle.ImageAlignment)
            {
                ResetImageAlignment();
            }
            // Compares the text form of the fonts rather than the instances, so an equal font
            // built separately still counts as untouched and follows the new style.
            if (Font.ToString() == _previousStyle.Font.ToString())
            {
                ResetFont();
            }
            if (ColorScheme == _previousStyle.ColorScheme)
            {
                ResetColorScheme();
            }
            if (ForeColor == _previousStyle.ForeColor)
            {
                ResetForeColor();
            }
            if (UseCompatibleTextRendering == _previousStyle.UseCompatibleTextRendering)
            {
                ResetUseCompatibleTextRendering();
            }

            // Stores the style just applied, so the next comparison uses its values. After
            // DisplayLevel goes from Level1 to Level2, properties still equal to RalbenexCheckBox
            // values take the RalbenexCheckBox2 values.
            _previousStyle = Style;
        }

        protected override void Dispose(bool disposing)
        {
            // Both members are released only on explicit disposal (disposing true), and the base
            // class then runs in either case.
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

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(104, 24);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "essai de modification";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private CheckBox checkBox1;

        #endregion
    }
}
