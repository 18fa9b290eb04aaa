/*
 * Holds the default values that a Ralbenex checkbox copies into its properties and compares
 * against to decide what to serialize and what to update on a style change.
 * ExpandableObjectConverter lets an instance show as an expandable node in a property grid. The
 * Font and UseCompatibleTextRendering fields are read from StyleManager.Style when the instance is
 * created, so later changes there do not reach an existing instance.
 */
#region References

using System.ComponentModel;
using System.Drawing;
using Janus.Windows.EditControls;
using Ralbenex.Common.WinUI.Enumerations;

#endregion

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Classe décrivant le style courant pour un Ralbenex.Common.WinUI.RalbenexcheckBox
    /// </summary>
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class RalbenexCheckBoxStyle
    {
        #region ColorScheme (Property)

        /// <summary>
        /// The attribute matches the field initializer "Normal", so the designer writes the
        /// property only after it has been changed.
        /// </summary>
        [DefaultValue("Normal")]
        public virtual string ColorScheme
        {
            get { return _defaultColorScheme; }
            set { _defaultColorScheme = value; }
        }

        #endregion

        #region Font (Propriété)

        /// <summary>
        /// propriété Font.
        /// </summary>

        public virtual Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        private bool ShouldSerializeFont()
        {
            // Font is written only when both fonts exist and their text forms differ. A style left
            // on FontsNormal is therefore not stored.
            return Font != null && StyleManager.Style.FontsNormal != null && Font.ToString() != StyleManager.Style.FontsNormal.ToString();
        }

        #endregion

        #region ForeColor (Porprety)

        /// <summary>
        /// The attribute matches the Color.Black initializer, so the property is written only after
        /// it has been changed.
        /// </summary>
        [DefaultValue(typeof(Color), "Black")]
        [Description("ForeColor")]
        public virtual Color ForeColor
        {
            get { return _defaultForeColor; }
            set { _defaultForeColor = value; }
        }

        #endregion

        #region ImageAlignment

        [DefaultValue(typeof(ImageHorizontalAlignment), "AfterText")]
        public virtual ImageHorizontalAlignment ImageAlignment
        {
            get { return _imageAlignment; }
            set { _imageAlignment = value; }
        }

        #endregion

        #region State (Propriété)

        /// <summary>
        /// état du contrôle.
        /// </summary>
        [DefaultValue(typeof(ControlState), "Normal")]
        [Category("Ralbenex")]
        [Description("Etat du contrôle")]
        public virtual ControlState State
        {
            // The backing field has no initializer, so it starts at the enum's zero value.
            get { return _state; }
            set { _state = value; }
        }

        #endregion

        #region UseCompatibleTextRendering (Propriété)

        /// <summary>
        /// propriété Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
        [DefaultValue(true)]
        public bool UseCompatibleTextRendering
        {
            // With DefaultValue(true), the designer writes this only when it is false, whatever
            // the label style supplied at creation.
            get { return _useCompatibleTextRendering; }
            set { _useCompatibleTextRendering = value; }
        }

        #endregion

        #region WarningMessage (Propriété)

        /// <summary>
        /// message d'avertissement défini sur le contrôle.
        /// </summary>
        [Category("Ralbenex")]
        [Description("Message d'avertissement apparaissant dans la ToolTip du contrôle lorsque celui ci est en alerte (non bloquant).")]
        [DefaultValue("")]
        public virtual string WarningMessage
        {
            get { return _warningMessage; }
            set { _warningMessage = value; }
        }

        #endregion

        #region ErrorMessage (Propriété)

        /// <summary>
        /// message d'erreur défini sur le contrôle
        /// </summary>
        [DefaultValue("")]
        public virtual string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        #endregion

        #region Champs

        #region _defaultColorScheme (Field)

        private string _defaultColorScheme = "Normal";

        #endregion

        #region _defaultForeColor (Field)

        private Color _defaultForeColor = Color.Black;

        #endregion

        #region _useCompatibleTextRendering (Champ)

        /// <summary>
        /// Copies the label style's setting once at construction. Later changes to the label style
        /// are not reflected here.
        /// </summary>
        private bool _useCompatibleTextRendering = StyleManager.Style.RalbenexLabel.UseCompatibleTextRendering;

        #endregion

        #region _errorMessage (Field)

        private string _errorMessage = "";

        #endregion

        #region _imageAlignment (Field)

        private ImageHorizontalAlignment _imageAlignment = ImageHorizontalAlignment.AfterText;

        #endregion

        #region _warningMessage (Field)

        private string _warningMessage = "";

        #endregion

        #region _font (Field)

        /// <summary>
        /// Keeps the FontsNormal instance current at creation. ShouldSerializeFont compares against
        /// the current FontsNormal by text form.
        /// </summary>
        private Font _font = StyleManager.Style.FontsNormal;

        #endregion

        #region _state (Field)

        private ControlState _state;

        #endregion

        #endregion
    }
}
