/*
 * Holds the display style of a list view: a border and background colour, hot tracking, the text
 * shown for an empty list, and five part styles (header, group, selected, hot and inactive item),
 * each with its own colours and font style. A new instance copies its values from the global list
 * view style returned through StyleManager, unless its constructor sees on the call stack that it
 * is being built inside a Style. ApplyCurrentStyle later moves every value that still equals the
 * previously captured global value over to the current global one, then does the same in each
 * part. Part changes are re-raised as PropertyChanged on the outer object. The ShouldSerialize
 * methods let the Windows Forms designer persist only the values that differ from the global
 * style.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Style d'affichage d'un RalbenexListView
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RalbenexListViewStyle : INotifyPropertyChanged
    {
        #region Variables privées
        /// <summary>
        /// The five part styles are created in the constructor, which also subscribes to their
        /// PropertyChanged events.
        /// </summary>
        private HeaderStyle _header;
        private GroupStyle _group;
        private SelectedItemStyle _selectedItem;
        private HotItemStyle _hotItem;
        private InactiveItemStyle _inactiveItem;

        private Color _borderColor;
        private Color _backColor;
        /// <summary>
        /// The global list view style captured by the last InitializeDefaultValues or
        /// ApplyCurrentStyle call. It stays null when the instance was built without
        /// initialization, and ApplyCurrentStyle then does nothing.
        /// </summary>
        private RalbenexListViewStyle _oldStyle;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="RalbenexListViewStyle"/> class.
        /// </summary>
        public RalbenexListViewStyle() 
            : this(true)
        {
        }
        /// <summary>
        /// Overwritten by the global style's text whenever InitializeDefaultValues runs.
        /// </summary>
        private string _emptyListText = "Aucun élément à afficher";        
        /// <summary>
        /// Initializes a new instance of the <see cref="RalbenexListViewStyle"/> class.
        /// </summary>
        /// <param name="initializeValues">if set to <c>true</c> [initialize values].</param>
        internal RalbenexListViewStyle(bool initializeValues)
        {
            // The caller's request can only be turned off here, never turned on.
            if (initializeValues)
            {
                // Skipping one frame leaves out this constructor itself, so the walk starts at its
                // caller and moves outward.
                StackTrace st = new StackTrace(1);
                StackFrame[] sfs = st.GetFrames();
                foreach (StackFrame sf in sfs)
                {
                    // Any frame whose method belongs to a type assignable to Style means this
                    // object is being built as part of a Style. In that case nothing is read from
                    // StyleManager, neither here nor in the parts.
                    if (sf.GetMethod() != null && typeof(Style).IsAssignableFrom(
                        sf.GetMethod().DeclaringType))
                    {
                        initializeValues = false;
                        break;
                    }
                    // The walk ends at the first InitializeComponent frame. For example, a form's
                    // designer code that creates this style stops the search there, so
                    // initialization stays on whatever frames lie beyond it.
                    if (sf.GetMethod() != null && sf.GetMethod().Name == "InitializeComponent")
                        break;
                }
            }
            // Stays true only when initialization is skipped, because InitializeDefaultValues
            // overwrites it with the global value.
            HotTrack = true;
            if (initializeValues)
                InitializeDefaultValues();
            // Each part gets the same flag, which the stack check may have cleared. A style built
            // inside a Style therefore leaves its parts uninitialized as well.
            _header = new HeaderStyle(initializeValues);
            _group = new GroupStyle(initializeValues);
            _selectedItem = new SelectedItemStyle(initializeValues);
            _hotItem = new HotItemStyle(initializeValues);
            _inactiveItem = new InactiveItemStyle(initializeValues);         
            // Subscribing only after the parts are built means values set during their own
            // construction are not forwarded.
            _header.PropertyChanged += new PropertyChangedEventHandler(OnChildPropertyChanged);
            _group.PropertyChanged += new PropertyChangedEventHandler(OnChildPropertyChanged);
            _selectedItem.PropertyChanged += new PropertyChangedEventHandler(OnChildPropertyChanged);
            _hotItem.PropertyChanged += new PropertyChangedEventHandler(OnChildPropertyChanged);
            _inactiveItem.PropertyChanged += new PropertyChangedEventHandler(OnChildPropertyChanged);
        }
        /// <summary>
        /// A part change is re-raised under the part's full type name plus the property. For
        /// example, Header.BackColor arrives as
        /// "Ralbenex.Common.WinUI.RalbenexListViewStyle+HeaderStyle.BackColor", because nested
        /// types print with '+'.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Parts raise the event with themselves as sender, so the forwarded name uses the
            // part's runtime type.
            if (sender != null)
                NotifyPropertyChanged(sender.GetType().ToString() + "." + e.PropertyName);
        }

        /// <summary>
        /// Colours and font style of one visual part. A subclass chooses its global counterpart by
        /// overriding Style. The base returns null there, so a part without an override copies no
        /// defaults and never asks to be serialized.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public abstract class ListViewPartStyle : INotifyPropertyChanged
        {
            #region Variables privées
            private Color _backColor;
            private Color _backColorGradient;
            private Color _foreColor;
            private Color _borderColor;
            private FontStyle _fontStyle;
            #endregion
            #region Variables internes

            /// <summary>
            /// The global part captured by the last InitializeDefaultValues or ApplyCurrentStyle
            /// call. ApplyCurrentStyle uses it to tell untouched values from customized ones.
            /// </summary>
            private ListViewPartStyle _oldStyle;
            #endregion
            /// <summary>
            /// Initializes a new instance of the <see cref="ListViewPartStyle"/> class.
            /// </summary>
            public ListViewPartStyle() 
                : this(true)
            {
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ListViewPartStyle"/> class.
            /// </summary>
            public ListViewPartStyle(bool initializeDefaultValues)
            {
                // With false, the fields keep their zero values (Color.Empty and
                // FontStyle.Regular) and _oldStyle stays null.
                if (initializeDefaultValues)
                    InitializeDefaultValues();
            }
        
            /// <summary>
            /// Gets or sets the back color.
            /// </summary>
            /// <value>The color of the back.</value>
            [RefreshProperties(RefreshProperties.All)]
            [Description("Couleur d'arriere plan")]
            public Color BackColor { get { return _backColor; } set { _backColor = value; NotifyPropertyChanged("BackColor"); } }
            /// <summary>
            /// Found by the designer through the ShouldSerialize naming convention. The value is
            /// written only when a global part exists and differs: a white header background is not
            /// written if the global header background is also white.
            /// </summary>
            private bool ShouldSerializeBackColor() { return Style != null && BackColor != Style.BackColor; }
            /// <summary>
            /// Gets or sets the color of the back color gradient.
            /// </summary>
            /// <value>The color of the back color gradient.</value>
            [Description("Couleur de fin de dégradé d'arriere plan")]
            [RefreshProperties(RefreshProperties.All)]
            public Color BackColorGradient { get { return _backColorGradient; } set { _backColorGradient = value; NotifyPropertyChanged("BackColorGradient"); } }
            private bool ShouldSerializeBackColorGradient() { return Style != null && BackColorGradient != Style.BackColorGradient; }
            /// <summary>
            /// Gets or sets the color of the fore.
            /// </summary>
            /// <value>The color of the fore.</value>
            [RefreshProperties(RefreshProperties.All)]
            [Description("Couleur du texte")]
            public Color ForeColor { get { return _foreColor; } set { _foreColor = value; NotifyPropertyChanged("ForeColor"); } }
            private bool ShouldSerializeForeColor() { return Style != null && ForeColor != Style.ForeColor; }
            /// <summary>
            /// Gets or sets the color of the border.
            /// </summary>
            /// <value>The color of the border.</value>
            [RefreshProperties(RefreshProperties.All)]
            [Description("Couleur de la bordure")]
            public Color BorderColor { get { return _borderColor; } set { _borderColor = value; NotifyPropertyChanged("BorderColor"); } }
            private bool ShouldSerializeBorderColor() { return Style != null && BorderColor != Style.BorderColor; }
            /// <summary>
            /// Gets or sets the style of the font.
            /// </summary>
            /// <value>The style of the font.</value>
            [RefreshProperties(RefreshProperties.All)]
            [Description("Style de la police")]
            public FontStyle FontStyle { get { return _fontStyle; } set { _fontStyle = value; NotifyPropertyChanged("FontStyle"); } }
            private bool ShouldSerializeFontStyle() { return Style != null && FontStyle != Style.FontStyle; }
            /// <summary>
            /// Shoulds the serialize.
            /// </summary>
            /// <returns></returns>
            internal bool ShouldSerialize()
            {
                // The || operators short-circuit, so evaluation stops at the first property that
                // differs. The outer ShouldSerializeHeader and its siblings rely on this result.
                return ShouldSerializeBackColor() ||ShouldSerializeBackColorGradient() || ShouldSerializeForeColor() ||
                    ShouldSerializeBorderColor() || ShouldSerializeFontStyle();
            }
            #region Style global

            /// <summary>
            /// The global part this one follows. Subclasses read it through StyleManager on every
            /// access, so it reflects whatever global style is current at that moment.
            /// </summary>
            protected virtual RalbenexListViewStyle.ListViewPartStyle Style
            {
                get { return null; }
            }
            #endregion
            #region Initialisation des valeurs/prise en compte du style global/INotifyPropertyChanged/IDisposable
            /// <summary>
            /// Initializes the default values.
            /// </summary>
            internal virtual void InitializeDefaultValues()
            {
                // Without a global counterpart nothing is copied and _oldStyle stays null, so a
                // later ApplyCurrentStyle returns at once.
                if (Style == null)
                    return;
                BackColor = Style.BackColor;
                BackColorGradient = Style.BackColorGradient;
                ForeColor = Style.ForeColor;
                BorderColor = Style.BorderColor;
                FontStyle = Style.FontStyle;
                // Recorded after copying so that ApplyCurrentStyle can compare against the source
                // of these values.
                _oldStyle = Style;
            }
            /// <summary>
            /// Applies the current style.
            /// </summary>
            internal virtual void ApplyCurrentStyle()
            {
                // A part that was never initialized from a global style keeps all its values as
                // they are.
                if (_oldStyle == null)
                    return;
                if (Style == null)
                    return;
                // A value equal to the old global value counts as not customized. Old global
                // white, new global gray: a white background becomes gray, while a red one stays
                // red.
                if (BackColor == _oldStyle.BackColor)
                    BackColor = Style.BackColor;
                if (BackColorGradient == _oldStyle.BackColorGradient)
                    BackColorGradient = Style.BackColorGradient;
                if (ForeColor == _oldStyle.ForeColor)
                    ForeColor = Style.ForeColor;
                if (BorderColor == _oldStyle.BorderColor)
                    BorderColor = Style.BorderColor;
                if (FontStyle == _oldStyle.FontStyle)
                    FontStyle = Style.FontStyle;
                // The next call will compare against the style that was just applied.
                _oldStyle = Style;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Setters raise this after storing the new value, so handlers already read the updated
            /// property.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            #endregion


        }
        #region Classes filles

        /// <summary>
        /// Follows the header part of the global list view style.
        /// </summary>
        public class HeaderStyle : ListViewPartStyle
        {
            public HeaderStyle() { }
            public HeaderStyle(bool initializeDefaultValues) : base(initializeDefaultValues) { }
            protected override ListViewPartStyle Style
            {
                get { return StyleManager.Style.ListView.Header; }
            }
        }
        /// <summary>
        /// Bold is set after the base constructor has run, so it replaces any font style copied
        /// from the global group. If the global group is Regular, this group ends up Bold and
        /// ShouldSerializeFontStyle returns true.
        /// </summary>
        public class GroupStyle : ListViewPartStyle
        {
            public GroupStyle()
            {
                FontStyle = FontStyle.Bold;
            }
            public GroupStyle(bool initializeDefaultValues) : base(initializeDefaultValues) { FontStyle = FontStyle.Bold; }
            protected override ListViewPartStyle Style
            {
                get { return StyleManager.Style.ListView.Group; }
            }
        }
        /// <summary>
        /// Follows the selected-item part of the global list view style.
        /// </summary>
        public class SelectedItemStyle : ListViewPartStyle
        {
            public SelectedItemStyle() { }
            public SelectedItemStyle(bool initializeDefaultValues) : base(initializeDefaultValues) { }
            protected override ListViewPartStyle Style
            {
                get { return StyleManager.Style.ListView.SelectedItem; }
            }
        }
        /// <summary>
        /// Follows the hot-item part of the global list view style.
        /// </summary>
        public class HotItemStyle : ListViewPartStyle
        {
            public HotItemStyle() { }
            public HotItemStyle(bool initializeDefaultValues) : base(initializeDefaultValues) { }
            protected override ListViewPartStyle Style
            {
                get { return StyleManager.Style.ListView.HotItem; }
            }
        }
        /// <summary>
        /// Follows the inactive-item part of the global list view style.
        /// </summary>
        public class InactiveItemStyle : ListViewPartStyle
        {
            public InactiveItemStyle() { }
            public InactiveItemStyle(bool initializeDefaultValues) : base(initializeDefaultValues) { }
            protected override ListViewPartStyle Style
            {
                get { return StyleManager.Style.ListView.InactiveItem; }
            }
        }

        /// <summary>
        /// Classe contenant tout le style d'en-tête
        /// </summary>
        /// 
        [Description("Personnalise l'entête des colonnes")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HeaderStyle Header
        {
            get { return _header; }
            set { _header = value; }
        }
        /// <summary>
        /// With Content visibility the designer writes the header's individual properties. This
        /// method makes it do so only if at least one of them differs from the global header.
        /// </summary>
        private bool ShouldSerializeHeader() { return Header.ShouldSerialize(); }
        /// <summary>
        /// Classe contenant tout le style d'en-tête de groupe
        /// </summary>
        /// 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Personnalise l'entête des groupes")]
        public GroupStyle Group
        {
            get { return _group; }
            set { _group = value; }
        }
        private bool ShouldSerializeGroup() { return Group.ShouldSerialize(); }
        /// <summary>
        /// Classe contenant tout le style d'un item sélectionné
        /// </summary>
        /// 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Personnalise un element selectionné")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public SelectedItemStyle SelectedItem
        {
            get { return _selectedItem; }
            set { _selectedItem = value; }
        }
        private bool ShouldSerializeSelectedItem() { return SelectedItem.ShouldSerialize(); }

        /// <summary>
        /// Classe contenant tout le style d'un item en survol
        /// </summary>
        /// 
        [RefreshProperties(RefreshProperties.Repaint)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Personnalise un element en surbrillance au survol de la souris")]
        public HotItemStyle HotItem
        {
            get { return _hotItem; }
            set { _hotItem = value; }
        }

        private bool ShouldSerializeHotItem() { return HotItem.ShouldSerialize(); }
        /// <summary>
        /// Classe contenant tout le style d'un item sélectionné sans focus
        /// </summary>
        [Description("Personnalise un element selectionné lorsque la liste n'a pas le focus")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public InactiveItemStyle InactiveItem
        {
            get { return _inactiveItem; }
            set { _inactiveItem = value; }
        }
        private bool ShouldSerializeInactiveItem() { return InactiveItem.ShouldSerialize(); }
        /// <summary>
        /// Gets or sets a value indicating whether [hot track].
        /// </summary>
        /// <value><c>true</c> if [hot track]; otherwise, <c>false</c>.</value>
        [Description("Surbrillance au survol de la souris")]
        public bool HotTrack { get; set; }
        /// <summary>
        /// Unlike the part checks, the outer checks read Style without a null test.
        /// </summary>
        private bool ShouldSerializeHotTrack() { return HotTrack != Style.HotTrack; }
        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        /// <value>The color of the border.</value>
        [Description("Couleur de la bordure")]
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; NotifyPropertyChanged("BorderColor"); } }
        private bool ShouldSerializeBorderColor() { return BorderColor != Style.BorderColor; }
        /// <summary>
        /// Gets or sets the color of the back.
        /// </summary>
        /// <value>The color of the back.</value>
        [Description("Couleur d'arriere-plan")]
        public Color BackColor { get { return _backColor; } set { _backColor = value; NotifyPropertyChanged("BackColor"); } }
        private bool ShouldSerializeBackColor() { return BackColor != Style.BackColor; }
        /// <summary>
        /// Gets or sets the text shown when the list is empty.
        /// </summary>
        /// <value>The empty list text.</value>
        [Description("Couleur d'arriere-plan")]
        public string EmptyListText { get { return _emptyListText; } set { _emptyListText = value; NotifyPropertyChanged("EmptyListText"); } }
        /// <summary>
        /// Internal rather than private, unlike its siblings, so code outside this class can call
        /// it too.
        /// </summary>
        internal bool ShouldSerializeEmptyListText() { return EmptyListText != Style.EmptyListText; }
        /// <summary>
        /// True if any outer value or any part differs from the global style. It stops at the first
        /// difference found.
        /// </summary>
        internal bool ShouldSerialize()
        {
            return ShouldSerializeBackColor() || ShouldSerializeHotTrack() || ShouldSerializeBorderColor() ||
                ShouldSerializeHeader() || ShouldSerializeGroup() || ShouldSerializeSelectedItem() ||
                ShouldSerializeHotItem() || ShouldSerializeEmptyListText() || ShouldSerializeInactiveItem();
        }
        #endregion
        #region Style global

        /// <summary>
        /// Read again on every access, so a change of StyleManager's style is picked up by the next
        /// comparison.
        /// </summary>
        protected virtual RalbenexListViewStyle Style
        {
            get { return StyleManager.Style.ListView; }
        }
        #endregion

        #region Initialisation des valeurs/prise en compte du style global/INotifyPropertyChanged/IDisposable
        /// <summary>
        /// Initializes the default values.
        /// </summary>
        internal void InitializeDefaultValues()
        {
            // Captured before copying, matching what ApplyCurrentStyle expects. The parts are not
            // touched here, because they initialize themselves in their own constructors.
            _oldStyle = Style;
            BackColor = Style.BackColor;
            HotTrack = Style.HotTrack;
            BorderColor = Style.BorderColor;
            EmptyListText = Style.EmptyListText;
        }
        /// <summary>
        /// Applies the current style.
        /// </summary>
        /// 
        internal void ApplyCurrentStyle()
        {
            // A null reference means this object never copied from the global style, and the early
            // return skips the parts as well.
            if (_oldStyle == null)
                return;
            // Only values still equal to the previous global are replaced. A custom border colour,
            // for example, survives a change of the global style.
            if (BackColor == _oldStyle.BackColor)
                BackColor = Style.BackColor;
            if (HotTrack == _oldStyle.HotTrack)
                HotTrack = Style.HotTrack;
            if (BorderColor == _oldStyle.BorderColor)
                BorderColor = Style.BorderColor;
            if (EmptyListText == _oldStyle.EmptyListText)
                EmptyListText = Style.EmptyListText;
            // Each part compares against its own captured global part, independently of the outer
            // checks above.
            Header.ApplyCurrentStyle();
            Group.ApplyCurrentStyle();
            SelectedItem.ApplyCurrentStyle();
            HotItem.ApplyCurrentStyle();
            InactiveItem.ApplyCurrentStyle();
            // Set last, after the parts, so that every comparison above used the previous global
            // style.
            _oldStyle = Style;
        }
        /// <summary>
        /// Also raised for part changes, which arrive under the names built by
        /// OnChildPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }

}
