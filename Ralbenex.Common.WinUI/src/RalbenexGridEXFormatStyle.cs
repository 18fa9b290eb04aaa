using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Modification d'affichage des styles des contrôles
    /// </summary>
    public class RalbenexGridEXFormatStyle : GridEXFormatStyle, ICloneable
    {
        /// <summary>
        /// Style de format
        /// </summary>
        private GridEXFormatStyle _formatStyle = new GridEXFormatStyle();

        /// <summary>
        /// Couleur de fond
        /// </summary>
        private Color _backColor = Color.White;

        /// <summary>
        /// Couleur du texte
        /// </summary>
        private Color _foreColor = Color.Black;

        /// <summary>
        /// Alignement du texte
        /// </summary> 
        private TextAlignment _textAlignment;

        /// <summary>
        /// Définit le style de format
        /// </summary>
        [Browsable(false)]
        public GridEXFormatStyle FormatStyle
        {
            // FormatStyle is the reference style. The Reset methods copy from it, and the
            // ShouldSerialize methods compare against it.
            get { return _formatStyle; }
            set { _formatStyle = value; }
        }

        /// <summary>
        /// Permet de savoir si la propriété doit être sérialisée
        /// </summary>
        private bool ShouldSerializeFormatStyle()
        {
            // The reference style is never written by the designer; it is only kept in memory.
            return false;
        }

        /// <summary>
        /// Défini la couleur du fond
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public new Color BackColor
        {
            get { return _backColor; }
            set
            {
                _backColor = value;
                // The value is stored both in the field and in the base property. Readers through
                // this type and through GridEXFormatStyle then see the same colour.
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Permet de savoir si la propriété doit être sérialisée
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            // BackColor is serialized only when it differs from the reference style's colour, so a
            // value equal to the reference is dropped.
            return !BackColor.Equals(FormatStyle.BackColor);
        }

        /// <summary>
        /// Reset la couleur de fond
        /// </summary>
        public void ResetBackColor()
        {
            // With no reference style, the reset leaves the current colour unchanged.
            if (FormatStyle != null)
            {
                BackColor = FormatStyle.BackColor;
            }
        }

        /// <summary>
        /// Définit la couleur du texte
        /// </summary>
        [DefaultValue(typeof(Color), "Black")]
        public new Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                // ForeColor keeps the field and the base property in step, the same way BackColor
                // does.
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// Permet de savoir si la propriété doit être sérialisée
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            // ForeColor is written only when it differs from the reference style's text colour.
            return !ForeColor.Equals(FormatStyle.ForeColor);
        }

        /// <summary>
        /// Reset la couleur du texte
        /// </summary>
        public void ResetForeColor()
        {
            // With no reference style, the text colour is left as it is.
            if (FormatStyle != null)
            {
                ForeColor = FormatStyle.ForeColor;
            }
        }

        /// <summary>
        /// Définit l'alignement du texte
        /// </summary>
        public new TextAlignment TextAlignment
        {
            get { return _textAlignment; }
            set
            {
                _textAlignment = value;
                // TextAlignment keeps the field and the base property in step, so both views
                // agree.
                base.TextAlignment = value;
            }
        }

        /// <summary>
        /// Permet de savoir si la propriété doit être sérialisée
        /// </summary>
        private bool ShouldSerializeTextAlignment()
        {
            // TextAlignment is serialized only when it differs from the reference style's
            // alignment.
            return !TextAlignment.Equals(FormatStyle.TextAlignment);
        }

        /// <summary>
        /// Reset l'alignement du texte
        /// </summary>
        public void ResetTextAlignment()
        {
            if (FormatStyle != null)
            {
                // With no reference style, the alignment is left unchanged.
                TextAlignment = FormatStyle.TextAlignment;
            }
        }

        /// <summary>
        /// Renvoi vrai quand 2 styles sont égaux
        /// </summary>
        /// <param name="obj">Style à comparer</param>
        /// <returns>Vrai quand les 2 styles sont égaux</returns>
        public override bool Equals(object obj)
        {
            // Only another instance of this type can be equal. A plain GridEXFormatStyle or null
            // gives false.
            if (obj is RalbenexGridEXFormatStyle)
            {
                RalbenexGridEXFormatStyle item = (RalbenexGridEXFormatStyle)obj;
                // Value-type settings are compared by value. BackgroundImage and Font are compared
                // by reference, so two distinct but identical font objects count as different.
                return (Alpha.Equals(item.Alpha)
                   && Appearance.Equals(item.Appearance)
                   && BackColor.Equals(item.BackColor)
                   && BackColorAlphaMode.Equals(item.BackColorAlphaMode)
                   && BackColorGradient.Equals(item.BackColorGradient)
                   && BackgroundGradientMode.Equals(item.BackgroundGradientMode)
                   && BackgroundImage == item.BackgroundImage
                   && BackgroundImageDrawMode.Equals(item.BackgroundImageDrawMode)
                   && Blend.Equals(item.Blend)
                   && BlendGradient.Equals(item.BlendGradient)
                   && Font == item.Font
                   && FontBold.Equals(item.FontBold)
                   && FontItalic.Equals(item.FontItalic)
                   && FontName.Equals(item.FontName)
                   && FontSize.Equals(item.FontSize)
                   && FontStrikeout.Equals(item.FontStrikeout)
                   && ForeColor.Equals(item.ForeColor)
                   && ForeColorAlphaMode.Equals(item.ForeColorAlphaMode)
                   && ImageHorizontalAlignment.Equals(item.ImageHorizontalAlignment)
                   && ImageVerticalAlignment.Equals(item.ImageVerticalAlignment)
                   && LineAlignment.Equals(item.LineAlignment)
                   && TextAlignment.Equals(item.TextAlignment));
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Valeur de hashcode du style
        /// </summary>
        /// <returns>Valeur entière</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Clone le style dans un nouveau style identique
        /// </summary>
        /// <returns>Un objet (le style copié)</returns>
        public object Clone()
        {
            // The copy is built through the public setters, so each shadowed property updates both
            // its field and the base value.
            RalbenexGridEXFormatStyle item = new RalbenexGridEXFormatStyle();
            item.Alpha = Alpha;
            item.Appearance = Appearance;
            item.BackColor = BackColor;
            item.BackColorAlphaMode = BackColorAlphaMode;
            item.BackColorGradient = BackColorGradient;
            item.BackgroundGradientMode = BackgroundGradientMode;
            // The background image is copied only when present. The clone then owns its own Image
            // object rather than sharing the source's.
            if (BackgroundImage != null)
                item.BackgroundImage = BackgroundImage.Clone() as Image;
            item.BackgroundImageDrawMode = BackgroundImageDrawMode;
            item.Blend = Blend;
            item.BlendGradient = BlendGradient;
            if (Font != null)
                item.Font = Font.Clone() as Font;
            item.FontBold = FontBold;
            item.FontItalic = FontItalic;
            item.FontName = FontName;
            item.FontSize = FontSize;
            item.FontStrikeout = FontStrikeout;
            item.FontUnderline = FontUnderline;
            item.ForeColor = ForeColor;
            item.ForeColorAlphaMode = ForeColorAlphaMode;
            // The reference style is shared between the source and the clone, not copied.
            item.FormatStyle = FormatStyle;
            item.ImageHorizontalAlignment = ImageHorizontalAlignment;
            item.ImageVerticalAlignment = ImageVerticalAlignment;
            item.Key = Key;
            item.LineAlignment = LineAlignment;
            item.TextAlignment = TextAlignment;
            return item;
        }
    }
}
