/*
 * Holds the five colours used to paint one visual state of a RalbenexButton, each paired with a
 * default copy taken at construction. RalbenexButtonStyle builds one instance per state through
 * the internal constructor, and RalbenexButton reads the colours when it paints its background,
 * border, arrow strip and text.
 */
using System.Drawing;
using System.ComponentModel;

namespace Ralbenex.Common.WinUI
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ButtonStateStyle
    {
        /// <summary>
        /// Each colour is kept twice: the _def field is the baseline that the matching
        /// ShouldSerialize method compares against, and the other field is the live value the
        /// property returns and sets.
        /// </summary>
        private Color _defForeColor = Color.Black;
        private Color _foreColor = Color.Black;

        private Color _defBackColor = Color.White;
        private Color _backColor = Color.White;

        private Color _defBackColorGradient = Color.Lavender;
        private Color _backColorGradient = Color.Lavender;

        private Color _defInnerLineColor = Color.White;
        private Color _innerLineColor = Color.White;

        private Color _defBorderColor = Color.SteelBlue;
        private Color _borderColor = Color.SteelBlue;

        private ButtonStateStyle()
        {
        }

        /// <summary>
        /// Sets the live and default copies from the same argument, so a freshly built instance has
        /// nothing to serialize; for example, Hot's border FromArgb(60,127,177) is written by the
        /// designer only after someone picks another colour.
        /// </summary>
        internal ButtonStateStyle(Color backColor, Color backColorGradient, Color foreColor, Color innerLineColor, Color borderColor)
        {
            _foreColor = foreColor;
            _defForeColor = foreColor;

            _backColor = backColor;
            _defBackColor = backColor;

            _backColorGradient = backColorGradient;
            _defBackColorGradient = backColorGradient;

            _innerLineColor = innerLineColor;
            _defInnerLineColor = innerLineColor;

            _borderColor = borderColor;
            _defBorderColor = borderColor;
        }

        [Description("Couleur du texte")]
        public Color ForeColor
        {
            get
            {
                return _foreColor;
            }
            set
            {
                _foreColor = value;
            }
        }

        /// <summary>
        /// The WinForms designer finds ShouldSerialize&lt;Property&gt; methods by name, even when
        /// they are private; returning false when the colour equals the construction-time default
        /// keeps unedited colours out of generated code.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return ForeColor != _defForeColor;
        }

        [Description("Couleur d'arriere-plan")]
        public Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                _backColor = value;
            }
        }

        private bool ShouldSerializeBackColor()
        {
            return BackColor != _defBackColor;
        }

        /// <summary>
        /// Second end of the background gradient; PaintButtonBackground passes BackColor and this
        /// colour to ControlTools.DrawGradientEx.
        /// </summary>
        [Description("Dégradé bas de l'arriere plan")]
        public Color BackColorGradient
        {
            get { return _backColorGradient; }
            set { _backColorGradient = value; }
        }

        private bool ShouldSerializeBackColorGradient()
        {
            return BackColorGradient != _defBackColorGradient;
        }

        /// <summary>
        /// Drawn by PaintButtonBackground as a plain rectangle one pixel inside the rounded border.
        /// </summary>
        [Description("Couleur de la ligne de bordure interieure")]
        public Color InnerLineColor
        {
            get
            {
                return _innerLineColor;
            }
            set
            {
                _innerLineColor = value;
            }
        }

        private bool ShouldSerializeInnerLineColor()
        {
            return InnerLineColor != _defInnerLineColor;
        }

        /// <summary>
        /// Used for the rounded outline and, on SemiEllipsisButton, for the separator beside the
        /// arrow strip.
        /// </summary>
        [Description("Couleur de la bordure")]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
            }
        }

        private bool ShouldSerializeBorderColor()
        {
            return BorderColor != _defBorderColor;
        }
    }
}
