/*
 * Bundles the look and behaviour settings of a tab control into one object that a property grid
 * shows as an expandable node. These cover colors, fonts, close images, tab sizes and limits,
 * corners, gradients and hot tracking. Most members are plain field-backed properties whose
 * DefaultValue attributes mirror the field initializers, so the designer writes out only values
 * that were changed. The fonts and close images work differently: an unset field makes the getter
 * fall back either to the Style chosen by the private Style property or to a built-in resource.
 * Matching ShouldSerialize methods then decide which of these values the designer writes out.
 */
using Ralbenex.Common.WinUI.Enumerations;
using Ralbenex.Common.WinUI.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexTabControlStyle
    {
        /// <summary>
        /// Optional style fixed at construction, with no setter, so it can only be chosen through
        /// the constructor; while it is null, every font fallback reads the global
        /// StyleManager.Style instead.
        /// </summary>
        private Style _baseStyle;
        /// <summary>
        /// Each initializer below must match the DefaultValue attribute on its property. If only
        /// one of them changes, the designer may skip a value that a fresh instance would not start
        /// with, and that value is lost on reload.
        /// </summary>
        private Color _activeBorderColor = Color.FromArgb(120, 119, 117);
        private Font _activeFont;
        private bool _allowTabClosing;
        private Color _backgroundColor = Color.White;
        private bool _constantTab;
        private int _constantTabSize = 100;
        private TabDrawMode _drawMode = TabDrawMode.OwnerDrawFixed;
        private Color _firstActiveColor = Color.White;
        private Color _firstInactiveColor = Color.FromArgb(254, 254, 254);
        private Color _hoverTabFirstBackColor = Color.BlueViolet;
        private Color _hoverTabLastBackColor = Color.BlueViolet;
        private Color _hoverTabTextColor = Color.Black;
        private Color _activeTabTextColor = Color.Black;
        private Font _font;
        private Font _hoverTabFont;
        private Image _imageTabClose;
        private Image _imageCloseHover;
        private Color _inactiveBorderColor = Color.FromArgb(135, 137, 136);
        private Font _inactiveFont;
        private Color _lastActiveColor = Color.White;
        private Color _lastInactiveColor = Color.FromArgb(218, 227, 234);
        private Padding _margin = new Padding(2, 3, 2, 3);
        private int _nbTabMax = 100;
        private int _nbTabMin;
        private bool _newTab;
        /// <summary>
        /// This initializer runs once for every instance, so each new style object calls ToBitmap
        /// on the resource when it is created.
        /// </summary>
        private Image _newTabIcon = Resources.AddSession.ToBitmap();
        private RightToLeft _rightToLeft;
        private bool _rightToLeftLayout;
        private bool _shadowActiveTab;
        private Color _shadowActiveTabColor = Color.FromArgb(191, 211, 237);
        private int _shadowSize = 1;
        private bool _showIcon = true;
        private int _tabCornerSize = 3;
        private CornerStyle _tabCornerStyle = CornerStyle.Arc;
        private GradientDirection _tabGradientDirection;
        private bool _tabGradiented = true;
        private int _tabHeight = 20;
        private Color _tabPageBackColor;
        private int _tabSpacing = 4;
        private TabStyle _tabStyle;
        private ContentAlignment _textAlignment = ContentAlignment.MiddleCenter;
        private Color _textColor = Color.Black;
        private bool _hotTrack;
        private bool _hotTrackActiveTab = true;

        /// <summary>
        /// Leaves the base style null, so font fallbacks follow StyleManager.Style.
        /// </summary>
        public RalbenexTabControlStyle()
        {
        }

        public RalbenexTabControlStyle(Style baseStyle)
        {
            _baseStyle = baseStyle;
        }

        /// <summary>
        /// Resolved on every read and never cached, so unset fonts track whatever
        /// StyleManager.Style returns at the moment of access unless a base style was passed in.
        /// </summary>
        private Style Style
        {
            get
            {
                if (_baseStyle != null) return _baseStyle;
                return StyleManager.Style;
            }
        }

        [DefaultValue(typeof(Color), "120, 119, 117")]
        public Color ActiveBorderColor
        {
            get
            {
                return _activeBorderColor;
            }
            set
            {
                _activeBorderColor = value;
            }
        }

        /// <summary>
        /// Falls straight back to Style.FontsNormal and ignores Font. For example, setting Font to
        /// a bold face while leaving ActiveFont unset still gives the active tab the normal style
        /// font.
        /// </summary>
        public Font ActiveFont
        {
            get
            {
                if (_activeFont == null) return Style.FontsNormal;
                return _activeFont;
            }
            set
            {
                _activeFont = value;
            }
        }

        /// <summary>
        /// The designer finds this method by its name. It writes out ActiveFont only when the
        /// resolved font differs from Style.FontsNormal, so an explicit ActiveFont equal to the
        /// style font is dropped and reads back as the fallback.
        /// </summary>
        private bool ShouldSerializeActiveFont()
        {
            return ActiveFont != null && Style.FontsNormal != null && !ActiveFont.Equals(Style.FontsNormal);
        }

        [DefaultValue(false)]
        public bool AllowTabClosing
        {
            get
            {
                return _allowTabClosing;
            }
            set
            {
                _allowTabClosing = value;
            }
        }

        [DefaultValue(typeof(Color), "White")]
        public Color BackgroundColor
        {
            get
            {
                return _backgroundColor;
            }
            set
            {
                _backgroundColor = value;
            }
        }

        [DefaultValue(false)]
        public bool ConstantTab
        {
            get
            {
                return _constantTab;
            }
            set
            {
                _constantTab = value;
            }
        }

        [DefaultValue(100)]
        public int ConstantTabSize
        {
            get
            {
                return _constantTabSize;
            }
            set
            {
                _constantTabSize = value;
            }
        }

        /// <summary>
        /// Hidden from the property grid and marked Obsolete, so any code that still uses it gets a
        /// compiler warning; the getter and setter only store the value.
        /// </summary>
        [DefaultValue(typeof(TabDrawMode), "OwnerDrawFixed")]
        [Browsable(false)]
        [Obsolete]
        public TabDrawMode DrawMode
        {
            get
            {
                return _drawMode;
            }
            set
            {
                _drawMode = value;
            }
        }

        [DefaultValue(typeof(Color), "White")]
        public Color FirstActiveColor
        {
            get
            {
                return _firstActiveColor;
            }
            set
            {
                _firstActiveColor = value;
            }
        }

        [DefaultValue(typeof(Color), "254, 254, 254")]
        public Color FirstInactiveColor
        {
            get
            {
                return _firstInactiveColor;
            }
            set
            {
                _firstInactiveColor = value;
            }
        }

        public Font Font
        {
            get
            {
                // Same fallback as ActiveFont, to the style's normal font when nothing has been
                // set.
                if (_font == null) return Style.FontsNormal;
                return _font;
            }
            set
            {
                _font = value;
            }
        }

        /// <summary>
        /// Compares the two fonts by their ToString text rather than with Equals, so any two fonts
        /// that print the same description count as the default and are not written out.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return Font != null && Style.FontsNormal != null && Font.ToString() != Style.FontsNormal.ToString();
        }

        [DefaultValue(typeof(Color), "BlueViolet")]
        public Color HoverTabFirstBackColor
        {
            get
            {
                return _hoverTabFirstBackColor;
            }
            set
            {
                _hoverTabFirstBackColor = value;
            }
        }

        /// <summary>
        /// Resolves in three steps: the hover font if set, otherwise the raw _font field, otherwise
        /// Style.FontsNormal. It reads the field rather than Font, but the result is the same
        /// because Font falls back to the same style font.
        /// </summary>
        public Font HoverTabFont
        {
            get
            {
                if (_hoverTabFont == null)
                {
                    if (_font != null) return _font;
                    return Style.FontsNormal;
                }
                return _hoverTabFont;
            }
            set
            {
                _hoverTabFont = value;
            }
        }

        /// <summary>
        /// Compares against the style font and not against Font. For example, with Font set to X,
        /// which differs from FontsNormal, and HoverTabFont unset, the getter returns X, so the
        /// designer writes HoverTabFont = X and that copy stays fixed even if Font later changes.
        /// </summary>
        private bool ShouldSerializeHoverTabFont()
        {
            return HoverTabFont != null && Style.FontsNormal != null && !HoverTabFont.Equals(Style.FontsNormal);
        }

        [DefaultValue(typeof(Color), "BlueViolet")]
        public Color HoverTabLastBackColor
        {
            get
            {
                return _hoverTabLastBackColor;
            }
            set
            {
                _hoverTabLastBackColor = value;
            }
        }

        [DefaultValue(typeof(Color), "Black")]
        public Color HoverTabTextColor
        {
            get
            {
                return _hoverTabTextColor;
            }
            set
            {
                _hoverTabTextColor = value;
            }
        }

        [DefaultValue(typeof(Color), "Black")]
        public Color ActiveTabTextColor
        {
            get
            {
                return _activeTabTextColor;
            }
            set
            {
                _activeTabTextColor = value;
            }
        }

        public Image ImageTabClose
        {
            get
            {
                // The built-in close image stands in whenever none has been set, so this getter
                // never returns null unless the resource itself does.
                if (_imageTabClose == null) return Resources.close;
                return _imageTabClose;
            }
            set
            {
                _imageTabClose = value;
            }
        }

        /// <summary>
        /// Checks the field and not the getter, so the built-in fallback image is never written
        /// out, and only an image set explicitly is persisted.
        /// </summary>
        private bool ShouldSerializeImageTabClose()
        {
            return _imageTabClose != null;
        }

        public Image ImageTabCloseHover
        {
            get
            {
                // Same fallback pattern as ImageTabClose, using the highlighted close image from
                // the resources.
                if (_imageCloseHover == null) return Resources.close_highlight;
                return _imageCloseHover;
            }
            set
            {
                _imageCloseHover = value;
            }
        }

        /// <summary>
        /// As with ImageTabClose, only an explicitly set hover image is written out.
        /// </summary>
        private bool ShouldSerializeImageTabCloseHover()
        {
            return _imageCloseHover != null;
        }

        [DefaultValue(typeof(Color), "135, 137, 136")]
        public Color InactiveBorderColor
        {
            get
            {
                return _inactiveBorderColor;
            }
            set
            {
                _inactiveBorderColor = value;
            }
        }

        /// <summary>
        /// Same three-step resolution as HoverTabFont: the inactive font, then _font, then
        /// Style.FontsNormal.
        /// </summary>
        public Font InactiveFont
        {
            get
            {
                if (_inactiveFont == null)
                {
                    if (_font != null) return _font;
                    return Style.FontsNormal;
                }
                return _inactiveFont;
            }
            set
            {
                _inactiveFont = value;
            }
        }

        /// <summary>
        /// Like the hover font, a Font that differs from the style font also makes this return true
        /// while InactiveFont is unset, so the designer pins InactiveFont to that font.
        /// </summary>
        private bool ShouldSerializeInactiveFont()
        {
            return InactiveFont != null && Style.FontsNormal != null && !InactiveFont.Equals(Style.FontsNormal);
        }

        [DefaultValue(typeof(Color), "White")]
        public Color LastActiveColor
        {
            get
            {
                return _lastActiveColor;
            }
            set
            {
                _lastActiveColor = value;
            }
        }

        [DefaultValue(typeof(Color), "218, 227, 234")]
        public Color LastInactiveColor
        {
            get
            {
                return _lastInactiveColor;
            }
            set
            {
                _lastInactiveColor = value;
            }
        }

        /// <summary>
        /// Padding cannot be used as an attribute argument, so no DefaultValue is given here, and
        /// ShouldSerializeMargin decides instead whether the margin is written out.
        /// </summary>
        public Padding Margin
        {
            get
            {
                return _margin;
            }
            set
            {
                _margin = value;
            }
        }

        private bool ShouldSerializeMargin()
        {
            // This literal must stay equal to the field initializer; otherwise the designer either
            // writes out the starting margin or drops a real change to it.
            return Margin != new Padding(2, 3, 2, 3);
        }

        /// <summary>
        /// Both tab-count limits are stored unchecked, so nothing in this class keeps NbTabMin at
        /// or below NbTabMax or either of them at zero or above.
        /// </summary>
        [DefaultValue(100)]
        public int NbTabMax
        {
            get
            {
                return _nbTabMax;
            }
            set
            {
                _nbTabMax = value;
            }
        }

        [DefaultValue(0)]
        public int NbTabMin
        {
            get
            {
                return _nbTabMin;
            }
            set
            {
                _nbTabMin = value;
            }
        }

        /// <summary>
        /// Being internal, this and NewTabIcon are not shown in the property grid and can only be
        /// set from inside this assembly.
        /// </summary>
        internal bool NewTab
        {
            get
            {
                return _newTab;
            }
            set
            {
                _newTab = value;
            }
        }

        internal Image NewTabIcon
        {
            get
            {
                return _newTabIcon;
            }
            set
            {
                _newTabIcon = value;
            }
        }


        /// <summary>
        /// Hidden and Obsolete like DrawMode; RightToLeftLayout below is the browsable layout flag.
        /// </summary>
        [DefaultValue(typeof(RightToLeft), "No")]
        [Browsable(false)]
        [Obsolete]
        public RightToLeft RightToLeft
        {
            get
            {
                return _rightToLeft;
            }
            set
            {
                _rightToLeft = value;
            }
        }

        [DefaultValue(false)]
        public bool RightToLeftLayout
        {
            get
            {
                return _rightToLeftLayout;
            }
            set
            {
                _rightToLeftLayout = value;
            }
        }

        [DefaultValue(false)]
        public bool ShadowActiveTab
        {
            get
            {
                return _shadowActiveTab;
            }
            set
            {
                _shadowActiveTab = value;
            }
        }

        [DefaultValue(typeof(Color), "191, 211, 237")]
        public Color ShadowActiveTabColor
        {
            get
            {
                return _shadowActiveTabColor;
            }
            set
            {
                _shadowActiveTabColor = value;
            }
        }

        [DefaultValue(1)]
        public int ShadowSize
        {
            get
            {
                return _shadowSize;
            }
            set
            {
                _shadowSize = value;
            }
        }

        [DefaultValue(true)]
        public bool ShowIcon
        {
            get
            {
                return _showIcon;
            }
            set
            {
                _showIcon = value;
            }
        }

        [DefaultValue(3)]
        public int TabCornerSize
        {
            get
            {
                return _tabCornerSize;
            }
            set
            {
                _tabCornerSize = value;
            }
        }

        [DefaultValue(typeof(CornerStyle), "Arc")]
        public CornerStyle TabCornerStyle
        {
            get
            {
                return _tabCornerStyle;
            }
            set
            {
                _tabCornerStyle = value;
            }
        }

        /// <summary>
        /// The field keeps its enum's default value, so this attribute holds only if that value is
        /// the one named here.
        /// </summary>
        [DefaultValue(typeof(GradientDirection), "Horizontal")]
        public GradientDirection TabGradientDirection
        {
            get
            {
                return _tabGradientDirection;
            }
            set
            {
                _tabGradientDirection = value;
            }
        }

        [DefaultValue(true)]
        public bool TabGradiented
        {
            get
            {
                return _tabGradiented;
            }
            set
            {
                _tabGradiented = value;
            }
        }

        [DefaultValue(20)]
        public int TabHeight
        {
            get
            {
                return _tabHeight;
            }
            set
            {
                _tabHeight = value;
            }
        }

        [DefaultValue(typeof(Color), "")]
        public Color TabPageBackColor
        {
            get
            {
                return _tabPageBackColor;
            }
            set
            {
                _tabPageBackColor = value;
            }
        }

        [DefaultValue(4)]
        public int TabSpacing
        {
            get
            {
                return _tabSpacing;
            }
            set
            {
                _tabSpacing = value;
            }
        }

        /// <summary>
        /// As with TabGradientDirection, the field starts at the enum's default value and is never
        /// given an initializer.
        /// </summary>
        [DefaultValue(typeof(TabStyle), "Square")]
        public TabStyle TabStyle
        {
            get
            {
                return _tabStyle;
            }
            set
            {
                _tabStyle = value;
            }
        }

        [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        public ContentAlignment TextAlignment
        {
            get
            {
                return _textAlignment;
            }
            set
            {
                _textAlignment = value;
            }
        }

        [DefaultValue(typeof(Color), "Black")]
        public Color TextColor
        {
            get
            {
                return _textColor;
            }
            set
            {
                _textColor = value;
            }
        }

        [DefaultValue(false)]
        public bool HotTrack
        {
            get
            {
                return _hotTrack;
            }
            set
            {
                _hotTrack = value;
            }
        }

        /// <summary>
        /// The Description text is what the property grid shows as help for this flag; the class
        /// itself only stores the value.
        /// </summary>
        [DefaultValue(true)]
        [Description("Considérer les couleurs et polices du HotTrack sur l'element actif")]
        public bool HotTrackActiveTab
        {
            get
            {
                return _hotTrackActiveTab;
            }
            set
            {
                _hotTrackActiveTab = value;
            }
        }
    }
}
