/*
 * Plain settings holder for vertical-label defaults, shown as an expandable object in the property
 * grid. RalbenexVerticalLabel copies these values into its own properties and compares against
 * them for serialization.
 */
namespace Ralbenex.Common.WinUI
{
    using Ralbenex.Common.WinUI.Enumerations;
    using System.ComponentModel;
    using System.Drawing;
    using System.Xml.Serialization;

    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class RalbenexVerticalLabelStyle 
    {
        private Color _backColor;
        private Font _font;
        private Color _foreColor;

        private DetailedTextAlignment _alignement = DetailedTextAlignment.CentreCentre;
        private TextDirection _sens = TextDirection.Gauche;

        /// <summary>
        /// Each DefaultValue matches the field's initial value, so the designer skips unchanged
        /// properties. For the Color attributes the empty string converts to Color.Empty, which is
        /// also the fields' default.
        /// </summary>
        [DefaultValue(typeof (DetailedTextAlignment), "CentreCentre")]
        public DetailedTextAlignment Alignement
        {
            get { return this._alignement; }
            set { this._alignement = value; }
        }

        [DefaultValue(typeof (Color), "")]
        public Color BackColor
        {
            get { return this._backColor; }
            set { this._backColor = value; }
        }

        [DefaultValue((string) null)]
        public Font Font
        {
            get { return this._font; }
            set { this._font = value; }
        }

        private bool ShouldSerializeFont()
        {
            // Compares against the global FontsNormal by ToString text rather than by Equals, so
            // fonts with the same description count as equal; a null font is not serialized.
            return ((this.Font != null) && ((StyleManager.Style.FontsNormal != null) && (this.Font.ToString() != StyleManager.Style.FontsNormal.ToString())));
        }

        [DefaultValue(typeof (Color), "")]
        public Color ForeColor
        {
            get { return this._foreColor; }
            set { this._foreColor = value; }
        }

        [DefaultValue(typeof (TextDirection), "Gauche")]
        public TextDirection Sens
        {
            get { return this._sens; }
            set { this._sens = value; }
        }
    }
}
