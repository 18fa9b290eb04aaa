/*
 * Groups the five ButtonStateStyle sets that RalbenexButton chooses from when painting, together
 * with the flags and the flat border colour it copies as defaults. The public constructor fills
 * every state with built-in colours. The internal constructor also binds a base Style; when none
 * is bound, FlatBorderColor falls back to the border colour of whatever style StyleManager holds
 * when it is read.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Holds the per-state colours of RalbenexButton, plus flags. Shown as an expandable object in
    /// the property grid.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexButtonStyle
    {
        #region Variables privées

        /// <summary>
        /// Null when built through the public constructor; the Style property then resolves to
        /// StyleManager.Style at each read.
        /// </summary>
        private Style _baseStyle;

        private ButtonStateStyle _normal;
        private ButtonStateStyle _defaulted;
        private ButtonStateStyle _hot;
        private ButtonStateStyle _pressed;
        private ButtonStateStyle _disabled;

        /// <summary>
        /// Color.Empty means the property follows Style.ControlBordersColor instead of holding its
        /// own colour.
        /// </summary>
        private Color _flatBorderColor = Color.Empty;

        private bool _useJanusVisualStyles = true;
        private bool _useCompatibleTextRendering = true;
     
        #endregion

        #region Constructeurs

        /// <summary>
        /// Each state goes through ButtonStateStyle's internal constructor, so these colours become
        /// its defaults and the designer serializes only colours changed afterwards.
        /// </summary>
        public RalbenexButtonStyle()
        {
            Normal = new ButtonStateStyle(Color.White, Color.Gainsboro, Color.Black, Color.White, Color.Gray);
            Defaulted = new ButtonStateStyle(Color.White, Color.Gainsboro, Color.Black, Color.FromArgb(167, 217, 245), Color.Gray);
            Hot = new ButtonStateStyle(Color.White, Color.FromArgb(167,217,245), Color.Black, Color.FromArgb(232,245,252), Color.FromArgb(60,127,177));
            Pressed = new ButtonStateStyle(Color.FromArgb(167, 217, 245), Color.FromArgb(157, 207, 235), Color.Black, Color.Gainsboro, Color.FromArgb(60, 127, 177));
            Disabled = new ButtonStateStyle(Color.Gainsboro, Color.Gainsboro, Color.Gray, Color.Gainsboro, Color.Gray);
        }

        /// <summary>
        /// Chains to this() first so all five states exist before the base style is bound.
        /// </summary>
        internal RalbenexButtonStyle(Style baseStyle)
            : this()
        {
            _baseStyle = baseStyle;
        }
        
        #endregion

        #region Méthodes non publiques

        private Style Style
        {
            get
            {
                if (_baseStyle != null)
                {
                    return _baseStyle;
                }

                return StyleManager.Style;
            }
        }

        #endregion

        #region Propriétés

        public Color FlatBorderColor
        {
            get
            {
                // Assigning Color.Empty puts the property back into following the style's
                // ControlBordersColor.
                if (_flatBorderColor == Color.Empty)
                {
                    return Style.ControlBordersColor;
                }

                return _flatBorderColor;
            }
            set
            {
                _flatBorderColor = value;
            }
        }

        private bool ShouldSerializeFlatBorderColor()
        {
            // An explicit colour equal to ControlBordersColor is not written either, so after a
            // designer reload the field stays Empty and follows later changes to the style's
            // border colour.
            return _flatBorderColor != Color.Empty && _flatBorderColor != Style.ControlBordersColor;
        }

        /// <summary>
        /// Matches the field initializer, so the designer writes the value only when it is false.
        /// When true, buttons using the Office2007 visual style are painted by Janus and start no
        /// fades.
        /// </summary>
        [DefaultValue(true)]
        public bool UseJanusVisualStyles
        {
            get
            {
                return _useJanusVisualStyles;
            }
            set
            {
                _useJanusVisualStyles = value;
            }
        }

        /// <summary>
        /// RalbenexButton copies this into its own UseCompatibleTextRendering at construction and
        /// in ApplyCurrentStyle.
        /// </summary>
        [DefaultValue(true)]
        public bool UseCompatibleTextRendering
        {
            get
            {
                return _useCompatibleTextRendering;
            }
            set
            {
                _useCompatibleTextRendering = value;
            }
        }

        /// <summary>
        /// Content serialization makes the designer write this instance's colour properties instead
        /// of assigning a new object. The button uses Normal when no other state applies, and also
        /// as the fade-in overlay when it is not focused.
        /// </summary>
        [Description("Bouton normal, valide si UseJanusVisualStyle = false")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ButtonStateStyle Normal
        {
            get
            {
                return _normal;
            }
            set
            {
                _normal = value;
            }
        }

        /// <summary>
        /// Used when the button has focus and is neither disabled, pressed nor hovered; it also
        /// replaces Normal as the fade-in overlay.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Bouton par défaut, valide si UseJanusVisualStyle = false")]
        public ButtonStateStyle Defaulted
        {
            get
            {
                return _defaulted;
            }
            set
            {
                _defaulted = value;
            }
        }

        /// <summary>
        /// Used while the pointer is over the button, and as the overlay during a fade-out.
        /// </summary>
        [Description("Bouton hot, valide si UseJanusVisualStyle = false")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ButtonStateStyle Hot
        {
            get
            {
                return _hot;
            }
            set
            {
                _hot = value;
            }
        }

        /// <summary>
        /// Used only while the mouse is down with the pointer over the button.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Bouton appuyé, valide si UseJanusVisualStyle = false")]
        public ButtonStateStyle Pressed
        {
            get
            {
                return _pressed;
            }
            set
            {
                _pressed = value;
            }
        }

        /// <summary>
        /// Takes priority over every other state when the button is not Enabled.
        /// </summary>
        [Description("Bouton désactivé, valide si UseJanusVisualStyle = false")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ButtonStateStyle Disabled
        {
            get
            {
                return _disabled;
            }
            set
            {
                _disabled = value;
            }
        }

        #endregion
    }

 
}
