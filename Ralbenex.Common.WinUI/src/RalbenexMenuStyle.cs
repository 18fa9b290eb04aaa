/*
 * Holds a set of menu and toolbar colours, plus two drawing flags, that can follow a shared
 * reference style or be overridden one at a time. The reference comes from the Style getter.
 * Construction copies every value from that reference, unless a stack walk finds the object is
 * being built from inside a Style type. ApplyCurrentStyle later moves only the values still equal
 * to the last reference onto the current one. Setters raise PropertyChanged on real changes, and
 * the ShouldSerialize methods report which values differ from the reference.
 */
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using Ralbenex.Common.WinUI;
using System.Reflection;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// ExpandableObjectConverter makes a property grid show an instance as an expandable node, with
    /// each public property editable beneath it.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexMenuStyle : INotifyPropertyChanged
    {
        /// <summary>
        /// Stores the object reference returned by Style, not a copy of its values, so later
        /// comparisons read whatever that object holds at the time. It stays null when construction
        /// skipped initialization and InitializeDefaultValues was never called, and that makes
        /// ApplyCurrentStyle do nothing.
        /// </summary>
        private RalbenexMenuStyle _previousStyle;

        /// <summary>
        /// Backing field of RoundEdgesButtons.
        /// </summary>
        private bool _menuItemSelectedRoundEdges;

        private bool _glowActiveButtons;

        /// <summary>
        /// The public parameterless constructor always requests initialization; the stack check in
        /// the internal constructor may still cancel it.
        /// </summary>
        public RalbenexMenuStyle()
            : this(true)
        {
        }

        #region Private Properties
        /// <summary>
        /// Every colour starts as Color.Empty and both flags start false. They stay that way when
        /// the constructor skips initialization, until InitializeDefaultValues or the setters
        /// assign them.
        /// </summary>
        private Color _separatorDarkColor = Color.Empty;
        private Color _separatorLigthColor = Color.Empty;
        private Color _menuItemSelectedColor = Color.Empty;
        private Color _menuItemSelectedGradientTopColor = Color.Empty;
        private Color _menuBackColor = Color.Empty;
        private Color _menuBorderColor = Color.Empty;
        private Color _menuItemBorderColor = Color.Empty;
        private Color _imageMarginGradientBeginColor = Color.Empty;
        private Color _imageMarginGradientEndColor = Color.Empty;
        private Color _imageMarginRightVerticalLineColor = Color.Empty;
        private Color _buttonSelectedBorderColor = Color.Empty;
        private Color _buttonSelectedGradientBegin = Color.Empty;
        private Color _buttonSelectedGradientEnd = Color.Empty;
        private Color _buttonSelectedGradientMiddle = Color.Empty;
        #endregion

        /// <summary>
        /// Passing false skips both the stack walk and the copy, leaving every value at its field
        /// default and _previousStyle null.
        /// </summary>
        internal RalbenexMenuStyle(bool initializeValues)
        {
            if (initializeValues)
            {
                // Dans certain cas, initialiser les valeurs peut créer un stackoverflowexception
                // Méthode un peu moisie mais efficace pour identifier la manière dont l'objet a été initialisé
                StackTrace stackTrace = new StackTrace(1);
                // StackTrace(1) leaves out this constructor's own frame, and the frames come
                // innermost first, so the loop walks outward from the caller.
                StackFrame[] frames = stackTrace.GetFrames();
                foreach (StackFrame frame in frames)
                {
                    // A method declared in Style, or in a type derived from it, anywhere before
                    // the stop condition cancels the copy of default values.
                    if (frame.GetMethod() != null && typeof(Style).IsAssignableFrom(frame.GetMethod().DeclaringType))
                    {
                        initializeValues = false;
                        break;
                    }
                    else if (frame.GetMethod() != null && frame.GetMethod().Name == "InitializeComponent")
                    {
                        // Whichever condition is met first decides. With frames
                        // [InitializeComponent, Style ctor], the loop stops at InitializeComponent
                        // and initialization runs. With [Style ctor, InitializeComponent], the
                        // Style frame is found first and initialization is skipped.
                        break;
                    }
                }
            }

            // Still true here when the walk found neither a Style frame nor InitializeComponent,
            // or when it stopped at InitializeComponent.
            if (initializeValues)
            {
                // Only reached when the flag survived the stack walk; skipping it leaves
                // _previousStyle null.
                InitializeDefaultValues();
            }
        }

        /// <summary>
        /// Copies all sixteen values from Style and records that reference as _previousStyle.
        /// Calling it later resets every override back to the reference. Each setter raises
        /// PropertyChanged only for values that actually change; during construction nobody has
        /// subscribed yet, so no events are observed.
        /// </summary>
        public virtual void InitializeDefaultValues()
        {
            // Recorded before the copies because ApplyCurrentStyle needs it to tell untouched
            // values from customized ones.
            _previousStyle = Style;
            ButtonSelectedBorder = Style.ButtonSelectedBorder;
            ButtonSelectedGradientBegin = Style.ButtonSelectedGradientBegin;
            ButtonSelectedGradientEnd = Style.ButtonSelectedGradientEnd;
            ButtonSelectedGradientMiddle = Style.ButtonSelectedGradientMiddle;
            ImageMarginGradientBeginColor = Style.ImageMarginGradientBeginColor;
            ImageMarginGradientEndColor = Style.ImageMarginGradientEndColor;
            ImageMarginRightVerticalLineColor = Style.ImageMarginRightVerticalLineColor;
            MenuBackColor = Style.MenuBackColor;
            MenuBorderColor = Style.MenuBorderColor;
            MenuItemBorderColor = Style.MenuItemBorderColor;
            MenuItemSelectedColor = Style.MenuItemSelectedColor;
            MenuItemSelectedGradientTopColor = Style.MenuItemSelectedGradientTopColor;
            SeparatorDarkColor = Style.SeparatorDarkColor;
            SeparatorLightColor = Style.SeparatorLightColor;
            RoundEdgesButtons = Style.RoundEdgesButtons;
            GlowActiveButtons = Style.GlowActiveButtons;
        }

        /// <summary>
        /// For each of the sixteen values, a value still equal to the one in _previousStyle counts
        /// as not customized and takes the current Style's value; any other value is kept. Example:
        /// MenuBackColor is White and the previous style also says White, while the current style
        /// says Black, so it becomes Black. Had it been set to Red, it would stay Red.
        /// </summary>
        public virtual void ApplyCurrentStyle()
        {
            // Applique le style actif lorsque toutes les couleurs sont / n'ont pas été customisées, peu importe le ThemeStyle actif
            if (_previousStyle == null)
            {
                // Nothing to compare against, so all values are left untouched.
                return;
            }
            // Each value is compared against _previousStyle before it is overwritten. This order
            // matters when _previousStyle and Style are the same object, because the comparisons
            // then always match.
            if (ButtonSelectedBorder == _previousStyle.ButtonSelectedBorder)
            {
                ButtonSelectedBorder = Style.ButtonSelectedBorder;
            }
            if (ButtonSelectedGradientBegin == _previousStyle.ButtonSelectedGradientBegin)
            {
                ButtonSelectedGradientBegin = Style.ButtonSelectedGradientBegin;
            }
            if (ButtonSelectedGradientEnd == _previousStyle.ButtonSelectedGradientEnd)
            {
                ButtonSelectedGradientEnd = Style.ButtonSelectedGradientEnd;
            }
            if (ButtonSelectedGradientMiddle == _previousStyle.ButtonSelectedGradientMiddle)
            {
                ButtonSelectedGradientMiddle = Style.ButtonSelectedGradientMiddle;
            }
            if (ImageMarginGradientBeginColor == _previousStyle.ImageMarginGradientBeginColor)
            {
                ImageMarginGradientBeginColor = Style.ImageMarginGradientBeginColor;
            }
            if (ImageMarginGradientEndColor == _previousStyle.ImageMarginGradientEndColor)
            {
                ImageMarginGradientEndColor = Style.ImageMarginGradientEndColor;
            }
            if (ImageMarginRightVerticalLineColor == _previousStyle.ImageMarginRightVerticalLineColor)
            {
                ImageMarginRightVerticalLineColor = Style.ImageMarginRightVerticalLineColor;
            }
            if (MenuBorderColor == _previousStyle.MenuBorderColor)
            {
                MenuBorderColor = Style.MenuBorderColor;
            }
            if (MenuItemBorderColor == _previousStyle.MenuItemBorderColor)
            {
                MenuItemBorderColor = Style.MenuItemBorderColor;
            }
            if (MenuItemSelectedColor == _previousStyle.MenuItemSelectedColor)
            {
                MenuItemSelectedColor = Style.MenuItemSelectedColor;
            }
            if (MenuItemSelectedGradientTopColor == _previousStyle.MenuItemSelectedGradientTopColor)
            {
                MenuItemSelectedGradientTopColor = Style.MenuItemSelectedGradientTopColor;
            }
            if (RoundEdgesButtons == _previousStyle.RoundEdgesButtons)
            {
                RoundEdgesButtons = Style.RoundEdgesButtons;
            }
            if (SeparatorDarkColor == _previousStyle.SeparatorDarkColor)
            {
                SeparatorDarkColor = Style.SeparatorDarkColor;
            }
            if (SeparatorLightColor == _previousStyle.SeparatorLightColor)
            {
                SeparatorLightColor = Style.SeparatorLightColor;
            }
            if (GlowActiveButtons == _previousStyle.GlowActiveButtons)
            {
                GlowActiveButtons = Style.GlowActiveButtons;
            }
            if (MenuBackColor == _previousStyle.MenuBackColor)
            {
                MenuBackColor = Style.MenuBackColor;
            }

            // Recording the new reference makes the next call compare against it. Values that were
            // customized before this call remain customized afterwards.
            _previousStyle = Style;
        }

        #region Exposed Props
        /// <summary>
        /// Every property below follows the same pattern: the getter returns the backing field, and
        /// the setter stores the value and notifies only when it differs.
        /// </summary>
        [Description("Couleur sombre d'un séparateur dans une ToolStrip")]
        public Color SeparatorDarkColor
        {
            get
            {
                return _separatorDarkColor;
            }
            set
            {
                // Color equality also compares the colour's name and kind. Color.Red and
                // Color.FromArgb(255, 0, 0) therefore count as different, and the event is raised.
                if (_separatorDarkColor != value)
                {
                    _separatorDarkColor = value;
                    NotifyPropertyChanged("SeparatorDarkColor");
                }
            }
        }

        /// <summary>
        /// The WinForms designer finds private ShouldSerialize methods named after a property by
        /// reflection. This one returns true only when the value differs from the current Style, so
        /// only overrides are written. It compares against Style, not against _previousStyle.
        /// </summary>
        private bool ShouldSerializeSeparatorDarkColor()
        {
            return (SeparatorDarkColor != Style.SeparatorDarkColor);
        }

        [Description("Couleur claire d'un séparateur dans une ToolStrip")]
        public Color SeparatorLightColor
        {
            get
            {
                // The backing field name is spelled _separatorLigthColor; the property name is
                // spelled correctly.
                return _separatorLigthColor;
            }
            set
            {
                if (_separatorLigthColor != value)
                {
                    _separatorLigthColor = value;
                    // The string passed must match the property name exactly, because listeners
                    // use it to tell which property changed.
                    NotifyPropertyChanged("SeparatorLightColor");
                }
            }
        }

        private bool ShouldSerializeSeparatorLightColor()
        {
            return (SeparatorLightColor != Style.SeparatorLightColor);
        }

        [Description("Couleur intérieure d'un élement de menu selectionné")]
        public Color MenuItemSelectedColor
        {
            get
            {
                return _menuItemSelectedColor;
            }
            set
            {
                if (_menuItemSelectedColor != value)
                {
                    _menuItemSelectedColor = value;
                    NotifyPropertyChanged("MenuItemSelectedColor");
                }
            }
        }

        /// <summary>
        /// Same rule as the other colours: the value is persisted only when it differs from Style's
        /// MenuItemSelectedColor.
        /// </summary>
        private bool ShouldSerializeMenuItemSelectedColor()
        {
            return (MenuItemSelectedColor != Style.MenuItemSelectedColor);
        }

        [Description("Dégradé intérieure supérieur d'un élement de menu selectionné")]
        public Color MenuItemSelectedGradientTopColor
        {
            get
            {
                return _menuItemSelectedGradientTopColor;
            }
            set
            {
                if (_menuItemSelectedGradientTopColor != value)
                {
                    _menuItemSelectedGradientTopColor = value;
                    NotifyPropertyChanged("MenuItemSelectedGradientTopColor");
                }
            }
        }

        private bool ShouldSerializeMenuItemSelectedGradientTopColor()
        {
            return (MenuItemSelectedGradientTopColor != Style.MenuItemSelectedGradientTopColor);
        }

        /// <summary>
        /// Stored in _menuItemSelectedRoundEdges even though the property is named
        /// RoundEdgesButtons.
        /// </summary>
        [Description("Indique si les boutons doivent etre dessinés avec des bords arrondis")]
        public bool RoundEdgesButtons
        {
            get
            {
                return _menuItemSelectedRoundEdges;
            }
            set
            {
                if (_menuItemSelectedRoundEdges != value)
                {
                    _menuItemSelectedRoundEdges = value;
                    NotifyPropertyChanged("RoundEdgesButtons");
                }
            }
        }

        /// <summary>
        /// The negated equality gives the same result as the inequality used for the colour checks.
        /// </summary>
        private bool ShouldSerializeRoundEdgesButtons()
        {
            return !(RoundEdgesButtons == Style.RoundEdgesButtons);
        }

        [Description("Dessine un glow sur les elements actifs (Vista/Win7 avec dwm uniquement)")]
        public bool GlowActiveButtons
        {
            get
            {
                return _glowActiveButtons;
            }
            set
            {
                if (_glowActiveButtons != value)
                {
                    _glowActiveButtons = value;
                    NotifyPropertyChanged("GlowActiveButtons");
                }
            }
        }

        /// <summary>
        /// True only when the flag differs from Style's GlowActiveButtons.
        /// </summary>
        private bool ShouldSerializeGlowActiveButtons()
        {
            return !(GlowActiveButtons == Style.GlowActiveButtons);
        }

        [Description("Couleur de fond d'un menu déroulant")]
        public Color MenuBackColor
        {
            get
            {
                return _menuBackColor;
            }
            set
            {
                if (_menuBackColor != value)
                {
                    _menuBackColor = value;
                    NotifyPropertyChanged("MenuBackColor");
                }
            }
        }

        /// <summary>
        /// MenuBackColor is checked last in ApplyCurrentStyle, but it follows the same override
        /// rule.
        /// </summary>
        private bool ShouldSerializeMenuBackColor()
        {
            return (MenuBackColor != Style.MenuBackColor);
        }

        [Description("Couleur de la bordure d'un menu déroulant")]
        public Color MenuBorderColor
        {
            get
            {
                return _menuBorderColor;
            }
            set
            {
                if (_menuBorderColor != value)
                {
                    _menuBorderColor = value;
                    NotifyPropertyChanged("MenuBorderColor");
                }
            }
        }

        private bool ShouldSerializeMenuBorderColor()
        {
            return (MenuBorderColor != Style.MenuBorderColor);
        }

        [Description("Couleur de la bordure d'un element de menu sélectionné")]
        public Color MenuItemBorderColor
        {
            get
            {
                return _menuItemBorderColor;
            }
            set
            {
                if (_menuItemBorderColor != value)
                {
                    _menuItemBorderColor = value;
                    NotifyPropertyChanged("MenuItemBorderColor");
                }
            }
        }

        private bool ShouldSerializeMenuItemBorderColor()
        {
            return (MenuItemBorderColor != Style.MenuItemBorderColor);
        }

        [Description("Début du dégradé de la marge d'un menu déroulant")]
        public Color ImageMarginGradientBeginColor
        {
            get
            {
                return _imageMarginGradientBeginColor;
            }
            set
            {
                if (_imageMarginGradientBeginColor != value)
                {
                    _imageMarginGradientBeginColor = value;
                    NotifyPropertyChanged("ImageMarginGradientBeginColor");
                }
            }
        }

        /// <summary>
        /// Each image-margin value is compared on its own, so overriding the begin colour still
        /// lets the end colour follow the reference.
        /// </summary>
        private bool ShouldSerializeImageMarginGradientBeginColor()
        {
            return (ImageMarginGradientBeginColor != Style.ImageMarginGradientBeginColor);
        }

        [Description("Fin du dégradé de la marge d'un menu déroulant")]
        public Color ImageMarginGradientEndColor
        {
            get
            {
                return _imageMarginGradientEndColor;
            }
            set
            {
                if (_imageMarginGradientEndColor != value)
                {
                    _imageMarginGradientEndColor = value;
                    NotifyPropertyChanged("ImageMarginGradientEndColor");
                }
            }
        }

        private bool ShouldSerializeImageMarginGradientEndColor()
        {
            return (ImageMarginGradientEndColor != Style.ImageMarginGradientEndColor);
        }

        [Description("Couleur de ligne verticale à droite de la marge d'un menu déroulant")]
        public Color ImageMarginRightVerticalLineColor
        {
            get
            {
                return _imageMarginRightVerticalLineColor;
            }
            set
            {
                if (_imageMarginRightVerticalLineColor != value)
                {
                    _imageMarginRightVerticalLineColor = value;
                    NotifyPropertyChanged("ImageMarginRightVerticalLineColor");
                }
            }
        }

        private bool ShouldSerializeImageMarginRightVerticalLineColor()
        {
            return (ImageMarginRightVerticalLineColor != Style.ImageMarginRightVerticalLineColor);
        }

        [Description("Couleur du bord d'un bouton selectionné")]
        public Color ButtonSelectedBorder
        {
            get
            {
                return _buttonSelectedBorderColor;
            }
            set
            {
                if (_buttonSelectedBorderColor != value)
                {
                    _buttonSelectedBorderColor = value;
                    NotifyPropertyChanged("ButtonSelectedBorder");
                }
            }
        }

        /// <summary>
        /// The four button values are independent; one can be overridden while the others track
        /// Style.
        /// </summary>
        private bool ShouldSerializeButtonSelectedBorder()
        {
            return (ButtonSelectedBorder != Style.ButtonSelectedBorder);
        }

        [Description("Debut de dégradé du fond d'un bouton selectionné")]
        public Color ButtonSelectedGradientBegin
        {
            get
            {
                return _buttonSelectedGradientBegin;
            }
            set
            {
                if (_buttonSelectedGradientBegin != value)
                {
                    _buttonSelectedGradientBegin = value;
                    NotifyPropertyChanged("ButtonSelectedGradientBegin");
                }
            }
        }

        private bool ShouldSerializeButtonSelectedGradientBegin()
        {
            return (ButtonSelectedGradientBegin != Style.ButtonSelectedGradientBegin);
        }

        [Description("Fin de dégradé du fond d'un bouton selectionné")]
        public Color ButtonSelectedGradientEnd
        {
            get
            {
                return _buttonSelectedGradientEnd;
            }
            set
            {
                if (_buttonSelectedGradientEnd != value)
                {
                    _buttonSelectedGradientEnd = value;
                    NotifyPropertyChanged("ButtonSelectedGradientEnd");
                }
            }
        }

        private bool ShouldSerializeButtonSelectedGradientEnd()
        {
            return (ButtonSelectedGradientEnd != Style.ButtonSelectedGradientEnd);
        }

        [Description("Milieu de dégradé du fond d'un bouton selectionné")]
        public Color ButtonSelectedGradientMiddle
        {
            get
            {
                return _buttonSelectedGradientMiddle;
            }
            set
            {
                if (_buttonSelectedGradientMiddle != value)
                {
                    _buttonSelectedGradientMiddle = value;
                    NotifyPropertyChanged("ButtonSelectedGradientMiddle");
                }
            }
        }

        private bool ShouldSerializeButtonSelectedGradientMiddle()
        {
            return (ButtonSelectedGradientMiddle != Style.ButtonSelectedGradientMiddle);
        }
        #endregion

        #region Internal use getter
        /// <summary>
        /// Every read evaluates StyleManager.Style.UCSecuNavNavigationStrip.MenuStyle again, so two
        /// reads may return different objects if that chain changes between them. Overriding this
        /// in a subclass redirects defaults, ApplyCurrentStyle and every ShouldSerialize check at
        /// once.
        /// </summary>
        protected virtual RalbenexMenuStyle Style
        {
            get
            {
                return StyleManager.Style.UCSecuNavNavigationStrip.MenuStyle;
            }
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; otherwise it passes this instance as the
        /// sender.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// True as soon as any of the sixteen values differs from Style; the || chain stops at the
        /// first difference. An owner can use it to decide whether to persist the whole object. It
        /// never consults _previousStyle.
        /// </summary>
        public virtual bool ShouldSerializeThis()
        {
            return ShouldSerializeButtonSelectedBorder() || ShouldSerializeButtonSelectedGradientBegin()
                   || ShouldSerializeButtonSelectedGradientEnd() || ShouldSerializeButtonSelectedGradientMiddle() || ShouldSerializeGlowActiveButtons()
                   || ShouldSerializeImageMarginGradientBeginColor() || ShouldSerializeImageMarginGradientEndColor() || ShouldSerializeImageMarginRightVerticalLineColor()
                   || ShouldSerializeMenuBackColor() || ShouldSerializeMenuBorderColor() || ShouldSerializeMenuItemBorderColor() || ShouldSerializeMenuItemSelectedColor()
                   || ShouldSerializeMenuItemSelectedGradientTopColor() || ShouldSerializeRoundEdgesButtons() || ShouldSerializeSeparatorDarkColor() || ShouldSerializeSeparatorLightColor();
        }
    }
}
