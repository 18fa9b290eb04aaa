/*
 * Holds an optional track-bar font. It falls back to the FontsNormal of the base style given at
 * construction, or of the global StyleManager style when none was given.
 */
namespace Ralbenex.Common.WinUI {
    using System;
    using System.ComponentModel;
    using System.Drawing;
 
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexTrackBarStyle {
        private Style _baseStyle;
        private Font _font;

        public RalbenexTrackBarStyle() {
        }

        public RalbenexTrackBarStyle(Style baseStyle) {
            this._baseStyle = baseStyle;
        }

        private Style Style {
            get {
                if (this._baseStyle != null) {
                    return this._baseStyle;
                }
                return StyleManager.Style;
            }
        }

        public Font Font {
            get {
                if (this._font == null) {
                    return this.Style.FontsNormal;
                }
                return this._font;
            }
            set {
                this._font = value;
            }
        }

        private bool ShouldSerializeFont() {
            // Serialized only when a font was set explicitly, the fallback FontsNormal exists, and
            // the two differ by value.
            return ((this._font != null) && ((this.Style.FontsNormal != null) && !this._font.Equals(this.Style.FontsNormal)));
        }
    }
}
