/*
 * Holds the default appearance and state values that the calendar combo resets to and compares
 * against. Values come from the base Style given to the constructor or, when there is none, from
 * the global StyleManager.Style at each read. BorderStyle and FlatBorderColor store null or
 * Color.Empty to mean "follow the base style", while the other values are stored outright.
 * ExpandableObjectConverter lets the property grid expand it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Ralbenex.Common.WinUI.Enumerations;
using Janus.Windows.CalendarCombo;

namespace Ralbenex.Common.WinUI
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexCalendarComboBoxStyle
    {
        #region Variables

        private Style _baseStyle;

        /// <summary>
        /// Null means BorderStyle follows the base style's ControlBordersStyle, which is read on
        /// each access.
        /// </summary>
        private BorderStyle? _borderStyle = null;
        private ButtonAppearance _buttonAppearance = ButtonAppearance.Light3D;
        private Color _couleurDeBase = Color.White;
        private string _errorMessage = String.Empty;
        private Color _flatBorderColor = Color.Empty;
        /// <summary>
        /// These initializers read the global style once, when this object is created; later
        /// changes to the global style do not reach these fields.
        /// </summary>
        private Font _font = StyleManager.Style.FontsNormal;
        private ControlState _state;
        private bool _useCompatibleTextRendering = StyleManager.Style.RalbenexComboBox.UseCompatibleTextRendering;
        private string _warningMessage = String.Empty;

        #endregion

        #region Constructeurs

        public RalbenexCalendarComboBoxStyle()
        {
        }
        public RalbenexCalendarComboBoxStyle(Style baseStyle)
        {
            _baseStyle = baseStyle;
        }

        #endregion

        #region Propriétés protégées

        private Style Style
        {
            // A null _baseStyle, as left by the parameterless constructor, falls back to the
            // global style on each access.
            get { return _baseStyle ?? StyleManager.Style; }
        }

        #endregion

        #region Propriétés publiques

        public BorderStyle BorderStyle
        {
            get { return _borderStyle == null ? (BorderStyle)Style.ControlBordersStyle : _borderStyle.Value; }
            set { _borderStyle = value; }
        }
        private bool ShouldSerializeBorderStyle()
        {
            // Written only when set explicitly and different from the base style's value.
            return _borderStyle != null && _borderStyle.Value != (BorderStyle)Style.ControlBordersStyle;
        }

        [DefaultValue(typeof(ButtonAppearance), "Light3D")]
        public ButtonAppearance ButtonAppearance
        {
            get { return _buttonAppearance; }
            set { _buttonAppearance = value; }
        }

        [DefaultValue(typeof(Color), "White")]
        public Color CouleurDeBase
        {
            get { return _couleurDeBase; }
            set { _couleurDeBase = value; }
        }

        [DefaultValue("")]
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        public Color FlatBorderColor
        {
            // Color.Empty means unset, so assigning Color.Empty brings back the base style's
            // ControlBordersColor.
            get { return _flatBorderColor == Color.Empty ? Style.ControlBordersColor : _flatBorderColor; }
            set { _flatBorderColor = value; }
        }
        private bool ShouldSerializeFlatBorderColor()
        {
            return _flatBorderColor != Color.Empty && _flatBorderColor != Style.ControlBordersColor;
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }
        private bool ShouldSerializeFont()
        {
            // Compares by ToString against the current global normal font rather than by
            // reference; if either font is null, nothing is written.
            return Font != null
                && StyleManager.Style.FontsNormal != null
                && Font.ToString() != StyleManager.Style.FontsNormal.ToString();
        }

        [DefaultValue(typeof(ControlState), "Normal")]
        public ControlState State
        {
            get { return _state; }
            set { _state = value; }
        }

        [DefaultValue(true)]
        public bool UseCompatibleTextRendering
        {
            get { return _useCompatibleTextRendering; }
            set { _useCompatibleTextRendering = value; }
        }

        [DefaultValue("")]
        public string WarningMessage
        {
            get { return _warningMessage; }
            set { _warningMessage = value; }
        }

        #endregion
    }
}
