/*
 * Holds the look of a multi-column combo box: borders, colours, font, image placement and
 * messages. Several properties take their value from a style when left unset. That style is the
 * one given to the constructor, or else the global StyleManager.Style. A null border style, an
 * empty colour and a null font each count as unset. The ShouldSerialize methods let the designer
 * save only values that differ from that style, and the ExpandableObjectConverter lets a property
 * grid open the object as a nested entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Janus.Windows.GridEX;

namespace Ralbenex.Common.WinUI
{
    [TypeConverter(typeof ( ExpandableObjectConverter))]
    public class RalbenexMultiColumnsComboBoxStyle
   {
       private Style _baseStyle;
       private InheritableBoolean _columnHeaders = InheritableBoolean.False;
       private string _errorMessage = string.Empty;
       private Color _flatBorderColor = Color.Empty;
       private Color _disabledFlatBorderColor = Color.Empty;
       private Font _font;
       private bool _hasImage;
       /// <summary>
       /// The initial alignment is read from the global text-box style when the object is built,
       /// not from the style given to the constructor.
       /// </summary>
       private ImageHorizontalAlignment _imageHorizontalAlignment = StyleManager.Style.RalbenexTextBox.ImageHorizontalAlignment;
       private bool _obligatoire;
       private BorderStyle? _borderStyle;
       private Enumerations.ControlState _state;
       private bool _useCompatibleTextRendering = true;
       private string _warningMessage = string.Empty;

      public RalbenexMultiColumnsComboBoxStyle()
      {
      }

      public RalbenexMultiColumnsComboBoxStyle(Style baseStyle)
      {
         this._baseStyle = baseStyle;
      }

      /// <summary>
      /// A style passed to the constructor takes priority; otherwise the global style is read on
      /// each access, so later changes to it show through.
      /// </summary>
      private Style Style
      {
         get
         {
            if (this._baseStyle != null)
            {
               return this._baseStyle;
            }
            return StyleManager.Style;
         }
      }

      /// <summary>
      /// Nullable, so "not set" is kept apart from every real enum value; until it is set, the
      /// getter follows the style.
      /// </summary>
      public BorderStyle BorderStyle
      {
         get
         {
            if (!this._borderStyle.HasValue)
            {
               return this.Style.ControlBordersStyle;
            }
            return this._borderStyle.Value;
         }
         set
         {
            this._borderStyle = value;
         }
      }

      /// <summary>
      /// Setting a value equal to the inherited one is not saved, so the control keeps following
      /// the style if the style later changes.
      /// </summary>
      private bool ShouldSerializeBorderStyle()
      {
         return (this._borderStyle.HasValue && (this._borderStyle.Value != this.Style.ControlBordersStyle));
      }

      [Obsolete, DefaultValue(InheritableBoolean.False), Browsable(false)]
      public InheritableBoolean ColumnHeaders
      {
         get
         {
            return this._columnHeaders;
         }
         set
         {
            this._columnHeaders = value;
         }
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
      /// Color.Empty means "inherit", so setting Empty resets the property to the style's border
      /// colour.
      /// </summary>
      public Color FlatBorderColor
      {
         get
         {
            if (this._flatBorderColor == Color.Empty)
            {
               return this.Style.ControlBordersColor;
            }
            return this._flatBorderColor;
         }
         set
         {
            this._flatBorderColor = value;
         }
      }

      private bool ShouldSerializeFlatBorderColor()
      {
         return ((this._flatBorderColor != Color.Empty) && (this._flatBorderColor != this.Style.ControlBordersColor));
      }

      /// <summary>
      /// When left empty, the colour is the system inactive-border colour rather than a value taken
      /// from the style.
      /// </summary>
      public Color DisabledFlatBorderColor
      {
         get
         {
            if (this._disabledFlatBorderColor == Color.Empty)
            {
               return SystemColors.InactiveBorder;
            }
            return this._disabledFlatBorderColor;
         }
         set
         {
            this._disabledFlatBorderColor = value;
         }
      }

      private bool ShouldSerializeDisabledFlatBorderColor()
      {
         return ((this._disabledFlatBorderColor != Color.Empty) && (this._disabledFlatBorderColor != SystemColors.WindowFrame));
      }

      public Font Font
      {
         get
         {
            if (this._font == null)
            {
               return this.Style.FontsNormal;
            }
            return this._font;
         }
         set
         {
            this._font = value;
         }
      }

      /// <summary>
      /// Through the getter, an unset font returns the style font, so the two compare equal and
      /// nothing is saved.
      /// </summary>
      private bool ShouldSerializeFont()
      {
         return ((this.Font != null) && ((this.Style.FontsNormal != null) && !this.Font.Equals(this.Style.FontsNormal)));
      }

      [DefaultValue(false)]
      public bool HasImage
      {
         get
         {
            return this._hasImage;
         }
         set
         {
            this._hasImage = value;
         }
      }

        [DefaultValue(ImageHorizontalAlignment.AfterText)]
      public ImageHorizontalAlignment ImageHorizontalAlignmentWinUI
        {
            get
            {
                return _imageHorizontalAlignment;
            }
            set
            {
                _imageHorizontalAlignment = value;
            }
        }

      [Obsolete, Browsable(false), DefaultValue(false)]
      public bool Obligatoire
      {
         get
         {
            return this._obligatoire;
         }
         set
         {
            this._obligatoire = value;
         }
      }

      [DefaultValue(Enumerations.ControlState.Normal), Obsolete, Browsable(false)]
      public Enumerations.ControlState State
      {
         get
         {
            return this._state;
         }
         set
         {
            this._state = value;
         }
      }

      /// <summary>
      /// The DefaultValue attribute matches the field's initial value of true, so the designer
      /// saves this only when it is set to false.
      /// </summary>
      [DefaultValue(true)]
      public bool UseCompatibleTextRendering
      {
         get
         {
            return this._useCompatibleTextRendering;
         }
         set
         {
            this._useCompatibleTextRendering = value;
         }
      }

      [DefaultValue("")]
      public string WarningMessage
      {
         get
         {
            return this._warningMessage;
         }
         set
         {
            this._warningMessage = value;
         }
      }
   }
}
