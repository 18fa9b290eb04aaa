/*
 * Draws a WinForms TabControl entirely by itself, with gradient, shadowed and closable tabs, an
 * optional add-tab button, and a way to hide and show pages. Almost every appearance property has
 * a ShouldSerializeX/ResetX pair whose default comes from the Style object that StyleManager
 * supplies for the current DisplayLevel. InitializeDefaultValues resets all of them, while
 * ApplyCurrentStyle, run on StyleManager.StyleChanged or the first time the control becomes
 * visible, moves to the new style only the properties still equal to the previous style's values.
 * When ConstantTab is false, WndProc answers hit tests, left clicks and TCM_GETITEMRECT from
 * CalcItemRect, so the native control uses the tab widths that CalcItemSize measures. OnPaint
 * draws the add button, the inactive tabs and then the selected tab, while mouse tracking records
 * the hot tab and the hot close and add areas that DrawTab and OnMouseDown read back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Ralbenex.Common;
using Ralbenex.Common.WinUI.Enumerations;
using Ralbenex.Common.WinUI.Interop;
using Ralbenex.Common.Events;

using Ralbenex.Common.WinUI.Design;
using Ralbenex.Common.WinUI.Properties;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Tab control that owns all of its drawing, tab widths and close/add interaction. The field
    /// initializers below are only provisional values, because the constructor's
    /// InitializeDefaultValues call overwrites each property from Style.
    /// </summary>
    [Docking(DockingBehavior.Ask)]
    [ToolboxBitmap(typeof(TabControl))]
    public class RalbenexTabControl : TabControl
    {
        #region GestionNotificationStyle

        // Fields
        private RalbenexTabControlStyle _defaultStyle;
        /// <summary>
        /// Set in OnHandleCreated and consumed by the first OnVisibleChanged that finds the control
        /// visible, so ApplyCurrentStyle runs once per handle creation.
        /// </summary>
        private bool _handleJustCreated;
        /// <summary>
        /// Style whose values the properties were last reset to. ApplyCurrentStyle compares current
        /// values against it to tell untouched properties from customized ones, and DisplayLevel
        /// checks it for null before choosing between ApplyCurrentStyle and a full reset.
        /// </summary>
        private RalbenexTabControlStyle _previousStyle;
        /// <summary>
        /// When false, ApplyCurrentStyle returns at once and the fixed _defaultStyle, if one was
        /// built, becomes the source of defaults.
        /// </summary>
        private bool _supportStyles = true;

        /// <summary>
        /// Unbrowsable twin of SupportStyles. SupportStyles is marked
        /// DesignerSerializationVisibility.Hidden, so this property is the one the designer can
        /// persist.
        /// </summary>
        [Browsable(false), DefaultValue(true)]
        public bool _SupportStyles
        {
            get
            {
                return SupportStyles;
            }
            set
            {
                SupportStyles = value;
            }
        }

        // Methods
        public void EnableStyleNotifications(bool value)
        {
            // Changes only the flag. Unlike the SupportStyles setter, it neither swaps the fixed
            // default style nor resets any property; it only decides whether later
            // ApplyCurrentStyle calls do anything.
            _supportStyles = value;
        }
        // Properties
        [DefaultValue(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Active ou désactive le support des Styles")]
        public bool SupportStyles
        {
            get
            {
                return _supportStyles;
            }
            set
            {
                // Acts only on a real change, so assigning the current value keeps customized
                // properties intact.
                if (_supportStyles != value)
                {
                    _supportStyles = value;
                    if (_supportStyles)
                    {
                        // With styles on, _defaultStyle must be null so that the Style property
                        // follows StyleManager and DisplayLevel.
                        _defaultStyle = null;
                    }
                    else
                    {
                        // With styles off, one fixed style built from a new Style instance becomes
                        // the only source of defaults, and StyleManager changes are no longer
                        // applied.
                        _defaultStyle = new RalbenexTabControlStyle(new Style());
                    }
                    // Every property is reset from the newly chosen source, so customized values
                    // are lost on either switch.
                    InitializeDefaultValues();
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Marks the handle as new so the next visible OnVisibleChanged applies the current
            // style once.
            _handleJustCreated = true;
            // While _lockLayout is true, OnPaint returns immediately, so nothing is painted while
            // the base class builds the native window.
            _lockLayout = true;
            base.OnHandleCreated(e);
            _lockLayout = false;
            // Paired with the removal in OnHandleDestroyed, so subscriptions stay balanced when
            // the handle is destroyed and created again.
            StyleManager.StyleChanged += new EventHandler(OnStyleChanged);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Only the first transition to visible after a handle creation applies the style;
            // later hide and show cycles do nothing here.
            if (Visible && _handleJustCreated)
            {
                _handleJustCreated = false;
                ApplyCurrentStyle();
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // StyleChanged is reached through the StyleManager type name. Detaching before the
            // base call stops it from keeping this control reachable after the handle is gone.
            StyleManager.StyleChanged -= new EventHandler(OnStyleChanged);
            base.OnHandleDestroyed(e);
        }
        #endregion

        #region FICHIER XML

        // Fields
        [DllImport("user32.dll", EntryPoint = "GetClassName", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        /// <summary>
        /// CalcItemRect uses this to send UDM_GETPOS to the native scroll arrows; the position
        /// comes back in the low word of the result.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Fixed size for every tab icon. The constructor copies it from ImageTabClose, so icons
        /// are drawn at the close image's size whatever their own size is.
        /// </summary>
        private Size _imageIconSize = Size.Empty;
        /// <summary>
        /// Index of the tab under the mouse, or -1 for none. DoMouseTracking sets it, and it is
        /// cleared on mouse enter, on mouse leave and after a selection change.
        /// </summary>
        private int _hotTabIndex = -1;
        /// <summary>
        /// Window handle of the native msctls_updown32 scroll arrows, captured from
        /// WM_PARENTNOTIFY. It stays IntPtr.Zero until the native control creates them.
        /// </summary>
        private IntPtr _navButtonsHandle = IntPtr.Zero;
        /// <summary>
        /// Copy of the add-button outline from the last paint, owned by this control. It is
        /// disposed before each replacement and in Dispose, and GetAddRectHovered hit-tests against
        /// it.
        /// </summary>
        private GraphicsPath _pathAddHover = null;
        /// <summary>
        /// True while the pointer is over the close image of the hot tab. _isActiveCloseRectHot is
        /// the same for the selected tab, and both are recomputed on each mouse move.
        /// </summary>
        private bool _isCloseRectHot;
        private bool _isActiveCloseRectHot;
        /// <summary>
        /// Close-image bounds recorded by DrawTab during the last paint. Mouse tracking tests
        /// against these, so they reflect the layout as of the most recent paint.
        /// </summary>
        private Rectangle _hotTabCloseRect;
        private Rectangle _activeTabCloseRect;
        /// <summary>
        /// Hover state and bounds of the add button. PaintAddTabPage stores the bounds, and the
        /// flag is cleared once a click has created a page.
        /// </summary>
        private bool _isAddRectHot;
        private Rectangle _addRectangle;
        /// <summary>
        /// Toggled on every real RightToLeftLayout change. While it is true, icons entering the
        /// control through Add or IconChanged are flipped horizontally to match the mirrored
        /// layout.
        /// </summary>
        private bool _rotate = false;
        /// <summary>
        /// While true, OnPaint draws nothing. It is set around the base handle creation and around
        /// the insertion in CreateNewTabPage.
        /// </summary>
        private bool _lockLayout;
        #endregion


        #region Evénements

        /// <summary>
        /// Raised by CreateNewTabPage before a page is built. Handlers can cancel, or supply a
        /// title and an icon, through NewTabArgs.
        /// </summary>
        [Category("Ralbenex"), Description("CreateNewTab")]
        public event EventHandler<NewTabArgs> CreateNewTab;
        /// <summary>
        /// Raised after the new page has been added, titled and selected.
        /// </summary>
        [Category("Ralbenex"), Description("NewTabCreated")]
        public event EventHandler<ItemEventArgs<TabPage>> NewTabCreated;
        /// <summary>
        /// Raised after a close click has removed the selected page. The index is the position the
        /// page held before removal.
        /// </summary>
        [Category("Ralbenex"), Description("TabPageClosed")]
        public event TabPageEventHandler TabPageClosed;
        /// <summary>
        /// Raised before removal. Setting Cancel leaves the page in place and ends OnMouseDown
        /// without raising MouseDown.
        /// </summary>
        [Category("Ralbenex"), Description("TabPageClosing")]
        public event TabPageEventHandler TabPageClosing;
        #endregion

        #region Propriétés

        /// <summary>
        /// When false, DrawTab never paints the selected tab in its hover state.
        /// </summary>
        private bool _hotTrackActiveTab = true;

        private Color _activeBorderColor = Color.FromArgb(127, 157, 185);
        private Color _backColor = Color.Empty;
        private int _constantTabSize = 100;
        private Color _firstActiveColor = Color.FromArgb(239, 247, 253);
        private Color _firstInactiveColor = Color.FromArgb(191, 211, 237);
        /// <summary>
        /// These initializers read StyleManager.Style when the instance is built, before the
        /// constructor body runs.
        /// </summary>
        private Font _font = StyleManager.Style.FontsNormal;
        private Color _hoverTabFirstBackColor = StyleManager.Style.RalbenexTabControl1.HoverTabFirstBackColor;
        private Color _hoverTabLastBackColor = StyleManager.Style.RalbenexTabControl1.HoverTabLastBackColor;
        private Color _hoverTabTextColor = Color.Black;
        private Color _activeTabTextColor = Color.Black;
        private Color _inactiveBorderColor = Color.FromArgb(127, 157, 185);
        private Color _lastActiveColor = Color.FromArgb(191, 211, 237);
        private Color _lastInactiveColor = Color.FromArgb(191, 211, 237);
        private Image _newTabIcon;
        private int _nbTabMax = 100;
        /// <summary>
        /// Fallback returned by NewTabIcon while no icon has been assigned; it is converted from
        /// the resource icon once per instance.
        /// </summary>
        private Image _defaultNewTabIcon = Resources.AddSession.ToBitmap();
        private Color _shadowColor = StyleManager.Style.RalbenexTabControl1.ShadowActiveTabColor;
        private int _shadowSize = StyleManager.Style.RalbenexTabControl1.ShadowSize;
        private bool _showIcon = true;
        private int _cornerSize = 3;
        private GradientDirection _tabGradientDirection = GradientDirection.Vertical;
        /// <summary>
        /// A value of 0 means the strip height is taken from the gap above DisplayRectangle (see
        /// GetTabHeightCorrected).
        /// </summary>
        private int _tabHeight = 18;
        /// <summary>
        /// Stays Color.Empty until ResetTabPageBackColor, called from InitializeDefaultValues,
        /// copies the style's value.
        /// </summary>
        private Color _tabPageBackColor;
        private ContentAlignment _textAlignment = ContentAlignment.MiddleLeft;
        private Color _textColor = SystemColors.ControlText;

        [Category("Appearance"), Description("Définit si l'onglet actif est concerné par les changement de couleurs/polices du HotTrack.")]
        public bool HotTrackActiveTab
        {
            get { return _hotTrackActiveTab; }
            set
            {
                if (_hotTrackActiveTab != value)
                {
                    _hotTrackActiveTab = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Designer naming convention: for a property X, a ShouldSerializeX method and a ResetX
        /// method let the designer persist X only when it differs from the current Style, and offer
        /// Reset in the property grid. Here the pair covers the inherited HotTrack.
        /// </summary>
        private bool ShouldSerializeHotTrack()
        {
            return (this.HotTrack != this.Style.HotTrack);
        }

        /// <summary>
        /// Also called from InitializeDefaultValues and ApplyCurrentStyle to pull HotTrack from
        /// Style.
        /// </summary>
        public void ResetHotTrack()
        {
            this.HotTrack = this.Style.HotTrack;
        }

        #region HotTrackActiveTab
        // Methods
        /// <summary>
        /// ShouldSerializeHotTrackActiveTab
        /// </summary>
        private bool ShouldSerializeHotTrackActiveTab()
        {
            return (HotTrackActiveTab != Style.HotTrackActiveTab);
        }

        /// <summary>
        /// ResetHotTrackActiveTab
        /// </summary>
        public void ResetHotTrackActiveTab()
        {
            HotTrackActiveTab = Style.HotTrackActiveTab;
        }
        #endregion


        #region ActiveBorderColor

        [Category("Appearance"), Description("Obtient ou définit la couleur pour la bordure des tabs actifs et de la page active.")]
        public Color ActiveBorderColor
        {
            get
            {
                return _activeBorderColor;
            }
            set
            {
                // There is no equality check, so every assignment repaints, even when the color is
                // unchanged.
                _activeBorderColor = value;
                Invalidate();
            }
        }

        private bool ShouldSerializeActiveBorderColor()
        {
            return (ActiveBorderColor != Style.ActiveBorderColor);
        }

        public void ResetActiveBorderColor()
        {
            ActiveBorderColor = Style.ActiveBorderColor;
        }
        #endregion



        #region ActiveFont

        private Font _activeFont;

        [Category("Appearance"), Description("Obtient ou définit la police de caractères des tabs actifs.")]
        public Font ActiveFont
        {
            get
            {
                // Falls back to Font while no active font has been set. ShouldSerializeActiveFont
                // therefore compares this effective font, not the stored field.
                if (_activeFont == null)
                {
                    return Font;
                }

                return _activeFont;
            }
            set
            {
                if (_activeFont != value)
                {
                    _activeFont = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// ShouldSerializeActiveFont
        /// </summary>
        private bool ShouldSerializeActiveFont()
        {
            return (ActiveFont != Style.ActiveFont);
        }

        /// <summary>
        /// ResetActiveFont
        /// </summary>
        public void ResetActiveFont()
        {
            // If the style's ActiveFont is null, the field becomes null and the getter falls back
            // to Font again.
            ActiveFont = Style.ActiveFont;
        }
        #endregion

        #region AllowTabClosing
        // Fields
        private bool _allowTabClosing;

        [Category("Appearance"), Description("Obtient ou définit si l'on peux fermer les TabPages.")]
        public bool AllowTabClosing
        {
            get
            {
                return _allowTabClosing;
            }
            set
            {
                if (_allowTabClosing != value)
                {
                    // Drawing and clicking read this flag together with ImageTabClose and NbTabMin
                    // to decide whether close images appear and respond.
                    _allowTabClosing = value;
                    Invalidate();
                }
            }
        }

        // Methods
        /// <summary>
        /// ShouldSerializeAllowTabClosing
        /// </summary>
        private bool ShouldSerializeAllowTabClosing()
        {
            return (AllowTabClosing != Style.AllowTabClosing);
        }

        /// <summary>
        /// ResetAllowTabClosing
        /// </summary>
        public void ResetAllowTabClosing()
        {
            AllowTabClosing = Style.AllowTabClosing;
        }
        #endregion

        #region BackgroundColor

        [Category("Appearance"), Description("Obtient ou définit la couleur de fond.")]
        public Color BackgroundColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                if (_backColor != value)
                {
                    _backColor = value;
                    // A transparent background is resolved from the nearest non-transparent
                    // ancestor. Clearing the cache forces that ancestor to be looked up again on
                    // the next paint.
                    if (_backColor == Color.Transparent)
                    {
                        firstParentWithoutTransparentColor = null;
                    }
                    Invalidate();
                }
            }
        }
        private bool ShouldSerializeBackgroundColor()
        {
            return (BackgroundColor != Style.BackgroundColor);
        }
        public void ResetBackgroundColor()
        {
            BackgroundColor = Style.BackgroundColor;
        }
        #endregion

        #region ConstantTab

        private bool _constantTab;

        [Category("Appearance"), Description("Obtient ou définit si les onglets ralbenex ont une taille constante.")]
        public bool ConstantTab
        {
            get
            {
                return _constantTab;
            }
            set
            {
                if (_constantTab != value)
                {
                    // Besides storing the flag, this changes SizeMode and DrawMode. WndProc's own
                    // layout and hit testing run only while the flag is false.
                    _constantTab = value;
                    InitialiserTab();
                }
            }
        }

        /// <summary>
        /// Selects fixed-size owner-draw tabs when ConstantTab is true and normal sizing otherwise.
        /// It runs in the constructor before InitializeComponent and on every ConstantTab change.
        /// </summary>
        private void InitialiserTab()
        {
            if (ConstantTab)
            {
                this.SizeMode = TabSizeMode.Fixed;
                this.DrawMode = TabDrawMode.OwnerDrawFixed;
            }
            else
            {
                this.SizeMode = TabSizeMode.Normal;
                this.DrawMode = TabDrawMode.Normal;
            }
        }
        private bool ShouldSerializeConstantTab()
        {
            return (ConstantTab != Style.ConstantTab);
        }
        public void ResetConstantTab()
        {
            ConstantTab = Style.ConstantTab;
        }
        #endregion

        #region ConstantTabSize
        [Category("Appearance"), Description("Obtient ou définit la taille du texte dans les onglets si la taille est contante ConstantTab = true.")]
        public int ConstantTabSize
        {
            get { return _constantTabSize; }
            set
            {
                if (_constantTabSize != value)
                {
                    // Only the ItemSize width changes and the current tab height is kept; WinForms
                    // uses that width when SizeMode is Fixed.
                    this.ItemSize = new Size(value, this.ItemSize.Height);
                    _constantTabSize = value;
                }
            }
        }

        private bool ShouldSerializeConstantTabSize()
        {
            return (ConstantTabSize != Style.ConstantTabSize);
        }

        public void ResetConstantTabSize()
        {
            ConstantTabSize = Style.ConstantTabSize;
        }
        #endregion

        #region DisplayLevel

        /// <summary>
        /// Unbrowsable twin of DisplayLevel. DisplayLevel is marked
        /// DesignerSerializationVisibility.Hidden, so this property is the one the designer can
        /// persist.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(ControlDisplayLevel), "Level1")]
        public virtual ControlDisplayLevel _DisplayLevel
        {
            get
            {
                return DisplayLevel;
            }

            set
            {
                DisplayLevel = value;
            }
        }


        // Fields
        private ControlDisplayLevel _displayLevel = ControlDisplayLevel.Level1;

        // Properties
        [DefaultValue(typeof(ControlDisplayLevel), "Level1"), Category("Ralbenex"), Description("Mode de présentation de la datagrid : le thème de couleur appliqué à la grille dépend de ce niveau."), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ControlDisplayLevel DisplayLevel
        {
            get
            {
                return _displayLevel;
            }
            set
            {
                if (_displayLevel != value)
                {
                    _displayLevel = value;
                    // Once a style has been recorded, only properties still matching it move to
                    // the new level's style, so customizations survive. Otherwise every property
                    // is reset.
                    if (_previousStyle != null)
                    {
                        ApplyCurrentStyle();
                        Invalidate();
                    }
                    else
                    {
                        InitializeDefaultValues();
                    }
                }
            }
        }
        #endregion


        #region FirstActiveColor

        [Category("Appearance"), Description("Obtient ou définit la première couleur pour l'onglet courant.")]
        public Color FirstActiveColor
        {
            get
            {
                return _firstActiveColor;
            }
            set
            {
                _firstActiveColor = value;
                Invalidate();
            }
        }

        private bool ShouldSerializeFirstActiveColor()
        {
            return (FirstActiveColor != Style.FirstActiveColor);
        }

        public void ResetFirstActiveColor()
        {
            FirstActiveColor = Style.FirstActiveColor;
        }
        #endregion

        #region FirstInactiveColor

        [Category("Appearance"), Description("Obtient ou définit la première couleur pour les onglets inactifs.")]
        public Color FirstInactiveColor
        {
            get
            {
                return _firstInactiveColor;
            }
            set
            {
                _firstInactiveColor = value;
                Invalidate();
            }
        }

        // Methods
        private bool ShouldSerializeFirstInactiveColor()
        {
            return (FirstInactiveColor != Style.FirstInactiveColor);
        }

        public void ResetFirstInactiveColor()
        {
            FirstInactiveColor = Style.FirstInactiveColor;
        }
        #endregion

        #region Font
        [Category("Appearance"), Description("Obtient ou définit la police de caractère.")]
        public new Font Font
        {
            get
            {
                // Redeclared to attach designer attributes; it reads and writes base.Font. That
                // font is the fallback for ActiveFont, HoverTabFont and InactiveFont and the base
                // width measure in CalcItemSize.
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        private bool ShouldSerializeFont()
        {
            return (base.Font != Style.Font);
        }
        /// <summary>
        /// Hides the inherited ResetFont, so a reset goes to the style's font rather than to the
        /// ambient font.
        /// </summary>
        public new void ResetFont()
        {
            Font = Style.Font;
        }
        #endregion

        #region Onglets cachés

        /// <summary>
        /// Pages taken out of TabPages by HideTabPage or HideAll. Each one keeps its former index
        /// in its Tag until it is shown again.
        /// </summary>
        private List<TabPage> _hiddenTabPages;

        public List<TabPage> HiddenTabPages
        {
            get
            {
                // Created on first access, so callers never get null.
                if (_hiddenTabPages == null)
                {
                    _hiddenTabPages = new List<TabPage>();
                }

                return _hiddenTabPages;
            }
        }

        #endregion

        #region HoverTabFirstBackColor

        [Category("Appearance"), Description("Obtient ou définit la première couleur de fond sur le survol.")]
        public Color HoverTabFirstBackColor
        {
            get
            {
                return _hoverTabFirstBackColor;
            }
            set
            {
                _hoverTabFirstBackColor = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeHoverTabFirstBackColor()
        {
            return (HoverTabFirstBackColor != Style.HoverTabFirstBackColor);
        }
        public void ResetHoverTabFirstBackColor()
        {
            HoverTabFirstBackColor = Style.HoverTabFirstBackColor;
        }
        #endregion

        #region HoverTabLastBackColor

        [Category("Appearance"), Description("Obtient ou définit la deuxième couleur de fond sur le survol.")]
        public Color HoverTabLastBackColor
        {
            get
            {
                return _hoverTabLastBackColor;
            }
            set
            {
                _hoverTabLastBackColor = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeHoverTabLastBackColor()
        {
            return (HoverTabLastBackColor != Style.HoverTabLastBackColor);
        }
        public void ResetHoverTabLastBackColor()
        {
            HoverTabLastBackColor = Style.HoverTabLastBackColor;
        }
        #endregion

        #region HoverTabFont
        // Fields
        private Font _hoverTabFont;

        [Category("Appearance"), Description("Obtient ou définit la police de caractères sur le survol.")]
        public Font HoverTabFont
        {
            get
            {
                if (_hoverTabFont == null)
                {
                    // Falls back to Font while no hover font has been set, just as ActiveFont and
                    // InactiveFont do.
                    return Font;
                }

                return _hoverTabFont;
            }
            set
            {
                if (_hoverTabFont != value)
                {
                    _hoverTabFont = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// ShouldSerializeHoverTabFont
        /// </summary>
        private bool ShouldSerializeHoverTabFont()
        {
            return (HoverTabFont != Style.HoverTabFont);
        }

        /// <summary>
        /// ResetHoverTabFont
        /// </summary>
        public void ResetHoverTabFont()
        {
            HoverTabFont = Style.HoverTabFont;
        }
        #endregion

        #region HoverTabTextColor

        [Category("Appearance"), Description("Obtient ou définit la couleur du texte sur le survol.")]
        public Color HoverTabTextColor
        {
            get
            {
                return _hoverTabTextColor;
            }
            set
            {
                _hoverTabTextColor = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeHoverTabTextColor()
        {
            return (HoverTabTextColor != Style.HoverTabTextColor);
        }
        public void ResetHoverTabTextColor()
        {
            HoverTabTextColor = Style.HoverTabTextColor;
        }
        #endregion


        #region ActiveTabTextColor

        [Category("Appearance"), Description("Obtient ou définit la couleur du texte sur le survol.")]
        public Color ActiveTabTextColor
        {
            get
            {
                return _activeTabTextColor;
            }
            set
            {
                if (_activeTabTextColor != value)
                {
                    _activeTabTextColor = value;
                    Invalidate();
                }
            }
        }
        private bool ShouldSerializeActiveTabTextColor()
        {
            return (ActiveTabTextColor != Style.ActiveTabTextColor);
        }
        public void ResetActiveTabTextColor()
        {
            ActiveTabTextColor = Style.ActiveTabTextColor;
        }
        #endregion



        #region ImageTabClose
        // Fields
        private Image _imgClose;

        // Properties
        [Category("Appearance"), Description("Obtient ou définit l'image de fermeture des onglets.")]
        public Image ImageTabClose
        {
            get
            {
                if (_imgClose == null)
                {
                    // With no explicit image, the current style's image is returned, so after a
                    // style change this reads the new style's image.
                    return Style.ImageTabClose;
                }
                else
                {
                    return _imgClose;
                }
            }
            set
            {
                if ((_imgClose != value) && (Style.ImageTabClose != value))
                {
                    _imgClose = value;
                    Invalidate();
                }
            }
        }

        // Methods
        private bool ShouldSerializeImageTabClose()
        {
            // Persisted only when an explicit image is stored and ControlTools.ImageEquals does
            // not match it to the style's image.
            return ((_imgClose != null) && !ControlTools.ImageEquals(_imgClose, Style.ImageTabClose));
        }

        private void ResetImageTabClose()
        {
            ImageTabClose = Style.ImageTabClose;
        }
        #endregion

        #region ImageTabCloseHover
        // Fields
        private Image _imgCloseHover;

        // Properties
        [Category("Appearance"), Description("Obtient ou définit l'image de fermeture des onglets sur le survol.")]
        public Image ImageTabCloseHover
        {
            get
            {
                if (_imgCloseHover == null)
                {
                    // Same fallback as ImageTabClose: the style's hover image is used until an
                    // explicit one is set.
                    return Style.ImageTabCloseHover;
                }
                else
                {
                    return _imgCloseHover;
                }
            }
            set
            {
                if (_imgCloseHover != value)
                {
                    _imgCloseHover = value;
                    Invalidate();
                }
            }
        }

        // Methods
        private bool ShouldSerializeImageTabCloseHover()
        {
            return ((_imgCloseHover != null) && !ControlTools.ImageEquals(_imgCloseHover, Style.ImageTabCloseHover));
        }

        private void ResetImageTabCloseHover()
        {
            ImageTabCloseHover = Style.ImageTabCloseHover;
        }
        #endregion

        #region InactiveBorderColor

        [Category("Appearance"), Description("Obtient ou définit la couleur de la bordure des Tabs inactifs.")]
        public Color InactiveBorderColor
        {
            get
            {
                return _inactiveBorderColor;
            }
            set
            {
                _inactiveBorderColor = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeInactiveBorderColor()
        {
            return (InactiveBorderColor != Style.InactiveBorderColor);
        }
        public void ResetInactiveBorderColor()
        {
            InactiveBorderColor = Style.InactiveBorderColor;
        }
        #endregion

        #region InactiveFont

        private Font _inactiveFont;

        [Category("Appearance"), Description("Obtient ou définit la police de caractères des Tabs inactifs.")]
        public Font InactiveFont
        {
            get
            {
                if (_inactiveFont == null)
                {
                    // Falls back to Font when no inactive font has been set.
                    return Font;
                }

                return _inactiveFont;
            }
            set
            {
                _inactiveFont = value;
                Invalidate();
            }
        }

        // Methods
        private bool ShouldSerializeInactiveFont()
        {
            return (InactiveFont != Style.InactiveFont);
        }

        public void ResetInactiveFont()
        {
            InactiveFont = Style.InactiveFont;
        }
        #endregion

        #region LastActiveColor

        [Category("Appearance"), Description("Obtient ou définit la couleur de fond sombre pour l'onglet courant.")]
        public Color LastActiveColor
        {
            get
            {
                return _lastActiveColor;
            }
            set
            {
                _lastActiveColor = value;
                Invalidate();
            }
        }

        private bool ShouldSerializeLastActiveColor()
        {
            return (LastActiveColor != Style.LastActiveColor);
        }

        public void ResetLastActiveColor()
        {
            LastActiveColor = Style.LastActiveColor;
        }
        #endregion

        #region LastInactiveColor

        [Category("Appearance"), Description("Obtient ou définit la couleur de fond sombre pour les onglets inactifs.")]
        public Color LastInactiveColor
        {
            get
            {
                return _lastInactiveColor;
            }
            set
            {
                _lastInactiveColor = value;
                Invalidate();
            }
        }

        // Methods
        private bool ShouldSerializeLastInactiveColor()
        {
            return (LastInactiveColor != Style.LastInactiveColor);
        }

        public void ResetLastInactiveColor()
        {
            LastInactiveColor = Style.LastInactiveColor;
        }
        #endregion

        #region Margin

        [Category("Appearance"), Description("Obtient ou définit la propriété Margin.")]
        public new Padding Margin
        {
            get
            {
                return base.Margin;
            }
            set
            {
                base.Margin = value;
            }
        }
        private bool ShouldSerializeMargin()
        {
            return (Margin != Style.Margin);
        }

        public void ResetMargin()
        {
            Margin = Style.Margin;
        }
        #endregion

        #region NbTabMax

        [Category("Appearance"), Description("Obtient ou définit le nombre maximal de tabpages.")]
        public int NbTabMax
        {
            get
            {
                return _nbTabMax;
            }
            set
            {
                // Not validated. CreateNewTabPage refuses new pages once the page count reaches
                // this value.
                _nbTabMax = value;
            }
        }
        private bool ShouldSerializeNbTabMax()
        {
            return (NbTabMax != Style.NbTabMax);
        }
        public void ResetNbTabMax()
        {
            NbTabMax = Style.NbTabMax;
        }
        #endregion

        #region NbTabMin
        // Fields
        private int _nbTabMin;

        // Properties
        [Category("Appearance"), Description("Obtient ou définit le nombre minimal de tabpages.")]
        public int NbTabMin
        {
            get
            {
                return _nbTabMin;
            }
            set
            {
                // Not validated. Close images appear and respond only while the page count exceeds
                // this value, so a value of 1 keeps at least one page.
                _nbTabMin = value;
            }
        }

        // Methods
        private bool ShouldSerializeNbTabMin()
        {
            return (NbTabMin != Style.NbTabMin);
        }

        public void ResetNbTabMin()
        {
            NbTabMin = Style.NbTabMin;
        }
        #endregion

        #region NewTab

        // Fields
        private bool _newTab;

        // Properties
        [Category("Appearance"), Description("Obtient ou définit si on affiche un nouvel onglet permettant de créer de nouveaux onglets.")]
        internal bool NewTab
        {
            get
            {
                // PaintAddTabPage draws the add button only while this is true. The property is
                // internal, so other assemblies change it only through the style and ResetNewTab.
                return _newTab;
            }
            set
            {
                _newTab = value;
            }
        }

        // Methods
        private bool ShouldSerializeNewTab()
        {
            return (NewTab != Style.NewTab);
        }

        public void ResetNewTab()
        {
            NewTab = Style.NewTab;
        }
        #endregion

        #region NewTabIcon

        [Category("Appearance"), Description("Obtient ou définit l'icône de création de nouveaux onglets.")]
        internal Image NewTabIcon
        {
            get
            {
                // Falls back to the icon taken from the AddSession resource.
                if (_newTabIcon == null)
                {
                    return _defaultNewTabIcon;
                }

                return _newTabIcon;
            }
            set
            {
                _newTabIcon = value;
            }
        }

        private bool ShouldSerializeNewTabIcon()
        {
            return ((_newTabIcon != null) && !ControlTools.ImageEquals(_newTabIcon, Style.NewTabIcon));
        }

        public void ResetNewTabIcon()
        {
            NewTabIcon = Style.NewTabIcon;
        }

        #endregion

        #region RightToLeft
        [Category("Appearance"), Description("Obtient ou définit si les onglets vont de la droite vers la gauche."), Browsable(false)]
        public override RightToLeft RightToLeft
        {
            // Always reports No and ignores assignments, so mirroring is driven by
            // RightToLeftLayout.
            get { return RightToLeft.No; }
            set
            {

            }
        }

        /// <summary>
        /// Besides setting the base property, a real change mirrors the icons of every
        /// RalbenexTabPage already in the control.
        /// </summary>
        [Category("Appearance"), Description("Obtient ou définit si le layout va de la droite vers la gauche.")]
        public override bool RightToLeftLayout
        {
            get
            {
                return base.RightToLeftLayout;
            }
            set
            {
                if (value != base.RightToLeftLayout)
                {
                    // The flip state toggles only on a real change, so two changes restore the
                    // icons to their original orientation.
                    _rotate = !_rotate;
                    foreach (TabPage tab in this.TabPages)
                    {
                        RalbenexTabPage ralbenexTab = tab as RalbenexTabPage;
                        if (ralbenexTab != null)
                        {
                            // RotateFlip changes the Image object in place, so anything else
                            // holding the same Image sees it mirrored too.
                            if (ralbenexTab.ImageIcon != null)
                                ralbenexTab.ImageIcon.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
                        }
                    }
                }
                // The base property is set even when the value is unchanged.
                base.RightToLeftLayout = value;
            }
        }
        private bool ShouldSerializeRightToLeftLayout()
        {
            return (RightToLeftLayout != Style.RightToLeftLayout);
        }

        public void ResetRightToLeftLayout()
        {
            RightToLeftLayout = Style.RightToLeftLayout;
        }
        #endregion

        #region ShadowActiveTab

        private bool _shadowActiveTab;

        [Category("Appearance"), Description("Obtient ou définit si l'on applique une ombre à l'onglet actif.")]
        public bool ShadowActiveTab
        {
            get
            {
                return _shadowActiveTab;
            }
            set
            {
                if (_shadowActiveTab != value)
                {
                    _shadowActiveTab = value;
                    Invalidate();
                }
            }
        }
        private bool ShouldSerializeShadowActiveTab()
        {
            return (ShadowActiveTab != Style.ShadowActiveTab);
        }

        public void ResetShadowActiveTab()
        {
            ShadowActiveTab = Style.ShadowActiveTab;
        }
        #endregion

        #region ShadowActiveTabColor
        // Methods
        private bool ShouldSerializeShadowActiveTabColor()
        {
            return (ShadowActiveTabColor != Style.ShadowActiveTabColor);
        }

        [Category("Appearance"), Description("Obtient ou définit la couleur de l'ombre de l'onglet actif.")]
        public Color ShadowActiveTabColor
        {
            get
            {
                return _shadowColor;
            }
            set
            {
                if (_shadowColor != value)
                {
                    _shadowColor = value;
                    Invalidate();
                }
            }
        }

        public void ResetShadowActiveTabColor()
        {
            ShadowActiveTabColor = Style.ShadowActiveTabColor;
        }
        #endregion

        #region ShadowSize

        [Category("Appearance"), Description("Obtient ou définit la taille de l'ombre.")]
        public int ShadowSize
        {
            get
            {
                return _shadowSize;
            }
            set
            {
                // Used as an offset: the shadow copy of the selected tab's outline is moved this
                // many pixels up and left.
                _shadowSize = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeShadowSize()
        {
            return (ShadowSize != Style.ShadowSize);
        }
        public void ResetShadowSize()
        {
            ShadowSize = Style.ShadowSize;
        }
        #endregion

        #region ShowIcon

        [Category("Appearance"), Description("Obtient ou définit si on affiche une icône sur l'onglet, faux sinon.")]
        public bool ShowIcon
        {
            get
            {
                return _showIcon;
            }
            set
            {
                // Nothing is repainted here. The value affects icons from the next paint on, and
                // decides which page type CreateNewTabPage builds.
                _showIcon = value;
            }
        }
        private bool ShouldSerializeShowIcon()
        {
            return (ShowIcon != Style.ShowIcon);
        }
        public void ResetShowIcon()
        {
            ShowIcon = Style.ShowIcon;
        }
        #endregion

        /// <summary>
        /// Source of all defaults: the fixed _defaultStyle while styles are disabled, otherwise the
        /// StyleManager style for DisplayLevel. Virtual, so derived controls can supply their own.
        /// </summary>
        protected virtual RalbenexTabControlStyle Style
        {
            get
            {
                if (_defaultStyle != null)
                {
                    return _defaultStyle;
                }

                // Level2 maps to RalbenexTabControl2; every other level, Level1 included, maps to
                // RalbenexTabControl1.
                switch (DisplayLevel)
                {
                    case ControlDisplayLevel.Level2:
                        return StyleManager.Style.RalbenexTabControl2;

                    default:
                        return StyleManager.Style.RalbenexTabControl1;
                }
            }
        }

        #region TabCornerSize

        [Category("Appearance"), Description("Obtient ou définit la taille des coins des Onglets si ce ne sont pas des angles droits.")]
        public int TabCornerSize
        {
            get
            {
                return _cornerSize;
            }
            set
            {
                // Sets the size of the chamfers, arcs and slope steps in CreateTabGraphicsPath.
                // When the corner style is not Arc, half of it also widens each tab in
                // CalcItemSize.
                _cornerSize = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeTabCornerSize()
        {
            return (TabCornerSize != Style.TabCornerSize);
        }
        public void ResetTabCornerSize()
        {
            TabCornerSize = Style.TabCornerSize;
        }
        #endregion

        #region TabCornerStyle

        private CornerStyle _cornerStyle;

        [Category("Appearance"), Description("Obtient ou définit le style d'affichage des coins des Onglets.")]
        public CornerStyle TabCornerStyle
        {
            get
            {
                return _cornerStyle;
            }
            set
            {
                _cornerStyle = value;
                Invalidate();
            }
        }

        private bool ShouldSerializeTabCornerStyle()
        {
            return (TabCornerStyle != Style.TabCornerStyle);
        }

        public void ResetTabCornerStyle()
        {
            TabCornerStyle = Style.TabCornerStyle;
        }
        #endregion


        #region TabGradientDirection
        // Properties
        [Category("Appearance"), Description("Obtient ou définit la direction du dégradé.")]
        public GradientDirection TabGradientDirection
        {
            get
            {
                return _tabGradientDirection;
            }
            set
            {
                _tabGradientDirection = value;
                this.Invalidate();
            }
        }

        // Methods
        private bool ShouldSerializeTabGradientDirection()
        {
            return (TabGradientDirection != Style.TabGradientDirection);
        }

        public void ResetTabGradientDirection()
        {
            TabGradientDirection = Style.TabGradientDirection;
        }
        #endregion

        #region TabGradiented

        private bool _isTabGradiented;

        // Properties
        [Category("Appearance"), Description("Obtient ou définit si les onglets sont en couleur dégradée.")]
        public bool TabGradiented
        {
            get
            {
                return _isTabGradiented;
            }
            set
            {
                _isTabGradiented = value;
                this.Invalidate();
            }
        }

        // Methods
        private bool ShouldSerializeTabGradiented()
        {
            return (TabGradiented != Style.TabGradiented);
        }

        public void ResetTabGradiented()
        {
            TabGradiented = Style.TabGradiented;
        }
        #endregion

        #region TabHeight



        [Category("Appearance"), Description("Obtient ou définit la hauteur des onglets.")]
        public int TabHeight
        {
            get
            {
                return _tabHeight;
            }
            set
            {
                if (_tabHeight != value)
                {
                    // Only repaints; the native item height is not changed. DrawTab uses the
                    // smaller of this value and the real strip height.
                    _tabHeight = value;
                    Invalidate();
                }
            }
        }

        private bool ShouldSerializeTabHeight()
        {
            // A style TabHeight of 0 is treated as the field's initial 18, so a height of 18 is
            // not persisted against such a style.
            if (Style.TabHeight == 0)
            {
                return TabHeight != 18;
            }

            return (TabHeight != Style.TabHeight);
        }

        public void ResetTabHeight()
        {
            // A style height of 0 or less is ignored, and the current height is kept.
            if (Style.TabHeight > 0)
            {
                TabHeight = Style.TabHeight;
            }
        }

        /// <summary>
        /// Effective tab height: the explicit TabHeight, or when it is 0, the distance from the
        /// client top to the page area. For example, DisplayRectangle.Top 24 with
        /// ClientRectangle.Top 0 gives 24.
        /// </summary>
        private int GetTabHeightCorrected()
        {
            if (_tabHeight == 0)
            {
                Rectangle displayRectangle = DisplayRectangle;
                return (displayRectangle.Top - ClientRectangle.Top);
            }

            return _tabHeight;
        }
        #endregion

        #region TabPageBackColor

        [Category("Appearance"), Description("Obtient ou définit la couleur d'arrière plan des TabPage.")]
        public Color TabPageBackColor
        {
            get
            {
                return _tabPageBackColor;
            }
            set
            {
                if (_tabPageBackColor != value)
                {
                    _tabPageBackColor = value;
                    // Pushes the color to every existing page. WndProc's TCM_INSERTITEM handling
                    // applies it again to pages inserted later.
                    UpdateTabPagesBackColor();
                }
            }
        }

        private void UpdateTabPagesBackColor()
        {
            foreach (TabPage tab in TabPages)
            {
                tab.BackColor = TabPageBackColor;
            }
        }
        private bool ShouldSerializeTabPageBackColor()
        {
            return (TabPageBackColor != Style.TabPageBackColor);
        }
        public void ResetTabPageBackColor()
        {
            TabPageBackColor = Style.TabPageBackColor;
        }
        #endregion

        #region TabSpacing

        private int _tabSpacing;

        [Category("Appearance"), Description("Obtient ou définit l'espacement entre les TabPage.")]
        public int TabSpacing
        {
            get
            {
                return _tabSpacing;
            }
            set
            {
                // Gap in pixels between tabs, as laid out by CalcItemRect. PaintAddTabPage leaves
                // half of it before the add button.
                _tabSpacing = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeTabSpacing()
        {
            return (TabSpacing != Style.TabSpacing);
        }
        public void ResetTabSpacing()
        {
            TabSpacing = Style.TabSpacing;
        }
        #endregion

        #region TabStyle

        private TabStyle _tabStyle;

        [Category("Appearance"), Description("Obtient ou définit le style d'affichage des onglets.")]
        public TabStyle TabStyle
        {
            get
            {
                return _tabStyle;
            }
            set
            {
                // IndexedLeft reserves a square at the leading side of each tab and gives tabs a
                // slanted edge; Classic draws square, chamfered or arced corners.
                _tabStyle = value;
                this.Invalidate();
            }
        }
        private bool ShouldSerializeTabStyle()
        {
            return (TabStyle != Style.TabStyle);
        }
        public void ResetTabStyle()
        {
            TabStyle = Style.TabStyle;
        }
        #endregion

        #region TextAlignment

        [Category("Appearance"), Description("Obtient ou définit l'alignement du texte.")]
        public ContentAlignment TextAlignment
        {
            get
            {
                return _textAlignment;
            }
            set
            {
                _textAlignment = value;
                this.Invalidate();
            }
        }

        // Methods
        private bool ShouldSerializeTextAlignment()
        {
            return (TextAlignment != Style.TextAlignment);
        }

        public void ResetTextAlignment()
        {
            TextAlignment = Style.TextAlignment;
        }
        #endregion

        #region TextColor

        [Category("Appearance"), Description("Obtient ou définit la couleur du texte.")]
        public Color TextColor
        {
            get { return _textColor; }
            set
            {
                if (value != _textColor)
                {
                    _textColor = value;
                    Invalidate();
                }
            }
        }

        private bool ShouldSerializeTextColor()
        {
            return (TextColor != Style.TextColor);
        }
        public void ResetTextColor()
        {
            TextColor = Style.TextColor;
        }
        #endregion

        #region FirstParentWithoutTransparentColor

        // Fields
        private Control firstParentWithoutTransparentColor;

        // Properties
        private Control FirstParentWithoutTransparentColor
        {
            // Walks up the Parent chain past every ancestor whose BackColor is exactly Transparent
            // and caches the first other one. The cache is cleared when the parent or its back
            // color changes, and when BackgroundColor is set to Transparent.
            get
            {
                if (firstParentWithoutTransparentColor == null)
                {
                    Control parent = Parent;
                    // Only Color.Transparent itself is skipped; other semi-transparent colors stop
                    // the walk.
                    while ((parent != null) && (parent.BackColor == Color.Transparent))
                    {
                        parent = parent.Parent;
                    }
                    if (firstParentWithoutTransparentColor != parent)
                    {
                        firstParentWithoutTransparentColor = parent;
                    }
                }
                return firstParentWithoutTransparentColor;
            }
        }
        #endregion

        #endregion

        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="RalbenexTabControl"/> class.
        /// </summary>
        public RalbenexTabControl()
            : base()
        {
            // InitialiserTab runs first so that SizeMode and DrawMode match the ConstantTab field
            // before styles are applied.
            InitialiserTab();
            InitializeComponent();

            // UserPaint with AllPaintingInWmPaint sends all drawing through OnPaintBackground and
            // OnPaint. DoubleBuffer reduces flicker, and ResizeRedraw repaints the whole control
            // on resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Tabs stay on a single row, which is the only layout CalcItemRect produces.
            Multiline = false;

            // Reads the close image through Style, so the current style must provide one when the
            // control is constructed.
            _imageIconSize = new Size(ImageTabClose.Width, ImageTabClose.Height);

            // Resets every property from Style and records that style as _previousStyle.
            InitializeDefaultValues();
        }

        #endregion


        #region Méthodes privées

        /// <summary>
        /// Provoque la libération des ressources non managées utilisées et libère éventuellement les ressources managées .
        /// </summary>
        /// <param name="disposing"><c>true</c> pour libérer les ressources managées et non managées ; <c>false</c> uniquement pour libérer les ressources non managées.</param>
        protected override void Dispose(bool disposing)
        {
            // The cached add-button path is released whether or not disposing is true.
            if (_pathAddHover != null)
            {
                _pathAddHover.Dispose();
                _pathAddHover = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Methods
        private static int GET_X_LPARAM(IntPtr n)
        {
            // Sign-extended low word of lParam, so positions left of the origin stay negative. For
            // example, 0x0014FFF6 gives x = -10.
            return ((short)(((int)n) & 0xffff));
        }

        private static int GET_Y_LPARAM(IntPtr n)
        {
            // Sign-extended high word of lParam; the same 0x0014FFF6 gives y = 20.
            return ((short)((((int)n) >> 0x10) & 0xffff));
        }

        /// <summary>
        /// WndProc
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // In the designer, every message goes straight to the native handling.
            if (DesignMode)
            {
                base.WndProc(ref m);

                return;
            }

            //Override only if the ConstantTab is set to false
            if (!ConstantTab)
            {
                // After the native selection change, the control repaints at once so the
                // owner-drawn tabs follow the new selection.
                if (m.Msg == 0x130C) //TCM_SETCURSEL
                {
                    base.WndProc(ref m);
                    this.Refresh();

                    return;
                }

                switch (m.Msg)
                {
                    // The point in LParam is in screen coordinates, hence PointToClient. Over a
                    // tab the answer is HTCLIENT (1); anywhere else it is HTTRANSPARENT (-1), so
                    // the message passes to the window beneath. The base handler is never called.
                    case 0x0084: //WM_NCHITTEST - neded only for bug: 1th mouse left button click on non active TabPage not change active TabPage
                        int x = GET_X_LPARAM(m.LParam);
                        int y = GET_Y_LPARAM(m.LParam);
                        Point pnt = PointToClient(new Point(x, y));

                        if (HitTest(pnt) >= 0)
                        {
                            m.Result = new IntPtr(1);
                        }
                        else
                        {
                            m.Result = new IntPtr(-1);
                        }

                        return;

                    // The native control never receives this click. The tab under the point is
                    // selected directly, and OnMouseDown runs for close and add handling; the
                    // coordinates here are already client coordinates.
                    case 0x0201: //WM_LBUTTONDOWN - neded only for bug: 1th mouse left button click on non active TabPage not change active TabPage
                        x = GET_X_LPARAM(m.LParam);
                        y = GET_Y_LPARAM(m.LParam);

                        int htres = HitTest(new Point(x, y));

                        if ((htres >= 0) && (htres != SelectedIndex))
                        {
                            SelectTab(htres);
                        }

                        OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); //catch OnMouseDown without call DoMouseDown

                        return;

                    // Once the native control has filled the RECT that LParam points to, its left
                    // and right edges are replaced with CalcItemRect's values. GetTabRect and the
                    // native control then use this control's widths, while the top and bottom stay
                    // native.
                    case 0x130A: //TCM_GETITEMRECT - get items sizes
                        base.WndProc(ref m);

                        Ralbenex.Common.WinUI.Interop.RECT rc = (Ralbenex.Common.WinUI.Interop.RECT)(Marshal.PtrToStructure(m.LParam, typeof(Ralbenex.Common.WinUI.Interop.RECT)));
                        Rectangle itemRect = CalcItemRect((int)m.WParam);

                        rc.Left = itemRect.Left;
                        rc.Right = itemRect.Right;

                        Marshal.StructureToPtr(rc, m.LParam, false);
                        m.Result = new IntPtr(1);

                        return;

                    // A creation notice for a child window whose class is msctls_updown32
                    // identifies the native scroll arrows. Their handle lets CalcItemRect find the
                    // first visible tab.
                    case 0x0210: //WM_PARENTNOTIFY - get buttons handle
                        base.WndProc(ref m);

                        if ((short)(long)m.WParam == 1) //1 = WM_CREATE
                        {
                            IntPtr childHwnd = m.LParam;

                            if (childHwnd != IntPtr.Zero)
                            {
                                StringBuilder sb = new StringBuilder(256); //256 = max classname lenght
                                GetClassName(childHwnd, sb, sb.Capacity);

                                if (sb.ToString() == "msctls_updown32")
                                {
                                    _navButtonsHandle = childHwnd;
                                }
                            }
                        }

                        return;

                    // Not passed to the base handler; the control only invalidates itself.
                    case 0x0114: //WM_HSCROLL - Hides scroll arrows from TabControl
                        this.Invalidate();

                        return;
                }
            }

            // Runs in every mode, ConstantTab included. After the native control inserts an item,
            // every page gets TabPageBackColor again, which covers the page just added.
            if ((m.Msg == 0x1307) || (m.Msg == 0x133e)) //TCM_INSERTITEMA / TCM_INSERTITEMW
            {
                base.WndProc(ref m);
                UpdateTabPagesBackColor();
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Returns the highest index whose CalcItemRect contains the client point, or -1. Tabs
        /// before the first visible one get an empty rectangle, so they never match.
        /// </summary>
        private int HitTest(Point pt)
        {
            Rectangle rc = this.ClientRectangle;
            rc.Width -= 1;
            rc.Height -= 1;

            for (int i = this.TabCount - 1; i >= 0; i--)
            {
                if (CalcItemRect(i).Contains(pt))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Rebuilds the tab row. Starting 2 pixels from the left (or at Width - 4 when mirrored),
        /// each tab from the first visible one takes CalcItemSize pixels, followed by TabSpacing.
        /// For example, widths 60 and 80 with spacing 4 give X 2 and 66; mirrored with Width 300
        /// they give X 236 and 152. An index past the count, or before the first visible tab,
        /// yields an empty rectangle.
        /// </summary>
        private Rectangle CalcItemRect(int iItem)
        {
            Rectangle rc = this.ClientRectangle;
            rc.Width -= 1;
            rc.Height -= 1;

            Rectangle calculatedRectangle;
            int startX = 2;
            int firstItem = 0;

            if (_navButtonsHandle != IntPtr.Zero)
            {
                // UDM_GETPOS returns, in its low word, how many tabs are scrolled out of view; the
                // layout starts at that tab.
                int navButtonsFirst = (short)(long)(SendMessage(_navButtonsHandle, 0x468, IntPtr.Zero, IntPtr.Zero)); //UDM_GETPOS
                firstItem = navButtonsFirst;
            }

            // In a mirrored layout, each tab ends where the previous one began, minus the spacing.
            if (RightToLeftLayout && RightToLeft == RightToLeft.No)
            {
                startX = this.Width - 4;
            }

            for (int i = firstItem; i < this.TabCount; i++)
            {
                if (RightToLeftLayout && RightToLeft == RightToLeft.No)
                {
                    int itemWidth = CalcItemSize(i);

                    calculatedRectangle = new Rectangle(startX - itemWidth, rc.Top + 2, itemWidth, GetTabHeightCorrected());
                }
                else
                {
                    calculatedRectangle = new Rectangle(startX, rc.Top + 2, CalcItemSize(i), GetTabHeightCorrected());
                }

                if (i == iItem)
                {
                    return calculatedRectangle;
                }

                if (RightToLeftLayout && RightToLeft == RightToLeft.No)
                {
                    startX = calculatedRectangle.Left - TabSpacing;
                }
                else
                {
                    startX = calculatedRectangle.Right + TabSpacing;
                }
            }

            return new Rectangle(0, 0, 0, 0);
        }

        private int CalcItemSize(int iItem)
        {
            // Ampersands are doubled so TextRenderer measures them as literal characters rather
            // than mnemonic prefixes.
            string text = this.TabPages[iItem].Text.Replace("&", "&&");

            //Limit size computation for fonts with negative values offset
            Font font = Font;
            // Measurement starts from ActiveFont when it is larger than Font, or the same size and
            // bold.
            if (ActiveFont != null)
            {
                if ((ActiveFont.Size > Font.Size) || ((ActiveFont.Size == Font.Size) && ActiveFont.Bold))
                {
                    font = ActiveFont;
                }
            }
            int boundsWidth;
            boundsWidth = TextRenderer.MeasureText(text, font).Width;

            // The width becomes the widest of the text in the active, inactive and hover fonts, so
            // a tab does not resize when its state changes.
            if (ActiveFont != null)
            {
                boundsWidth = Math.Max(boundsWidth, TextRenderer.MeasureText(text, ActiveFont).Width);
            }
            if (InactiveFont != null)
            {
                boundsWidth = Math.Max(boundsWidth, TextRenderer.MeasureText(text, InactiveFont).Width);
            }
            if (HoverTabFont != null)
            {
                boundsWidth = Math.Max(boundsWidth, TextRenderer.MeasureText(text, HoverTabFont).Width);
            }

            // IndexedLeft reserves a square the size of the tab height plus 2 pixels, and 4 more
            // pixels when the background is ARGB 0,0,0,0, the case in which DrawTab renders text
            // through a bitmap.
            if (TabStyle == TabStyle.IndexedLeft)
            {
                boundsWidth += GetTabHeightCorrected() + 2;

                if (BackgroundColor == Color.FromArgb(0, 0, 0, 0))
                {
                    boundsWidth += 4;
                }
            }

            // Adds the close image width plus 4 when closing is allowed.
            if (AllowTabClosing)
            {
                if (ImageTabClose != null)
                {
                    boundsWidth += ImageTabClose.Width + 4;
                }
            }

            // Adds 18 pixels when the page uses an ImageList image.
            if ((TabPages[iItem].ImageIndex >= 0) && (ImageList != null))
            {
                boundsWidth += 18;
            }

            // Non-arc corners add half of TabCornerSize; integer division means a size of 3 adds
            // 1.
            if (TabCornerStyle != CornerStyle.Arc)
            {
                boundsWidth += this.TabCornerSize / 2;
            }

            // Fixed padding, then a 24-pixel minimum. Example: text 50, close image 16, no
            // ImageList, non-arc corner size 3 gives 50 + 20 + 1 + 6 = 77.
            boundsWidth += 6;

            return Math.Max(24, boundsWidth);
        }

        #endregion

        #region Gestion StyleManager

        /// <summary>
        /// InitializeDefaultValues
        /// </summary>
        protected virtual void InitializeDefaultValues()
        {
            // The style is recorded before the resets, so later ApplyCurrentStyle calls compare
            // against the values set here.
            _previousStyle = Style;

            ResetHotTrack();
            ResetHotTrackActiveTab();
            ResetActiveBorderColor();
            ResetActiveFont();
            ResetAllowTabClosing();
            ResetBackgroundColor();
            // This reset goes through ConstantTab and InitialiserTab, so SizeMode and DrawMode are
            // set before ResetConstantTabSize changes ItemSize.
            ResetConstantTab();
            ResetConstantTabSize();
            ResetFirstActiveColor();
            ResetFirstInactiveColor();
            ResetFont();
            ResetHoverTabFirstBackColor();
            ResetHoverTabFont();
            ResetHoverTabLastBackColor();
            ResetHoverTabTextColor();
            ResetActiveTabTextColor();
            ResetInactiveBorderColor();
            ResetInactiveFont();
            ResetLastActiveColor();
            ResetLastInactiveColor();
            ResetMargin();
            ResetNbTabMax();
            ResetNbTabMin();
            ResetNewTab();
            ResetNewTabIcon();
            ResetRightToLeft();
            ResetRightToLeftLayout();
            ResetShadowActiveTab();
            ResetShadowActiveTabColor();
            ResetShadowSize();
            ResetTabCornerSize();
            ResetTabCornerStyle();
            ResetTabGradientDirection();
            ResetTabGradiented();
            ResetTabHeight();
            ResetTabPageBackColor();
            ResetTabSpacing();
            ResetTabStyle();
            ResetTextAlignment();
            ResetTextColor();
            ResetImageTabClose();
            ResetImageTabCloseHover();
        }

        /// <summary>
        /// ApplyCurrentStyle
        /// </summary>
        protected virtual void ApplyCurrentStyle()
        {
            // Nothing changes while styles are disabled, whether through SupportStyles or
            // EnableStyleNotifications.
            if (!SupportStyles)
            {
                return;
            }

            // Fonts are compared by their ToString text rather than by reference. A font missing
            // from the previous style always causes a reset.
            if ((_previousStyle.Font == null) || (Font.ToString() == _previousStyle.Font.ToString()))
            {
                ResetFont();
            }

            if ((_previousStyle.ActiveFont == null) || (ActiveFont.ToString() == _previousStyle.ActiveFont.ToString()))
            {
                ResetActiveFont();
            }

            if ((_previousStyle.HoverTabFont == null) || (HoverTabFont.ToString() == _previousStyle.HoverTabFont.ToString()))
            {
                ResetHoverTabFont();
            }

            if ((_previousStyle.InactiveFont == null) || (InactiveFont.ToString() == _previousStyle.InactiveFont.ToString()))
            {
                ResetInactiveFont();
            }

            // The remaining properties follow one rule: a value equal to the previous style's
            // value counts as untouched and is reset to the new style; any other value is a
            // customization and is kept. For example, an ActiveBorderColor still at the old
            // style's color takes the new one, while a color set by hand stays.
            if (HotTrack == _previousStyle.HotTrack)
            {
                ResetHotTrack();
            }

            if (HotTrackActiveTab == _previousStyle.HotTrackActiveTab)
            {
                ResetHotTrackActiveTab();
            }

            if (ActiveBorderColor == _previousStyle.ActiveBorderColor)
            {
                ResetActiveBorderColor();
            }

            if (AllowTabClosing == _previousStyle.AllowTabClosing)
            {
                ResetAllowTabClosing();
            }

            if (BackgroundColor == _previousStyle.BackgroundColor)
            {
                ResetBackgroundColor();
            }

            if (ConstantTab == _previousStyle.ConstantTab)
            {
                ResetConstantTab();
            }

            if (ConstantTabSize == _previousStyle.ConstantTabSize)
            {
                ResetConstantTabSize();
            }

            if (FirstActiveColor == _previousStyle.FirstActiveColor)
            {
                ResetFirstActiveColor();
            }

            if (FirstInactiveColor == _previousStyle.FirstInactiveColor)
            {
                ResetFirstInactiveColor();
            }

            if (HoverTabFirstBackColor == _previousStyle.HoverTabFirstBackColor)
            {
                ResetHoverTabFirstBackColor();
            }

            if (HoverTabLastBackColor == _previousStyle.HoverTabLastBackColor)
            {
                ResetHoverTabLastBackColor();
            }

            if (HoverTabTextColor == _previousStyle.HoverTabTextColor)
            {
                ResetHoverTabTextColor();
            }

            if (ActiveTabTextColor == _previousStyle.ActiveTabTextColor)
            {
                ResetActiveTabTextColor();
            }

            if (InactiveBorderColor == _previousStyle.InactiveBorderColor)
            {
                ResetInactiveBorderColor();
            }

            if (LastActiveColor == _previousStyle.LastActiveColor)
            {
                ResetLastActiveColor();
            }

            if (LastInactiveColor == _previousStyle.LastInactiveColor)
            {
                ResetLastInactiveColor();
            }

            if (Margin == _previousStyle.Margin)
            {
                ResetMargin();
            }

            if (NbTabMax == _previousStyle.NbTabMax)
            {
                ResetNbTabMax();
            }

            if (NbTabMin == _previousStyle.NbTabMin)
            {
                ResetNbTabMin();
            }

            if (NewTab == _previousStyle.NewTab)
            {
                ResetNewTab();
            }

            if (RightToLeftLayout == _previousStyle.RightToLeftLayout)
            {
                ResetRightToLeft();
            }

            if (ShadowActiveTab == _previousStyle.ShadowActiveTab)
            {
                ResetShadowActiveTab();
            }

            if (ShadowActiveTabColor == _previousStyle.ShadowActiveTabColor)
            {
                ResetShadowActiveTabColor();
            }

            if (ShadowSize == _previousStyle.ShadowSize)
            {
                ResetShadowSize();
            }

            if (TabCornerSize == _previousStyle.TabCornerSize)
            {
                ResetTabCornerSize();
            }

            if (TabCornerStyle == _previousStyle.TabCornerStyle)
            {
                ResetTabCornerStyle();
            }

            if (TabGradientDirection == _previousStyle.TabGradientDirection)
            {
                ResetTabGradientDirection();
            }

            if (TabGradiented == _previousStyle.TabGradiented)
            {
                ResetTabGradiented();
            }

            if (TabHeight == _previousStyle.TabHeight)
            {
                ResetTabHeight();
            }

            if (TabPageBackColor == _previousStyle.TabPageBackColor)
            {
                ResetTabPageBackColor();
            }

            if (TabSpacing == _previousStyle.TabSpacing)
            {
                ResetTabSpacing();
            }

            if (TabStyle == _previousStyle.TabStyle)
            {
                ResetTabStyle();
            }

            if (TextAlignment == _previousStyle.TextAlignment)
            {
                ResetTextAlignment();
            }

            if (TextColor == _previousStyle.TextColor)
            {
                ResetTextColor();
            }

            // Images are compared with ControlTools.ImageEquals rather than by reference.
            if (ControlTools.ImageEquals(NewTabIcon, _previousStyle.NewTabIcon))
            {
                ResetNewTabIcon();
            }

            if (ControlTools.ImageEquals(ImageTabClose, _previousStyle.ImageTabClose))
            {
                ResetImageTabClose();
            }

            if (ControlTools.ImageEquals(ImageTabCloseHover, _previousStyle.ImageTabCloseHover))
            {
                ResetImageTabCloseHover();
            }

            // Must come after all the comparisons. Updating it earlier would test every property
            // against the wrong style.
            _previousStyle = Style;
        }

        /// <summary>
        /// OnStyleChanged
        /// </summary>
        private void OnStyleChanged(object sender, EventArgs e)
        {
            // Runs on StyleManager.StyleChanged for as long as the handle exists.
            ApplyCurrentStyle();
        }

        private IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RalbenexTabControl
            // 
            this.ResumeLayout(false);

        }
        #endregion

        #region Gestion des onglets

        #region DoMouseAction

        /// <summary>
        /// Hit-tests a mouse position against the add-button outline from the last paint, mirroring
        /// X when RightToLeft is Yes and RightToLeftLayout is on. A hit also sets _isAddRectHot so
        /// the next OnMouseDown creates a page; a miss leaves the flag unchanged.
        /// </summary>
        internal bool GetAddRectHovered(MouseEventArgs e)
        {
            Point p;
            if (RightToLeft == System.Windows.Forms.RightToLeft.Yes && RightToLeftLayout)
                p = new Point(this.Width - e.X, e.Y);
            else
                p = new Point(e.X, e.Y);

            if (_pathAddHover != null && _pathAddHover.IsVisible(p))
            {
                _isAddRectHot = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Internal entry point that runs this control's OnMouseDown, with its close and add
        /// handling, for mouse events received elsewhere.
        /// </summary>
        internal void DoMouseDown(MouseEventArgs e)
        {

            OnMouseDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int i = -1;

            // Closing requires a close image, more pages than NbTabMin, and the pointer over a
            // close image as found by the last mouse move.
            if (AllowTabClosing && ImageTabClose != null && TabPages.Count > NbTabMin)
            {
                if (_isCloseRectHot || _isActiveCloseRectHot)
                {
                    if (TabPages.Count > 0) //Est-ce possible de supprimer le dernier tab? Apparament ca peut etre fait
                    {
                        // The page closed is always the selected one.
                        i = SelectedIndex;

                        TabPageEventArgs ven = new TabPageEventArgs(i);
                        if (this.TabPageClosing != null)
                        {
                            this.TabPageClosing(this, ven);
                        }
                        if (ven.Cancel) //On refuse la suppression du onglet
                        {
                            return;
                        }

                        TabPages.Remove(this.SelectedTab);

                        // Keeps the selection valid. Closing index 2 of three selects index 1;
                        // closing index 0 of three selects the page that moved into 0; an emptied
                        // control selects nothing.
                        if (i >= TabPages.Count && i > 0)
                        {
                            SelectedIndex = i - 1;
                        }
                        else if (TabPages.Count > 0)
                        {
                            SelectedIndex = i;
                        }

                        if (this.TabPageClosed != null)
                        {
                            this.TabPageClosed(this, new TabPageEventArgs(i));
                        }
                        // Returning here skips base.OnMouseDown, so no MouseDown event is raised
                        // for a close click.
                        return;
                    }
                }
            }

            // A click in the add area creates a page, subject to NbTabMax and the CreateNewTab
            // handlers, and clears the flag; no MouseDown is raised for it.
            if (_isAddRectHot)
            {
                CreateNewTabPage();
                _isAddRectHot = false;
            }
            else
            {
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Internal entry point for positions received elsewhere. X is mirrored only when
        /// RightToLeft is Yes and RightToLeftLayout is on, then the same tracking as OnMouseMove
        /// runs.
        /// </summary>
        internal void DoMouseMove(MouseEventArgs e)
        {
            Point p;
            if (RightToLeft == System.Windows.Forms.RightToLeft.Yes && RightToLeftLayout)
                p = new Point(this.Width - e.X, e.Y);
            else
                p = new Point(e.X, e.Y);
            DoMouseTracking(p);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DoMouseTracking(e.Location);
        }

        /// <summary>
        /// Recomputes hover state from a client point: the hot tab (only with HotTrack on), whether
        /// the point is on either stored close rectangle, and whether it is on the add button. The
        /// tab strip is repainted only when one of these may have changed.
        /// </summary>
        private void DoMouseTracking(System.Drawing.Point location)
        {
            bool invalidate = false;

            if (HotTrack)
            {
                int previousIndex = _hotTabIndex;

                _hotTabIndex = -1;

                // Scans from the last tab down, using GetTabRect, which WndProc answers with
                // CalcItemRect widths when ConstantTab is false.
                for (int i = TabPages.Count - 1; i >= 0; i--)
                {
                    if (this.GetTabRect(i).Contains(location))
                    {
                        _hotTabIndex = i;
                        break;
                    }
                }

                if (previousIndex != this._hotTabIndex)
                {
                    invalidate = true;
                }
            }

            // The previous values are kept so that a close image that has just lost hover still
            // triggers a repaint.
            bool isCloseHot = _isCloseRectHot;
            bool isActivCloseHot = _isActiveCloseRectHot;
            _isCloseRectHot = _hotTabCloseRect.Contains(location);
            _isActiveCloseRectHot = _activeTabCloseRect.Contains(location);

            bool wasAddRectHot = _isAddRectHot;
            // The add button counts as hot only when no tab is hot, so a tab overlapping it takes
            // priority.
            _isAddRectHot = (_hotTabIndex < 0 && _addRectangle.Contains(location));
            if (wasAddRectHot != _isAddRectHot)
            {
                invalidate = true;
            }

            // Repaints while the hot tab's close image is hovered or has just lost hover on a hot
            // tab, or while the selected tab's close image is or was hovered.
            if (_isCloseRectHot || (!_isCloseRectHot && _hotTabIndex > -1 && isCloseHot != false))
            {
                invalidate = true;
            }
            else if (_isActiveCloseRectHot || (!_isActiveCloseRectHot && isActivCloseHot != false))
            {
                invalidate = true;
            }

            if (invalidate)
            {
                InvalidateTabs();
            }
        }

        /// <summary>
        /// Invalidates only the strip above the page area, that is, the client rectangle cut off at
        /// DisplayRectangle.Top, so page content is not repainted.
        /// </summary>
        private void InvalidateTabs()
        {
            var rect = this.DisplayRectangle;
            var rect1 = this.ClientRectangle;
            rect1.Height = this.DisplayRectangle.Top - rect1.Top;
            this.Invalidate(rect1);
        }



        internal void DoMouseLeave()
        {
            // Internal entry point that runs the leave handling below.
            OnMouseLeave(EventArgs.Empty);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Repaints only when something was highlighted.
            if (_hotTabIndex >= 0 || _isAddRectHot)
            {
                _isAddRectHot = false;
                _hotTabIndex = -1;
                InvalidateTabs();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Clears any hot index left over from before the pointer left the control.
            _hotTabIndex = -1;
            base.OnMouseEnter(e);
        }

        #endregion

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Repaints before and after the base raises SelectedIndexChanged. The second repaint
            // has the hot index cleared, so the newly selected tab is not drawn as hovered.
            this.Refresh();
            base.OnSelectedIndexChanged(e);
            _hotTabIndex = -1;
            this.Refresh();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The ancestor chain may differ, so the cached opaque ancestor is looked up again.
            firstParentWithoutTransparentColor = null;
            this.Invalidate();
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            firstParentWithoutTransparentColor = null;
            this.Invalidate();
        }

        /// <summary>
        /// Flips a page's newly assigned icon while the mirrored layout is active, matching the
        /// flip already applied to existing icons.
        /// </summary>
        private void RalbenexTabControl_IconChanged(object sender, ItemEventArgs<System.Drawing.Image> e)
        {
            if (_rotate && e.Item != null)
                e.Item.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
        }


        /// <summary>
        /// Montre l'onglet.
        /// </summary>
        /// <param name="tabpage">Onglet.</param>
        public void ShowTabPage(TabPage tabpage)
        {
            // Does nothing when the page is already shown.
            if (!TabPages.Contains(tabpage))
            {
                // Reads the index that HideTabPage saved in Tag. Convert.ToInt32 turns a null Tag
                // into 0 and throws for a Tag it cannot convert. An index outside 0 to Count - 1,
                // including one equal to Count, appends the page instead.
                int index = Convert.ToInt32(tabpage.Tag);
                if (index > -1 && index < TabPages.Count)
                {
                    // The page's Tag serves as storage while the page is hidden and is null once
                    // it is shown again.
                    tabpage.Tag = null;
                    HiddenTabPages.Remove(tabpage);
                    TabPages.Insert(index, tabpage);
                }
                else
                {
                    tabpage.Tag = null;
                    HiddenTabPages.Remove(tabpage);
                    TabPages.Add(tabpage);
                }
            }
        }

        /// <summary>
        /// Montre l'onglet.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="tabpage">Onglet.</param>
        public void ShowTabPageAtIndex(int index, TabPage tabpage)
        {
            // Same as ShowTabPage, except the caller gives the position and any saved index in Tag
            // is discarded.
            if (!TabPages.Contains(tabpage))
            {
                if (index > -1 && index < TabPages.Count)
                {
                    tabpage.Tag = null;
                    HiddenTabPages.Remove(tabpage);
                    TabPages.Insert(index, tabpage);
                }
                else
                {
                    tabpage.Tag = null;
                    HiddenTabPages.Remove(tabpage);
                    TabPages.Add(tabpage);
                }
            }
        }

        #region Onglets cachés

        /// <summary>
        /// Montre tous les onglets.
        /// </summary>
        public void ShowAll()
        {
            this.SuspendLayout();
            // Iterates over a copy because ShowTabPage removes each page from HiddenTabPages.
            // Pages return in hiding order: after HideAll of A, B and C (Tags 0, 1, 2) each saved
            // index equals the current count, so they are appended as A, B, C.
            foreach (TabPage item in this.HiddenTabPages.ToArray())
            {
                ShowTabPage(item);
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Cache l'onglet.
        /// </summary>
        /// <param name="tabpage">Onglet.</param>
        public void HideTabPage(TabPage tabpage)
        {
            // Only a page that is shown and not already in the hidden list is hidden; its current
            // index goes into Tag.
            if (!(HiddenTabPages.Contains(tabpage)) && TabPages.Contains(tabpage))
            {
                tabpage.Tag = TabPages.IndexOf(tabpage);
                HiddenTabPages.Add(tabpage);
                TabPages.Remove(tabpage);
            }
        }

        /// <summary>
        /// Cache l'onglet.
        /// </summary>
        /// <param name="index">Index.</param>
        public void HideTabPage(int index)
        {
            // Out-of-range indexes are ignored.
            if (index > -1 && index < TabPages.Count)
            {
                TabPage tabpage = TabPages[index];
                if (!(HiddenTabPages.Contains(tabpage)))
                {
                    tabpage.Tag = index;
                    HiddenTabPages.Add(tabpage);
                    TabPages.Remove(tabpage);
                }
            }
        }

        /// <summary>
        /// Cache tous les onglets.
        /// </summary>
        public void HideAll()
        {
            this.SuspendLayout();
            // All indexes are recorded before any removal, so each Tag keeps the page's original
            // position.
            foreach (TabPage item in this.TabPages)
            {
                item.Tag = TabPages.IndexOf(item);
            }

            foreach (TabPage item in this.TabPages)
            {
                HiddenTabPages.Add(item);
                this.TabPages.Remove(item);
            }
            this.ResumeLayout();
        }

        #endregion

        /// <summary>
        /// Créer une nouvelle TabPage.
        /// </summary>
        public void CreateNewTabPage()
        {
            // Capped by NbTabMax; at the limit nothing happens and no event is raised.
            if (this.TabPages.Count < this.NbTabMax)
            {
                NewTabArgs ent = new NewTabArgs();
                if (this.CreateNewTab != null)
                    this.CreateNewTab(this, ent);
                if (!ent.Cancel)
                {
                    TabPage ntp;
                    string titre;
                    // A null or empty title from the handlers falls back to "New Tab".
                    if (!String.IsNullOrEmpty(ent.Titre))
                        titre = ent.Titre;
                    else
                        titre = "New Tab";
                    // With ShowIcon on, a RalbenexTabPage is built and given the handlers' icon if
                    // there is one; otherwise a plain TabPage is used.
                    if (ShowIcon)
                    {
                        ntp = new RalbenexTabPage(this);
                       
                        if (ent.Icone != null)
                            ((RalbenexTabPage)ntp).ImageIcon = ent.Icone;
                    }
                    else
                    {
                        ntp = new TabPage();
                    }

                    // Painting is suppressed while the page is inserted, because its text is set
                    // only afterwards.
                    _lockLayout = true;
                    Add(ntp);
                    _lockLayout = false;
                    ntp.Text = titre;
                    // The new page is selected before NewTabCreated is raised.
                    SelectedTab = ntp;

                    if (this.NewTabCreated != null)
                        this.NewTabCreated(this, new ItemEventArgs<TabPage>(ntp));
                }
            }
        }

        /// <summary>
        /// Adds a page through this control so that a RalbenexTabPage's icon is flipped while the
        /// mirrored layout is active, and later icon changes are flipped through IconChanged. Plain
        /// TabPages are added unchanged.
        /// </summary>
        public void Add(TabPage tp)
        {
            if (tp is RalbenexTabPage)
            {
                if (_rotate && ((RalbenexTabPage)tp).ImageIcon != null)
                    ((RalbenexTabPage)tp).ImageIcon.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
                ((RalbenexTabPage)tp).IconChanged += new System.EventHandler<ItemEventArgs<System.Drawing.Image>>(this.RalbenexTabControl_IconChanged);
            }
            this.TabPages.Add(tp);
        }

        public void Remove(TabPage tp)
        {
            // Thin pass-through to TabPages.
            this.TabPages.Remove(tp);
        }

        public void RemoveAt(int index)
        {
            this.TabPages.RemoveAt(index);
        }

        public TabPage this[int index]
        {
            // Reads TabPages directly, so an out-of-range index behaves as it does in that
            // collection.
            get { return this.TabPages[index]; }
        }

        #endregion

        #region Méthodes publiques
        /// <summary>
        /// Invalidates the style.
        /// </summary>
        public void InvalidateStyle()
        {
            // Reapplies the style only when Style is no longer the style last applied, then
            // repaints this control and its children.
            if (_previousStyle != Style)
            {
                ApplyCurrentStyle();
            }

            Invalidate(true);
        }
        #endregion

        #region Méthodes de dessin

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Clears the whole area with the resolved background without calling the base, so no
            // default background is drawn first.
            pevent.Graphics.Clear(getBackGroundColor());//Toujours efface le fond
        }

        /// <summary>
        /// OnPaint
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Skipped while _lockLayout is set during handle creation or page insertion.
            if (_lockLayout)
                return;
            Graphics graphics = e.Graphics;

            // The add button is painted first, under the tabs.
            PaintAddTabPage(graphics);


            Rectangle clientRectangle = this.ClientRectangle;

            // Inactive tabs are drawn from last to first, and the selected tab is drawn last so
            // its outline and shadow lie over its neighbours.
            for (int i = this.TabPages.Count - 1; i >= 0; i--)
            {
                if (i != SelectedIndex)
                {
                    DrawTab(graphics, TabPages[i], i);
                }
            }

            if (this.SelectedTab != null)
            {
                Rectangle tabArea = DrawTab(graphics, this.TabPages[this.SelectedIndex], this.SelectedIndex);

                // A transparent page takes the resolved background permanently, because its
                // BackColor property is changed.
                if (this.SelectedTab.BackColor == Color.Transparent)
                {
                    this.SelectedTab.BackColor = getBackGroundColor();
                }

                using (Brush fillBrush = new SolidBrush(this.SelectedTab.BackColor))
                {
                    graphics.FillRectangle(fillBrush, this.SelectedTab.Bounds);
                }

                TabPage page_temp = this.SelectedTab;
                // The border lies one pixel outside the page bounds on each side.
                Rectangle rect = new Rectangle(page_temp.Left - 1, page_temp.Top - 1, page_temp.Width + 1, page_temp.Height + 1);

                using (Pen pen = new Pen(_activeBorderColor))
                {
                    graphics.DrawRectangle(pen, rect);

                    // The line along the bottom of the selected tab, in FirstActiveColor (or the
                    // page color when that is Empty), covers the border so tab and page join.
                    // IndexedLeft starts it one pixel further in.
                    int offset = 1;
                    if (TabStyle == TabStyle.IndexedLeft)
                    {
                        offset = 2;
                    }

                    Color active = this.SelectedTab.BackColor;
                    if (this._firstActiveColor != System.Drawing.Color.Empty)
                    {
                        active = this._firstActiveColor;
                    }

                    using (Pen bottomPen = new Pen(active))
                    {
                        graphics.DrawLine(bottomPen, tabArea.Left + offset, tabArea.Bottom - 1, tabArea.Right - 1, tabArea.Bottom - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the add button just after the last tab (just before it when mirrored) and stores
        /// its bounds and outline for hover and click tests. Its width is 20 plus the tab height.
        /// </summary>
        private void PaintAddTabPage(Graphics g)
        {
            if (NewTab)
            {
                var displayRectangle = this.DisplayRectangle;
                var clientRectangle = this.ClientRectangle;
                // The strip height is limited to TabHeight; for example, DisplayRectangle.Top 24
                // with TabHeight 18 gives 18. A strip of 4 pixels or less falls back to TabHeight.
                int height = displayRectangle.Top - this.ClientRectangle.Top;
                if (_tabHeight > 0)
                {
                    height = Math.Min(height, _tabHeight);
                }
                if (height <= 4)
                {
                    height = _tabHeight;
                }

                clientRectangle.Height = height;
                clientRectangle.Width = 1;
                // With pages present, the button follows the last tab's rectangle; otherwise it
                // starts from a 1-pixel slot at the client's left edge.
                if (this.TabPages.Count > 0)
                    clientRectangle = GetTabRect(this.TabPages.Count - 1);

                // X is the last tab's right edge plus TabSpacing / 2 plus 1; a tab at X 100 that
                // is 80 wide, with spacing 4, gives 183.
                int X = clientRectangle.Location.X + clientRectangle.Width + TabSpacing / 2 + 1;
                int Y = clientRectangle.Location.Y;
                int width = 20 + clientRectangle.Height;
                if (RightToLeftLayout && RightToLeft == System.Windows.Forms.RightToLeft.No)
                    X = clientRectangle.Left - TabSpacing - width;
                Rectangle rect = new Rectangle(X, Y + 1, width, clientRectangle.Height);
                _addRectangle = rect;

                Point imgLocation = new Point(rect.Location.X + 3, rect.Location.Y + 3);
                // The icon sits 3 pixels inside the right edge, or 3 pixels in from the top-left
                // otherwise.
                if (RightToLeft == System.Windows.Forms.RightToLeft.No && NewTabIcon != null)
                    imgLocation = new Point(rect.Right - 3 - NewTabIcon.Width, rect.Location.Y + 3);

                using (var pathTab = CreateTabGraphicsPath(rect))
                {
                    if (_pathAddHover != null)
                        _pathAddHover.Dispose();
                    // A copy of the outline is kept for GetAddRectHovered, after the previous copy
                    // is disposed.
                    _pathAddHover = (GraphicsPath)pathTab.Clone();

                    if (_isTabGradiented)
                    {
                        var direction = GradientDirectionToLinearGradientMode(_tabGradientDirection);

                        // Hover colors apply only when HotTrack is on and the pointer is over the
                        // button.
                        if (HotTrack && _isAddRectHot)
                        {
                            // LinearGradientBrush throws for an empty rectangle, hence the size
                            // check.
                            if ((rect.Height > 0) && (rect.Width > 0))
                            {
                                using (var brushGradientSelected = new LinearGradientBrush(rect, _hoverTabLastBackColor, _hoverTabFirstBackColor, direction))
                                {
                                    g.FillPath(brushGradientSelected, pathTab);
                                }
                            }
                        }
                        else
                        {
                            if ((rect.Height > 0) && (rect.Width > 0))
                            {
                                using (var brushGradientUnSelected = new LinearGradientBrush(rect, _lastInactiveColor, _firstInactiveColor, direction))
                                {
                                    g.FillPath(brushGradientUnSelected, pathTab);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (HotTrack && _isAddRectHot)
                        {
                            using (var brushSelected = new SolidBrush(HoverTabFirstBackColor))
                                g.FillPath(brushSelected, pathTab);
                        }
                        else
                        {
                            using (var brushUnSelected = new SolidBrush(FirstInactiveColor))
                                g.FillPath(brushUnSelected, pathTab);
                        }
                    }

                    using (Pen pen = new Pen(_inactiveBorderColor))
                    {
                        g.DrawPath(pen, pathTab);
                    }
                }
                if (NewTabIcon != null)
                    g.DrawImage(NewTabIcon, imgLocation);
            }
        }

        /// <summary>
        /// Paints one tab and returns the rectangle it used, which OnPaint needs for the selected
        /// tab's bottom line. The native tab rectangle is cut to the effective height and moved
        /// down; then the shadow, fill, icon, text, close image and border are drawn in that order.
        /// </summary>
        internal Rectangle DrawTab(Graphics g, TabPage page, int nIndex)
        {
            bool isSelected = (this.SelectedIndex == nIndex);
            bool isHot = (_hotTabIndex == nIndex);

            if (isSelected)
            {
                // With HotTrackActiveTab off, the selected tab keeps its selected look under the
                // mouse.
                if (isHot && !HotTrackActiveTab)
                {
                    isHot = false;
                }
            }

            // Uses the same conditions as OnMouseDown, except that pages flagged ForNewPage never
            // get a close image.
            bool showClose = AllowTabClosing && ImageTabClose != null && TabPages.Count > NbTabMin;
            if (page is RalbenexTabPage && ((RalbenexTabPage)page).ForNewPage)
            {
                showClose = false;
            }

            var displayRectangle = this.DisplayRectangle;
            var clientRectangle = this.ClientRectangle;
            int height = displayRectangle.Top - clientRectangle.Top;
            if (_tabHeight > 0)
            {
                height = Math.Min(height, _tabHeight);
            }
            Rectangle rect = GetTabRect(nIndex);
            // A zero-width rectangle draws nothing and is returned unchanged.
            if (rect.Width > 0)
            {
                if (height <= 4 && height != _tabHeight)
                {
                    // When the strip is 4 pixels or less and TabHeight differs from it, the native
                    // height is used.
                    height = rect.Height;
                }

                // Example: a 22-pixel native rectangle with height 18 moves down 6 pixels (4 plus
                // 2) and becomes 18 pixels high.
                rect.Y = rect.Y + (rect.Height - height) + 2;
                rect.Height = rect.Height - (rect.Height - height);

                rect.X = rect.X + 1;

                Rectangle tabArea = rect;

                using (GraphicsPath pathTab = CreateTabGraphicsPath(rect))
                {
                    var direction = GradientDirectionToLinearGradientMode(_tabGradientDirection);

                    if (isSelected && !isHot)
                    {
                        // The shadow is the tab outline moved up and left by ShadowSize and filled
                        // before the tab itself, so it shows only beyond the tab's edges.
                        if (this._shadowActiveTab)
                        {
                            using (GraphicsPath pathShadow = (GraphicsPath)pathTab.Clone())
                            {
                                using (Matrix shadowTranslation = new Matrix(1, 0, 0, 1, 0f, 0f))
                                {
                                    shadowTranslation.Translate(-1 * _shadowSize, -1 * _shadowSize);

                                    pathShadow.Transform(shadowTranslation);

                                    using (var brushShadow = new SolidBrush(ShadowActiveTabColor))
                                    {
                                        g.FillPath(brushShadow, pathShadow);
                                    }
                                }
                            }
                        }

                        // The selected fill is a gradient from LastActiveColor to
                        // FirstActiveColor, or plain FirstActiveColor without gradients.
                        if (_isTabGradiented)
                        {
                            if ((rect.Height > 0) && (rect.Width > 0))
                            {

                                using (var brushGradientSelected = new LinearGradientBrush(rect, LastActiveColor, FirstActiveColor, direction))
                                {
                                    g.FillPath(brushGradientSelected, pathTab);
                                }
                            }
                        }
                        else
                        {
                            using (var brushSelected = new SolidBrush(_firstActiveColor))
                                g.FillPath(brushSelected, pathTab);
                        }
                    }
                    else
                    {
                        // The other tabs use the hover colors when hot and the inactive colors
                        // otherwise, each as a gradient or as the first color alone.
                        if (_isTabGradiented)
                        {
                            if (isHot)
                            {
                                if ((rect.Height > 0) && (rect.Width > 0))
                                {
                                    using (var brushGradientSelected = new LinearGradientBrush(rect, HoverTabLastBackColor, HoverTabFirstBackColor, direction))
                                    {
                                        g.FillPath(brushGradientSelected, pathTab);
                                    }
                                }
                            }
                            else
                            {
                                if ((rect.Height > 0) && (rect.Width > 0))
                                {
                                    using (var brushGradientUnSelected = new LinearGradientBrush(rect, LastInactiveColor, FirstInactiveColor, direction))
                                    {
                                        g.FillPath(brushGradientUnSelected, pathTab);
                                    }
                                }

                            }
                        }
                        else
                        {
                            if (isHot)
                            {
                                using (var brushSelected = new SolidBrush(HoverTabFirstBackColor))
                                    g.FillPath(brushSelected, pathTab);
                            }
                            else
                            {
                                using (var brushUnSelected = new SolidBrush(FirstInactiveColor))
                                    g.FillPath(brushUnSelected, pathTab);
                            }
                        }
                    }

                    // Icons are drawn at _imageIconSize, 2 pixels from the leading edge.
                    // IndexedLeft moves them 16 pixels further, or 21 pixels when no close image
                    // is shown.
                    if (ShowIcon && page is RalbenexTabPage && ((RalbenexTabPage)page).ImageIcon != null)
                    {
                        System.Drawing.Image icon = ((RalbenexTabPage)page).ImageIcon;
                        Rectangle rectImg = new Rectangle(rect.Location, rect.Size);
                        int totalShow = 16;
                        if (!showClose)
                            totalShow += 5;
                        if (RightToLeft == System.Windows.Forms.RightToLeft.Yes && RightToLeftLayout)
                        {
                            rectImg.X = rectImg.X + rectImg.Width - _imageIconSize.Width - 2;
                            if (TabStyle == TabStyle.IndexedLeft)
                                rectImg.X -= totalShow;
                        }
                        else
                        {
                            rectImg.X = rectImg.X + 2;
                            if (TabStyle == TabStyle.IndexedLeft)
                                rectImg.X += totalShow;
                        }
                        // Vertical centring: an 18-pixel tab with a 16-pixel icon moves the icon
                        // down 1 pixel.
                        rectImg.Y += (rectImg.Height - _imageIconSize.Height) / 2 ;
                        rectImg.Width = _imageIconSize.Width;
                        rectImg.Height = _imageIconSize.Height;
                        g.DrawImage(icon, rectImg);
                    }

                    if (tabArea.Width > 0)
                    {

                        Rectangle layout = tabArea;

                        // Text color priority is hover, then selected, then normal; font priority
                        // is selected, then hover, then inactive. A hovered selected tab therefore
                        // gets the hover color with the active font.
                        Color textColor = isHot ? HoverTabTextColor : isSelected ? ActiveTabTextColor : TextColor;

                        Font font = isSelected ? ActiveFont : isHot ? HoverTabFont : InactiveFont;





                        // IndexedLeft text starts after the tab-height square and stops before the
                        // close image and its 4-pixel gap.
                        if (TabStyle == TabStyle.IndexedLeft)
                        {
                            int h = GetTabHeightCorrected();

                            layout.X += h;
                            layout.Width -= h;

                            if (showClose && ImageTabClose != null)
                            {
                                layout.Width -= (ImageTabClose.Width + 4);
                            }

                            if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                            {
                                layout.X -= 4;
                            }
                        }
                        else
                        {
                            if (showClose && ImageTabClose != null)
                            {
                                layout.Width -= ImageTabClose.Width;
                            }
                        }

                        // With a background of ARGB 0,0,0,0, the trimmed text is drawn as a
                        // filled, antialiased GraphicsPath, centred, at the font size plus 3, into
                        // a transparent bitmap the size of the text area. TextAlignment is not
                        // used on this path.
                        if (BackgroundColor == Color.FromArgb(0, 0, 0, 0))
                        {
                            using (StringFormat s = new StringFormat())
                            {
                                s.LineAlignment = StringAlignment.Center;
                                s.Alignment = StringAlignment.Center;

                                //on creer un bitmap a la dimention de nhos layout pour ne pas avoir de limitation de dessin sur le control
                                using (Bitmap bmp = new Bitmap(layout.Width, layout.Height))
                                {
                                    using (var gg = Graphics.FromImage(bmp))
                                    {
                                        gg.Clear(Color.Transparent);
                                        using (GraphicsPath p = new GraphicsPath())
                                        {
                                            p.AddString(page.Text.Trim(), font.FontFamily, (int)font.Style, font.Size + 3, new Rectangle(0, 0, layout.Width, layout.Height), s);

                                            gg.SmoothingMode = SmoothingMode.HighQuality;
                                            using (var brushSelected = new SolidBrush(textColor))
                                                gg.FillPath(brushSelected, p);
                                        }
                                    }
                                    // The finished bitmap is mirrored whenever RightToLeftLayout
                                    // is on, so its text reads in the mirrored direction.
                                    if (RightToLeftLayout)//We rotate vector when set RightTolFT
                                        bmp.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                    g.DrawImage(bmp, layout.Location);
                                }
                            }
                        }
                        else
                        {
                            // Otherwise TextRenderer draws the trimmed text with flags derived
                            // from TextAlignment, on one line with an ellipsis when it is too
                            // long.
                            TextRenderer.DrawText(g, page.Text.Trim(), font, layout, textColor, GetTextFormatFlags());
                        }

                        if (showClose)
                        {
                            // The close image appears only on the hot tab and on the selected tab.
                            if (isHot || isSelected)
                            {
                                Rectangle ct = new Rectangle(rect.Location, rect.Size);
                                Image imgClose = null;

                                bool dispose = false;
                                // Mirrored case: a copy of the image is flipped so the shared
                                // image stays untouched, and the copy is disposed after drawing.
                                if (RightToLeft == System.Windows.Forms.RightToLeft.Yes && RightToLeftLayout)
                                {
                                    if ((isHot && _isCloseRectHot) || _isActiveCloseRectHot)
                                    {
                                        imgClose = new Bitmap(ImageTabCloseHover);
                                    }
                                    else
                                    {
                                        imgClose = new Bitmap(ImageTabClose);
                                    }
                                    imgClose.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
                                    ct.X = ct.X + 4;
                                    dispose = true;
                                }
                                else
                                {
                                    // The hover image is used while the pointer is over this hot
                                    // tab's close image or over the selected tab's close image.
                                    if ((isHot && _isCloseRectHot) || _isActiveCloseRectHot)
                                    {
                                        imgClose = ImageTabCloseHover;
                                    }
                                    else
                                    {
                                        imgClose = ImageTabClose;
                                    }
                                    if (RightToLeft == System.Windows.Forms.RightToLeft.Yes && RightToLeftLayout)
                                        ct.X = ct.X + 4;
                                    else

                                        ct.X = ct.X + ct.Width - imgClose.Width - 2;
                                }

                                // The image is centred vertically plus 1 pixel: an 18-pixel tab
                                // with a 16-pixel image gives an offset of 2.
                                ct.Y = ct.Y + (ct.Height - imgClose.Height) / 2 + 1;
                                ct.Width = imgClose.Width;
                                ct.Height = imgClose.Height;



                                // DoMouseTracking tests these rectangles. Drawing a hot,
                                // unselected tab clears the selected tab's rectangle, which
                                // OnPaint restores because it draws the selected tab last.
                                if (isHot)
                                {
                                    _hotTabCloseRect = ct;
                                }
                                if (isSelected)
                                {
                                    _activeTabCloseRect = ct;
                                }
                                else
                                {
                                    _activeTabCloseRect = Rectangle.Empty;
                                }


                                g.DrawImage(imgClose, ct);

                                if (dispose)
                                    imgClose.Dispose();
                            }
                        }

                        // The outline uses the active border color for the selected tab and the
                        // inactive one otherwise.
                        using (Pen pen = new Pen(isSelected ? _activeBorderColor : _inactiveBorderColor))
                        {
                            g.DrawPath(pen, pathTab);
                        }
                    }
                }
            }

            return rect;
        }

        /// <summary>
        /// Maps TextAlignment to TextFormatFlags, where top and left are the zero defaults, so
        /// TopLeft gives Default. EndEllipsis and SingleLine are always added; MiddleCenter, for
        /// example, yields HorizontalCenter, VerticalCenter, EndEllipsis and SingleLine.
        /// </summary>
        private TextFormatFlags GetTextFormatFlags()
        {
            TextFormatFlags flags = TextFormatFlags.Default;

            switch (TextAlignment)
            {
                case ContentAlignment.BottomCenter:
                    {
                        flags = TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                        break;
                    }

                case ContentAlignment.BottomLeft:
                    {
                        flags = TextFormatFlags.Bottom;
                        break;
                    }

                case ContentAlignment.BottomRight:
                    {
                        flags = TextFormatFlags.Bottom | TextFormatFlags.Right;
                        break;
                    }

                case ContentAlignment.MiddleCenter:
                    {
                        flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                        break;
                    }

                case ContentAlignment.MiddleLeft:
                    {
                        flags = TextFormatFlags.VerticalCenter;
                        break;
                    }

                case ContentAlignment.MiddleRight:
                    {
                        flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                        break;
                    }

                case ContentAlignment.TopCenter:
                    {
                        flags = TextFormatFlags.HorizontalCenter;
                        break;
                    }

                case ContentAlignment.TopLeft:
                    {
                        flags = TextFormatFlags.Default;
                        break;
                    }

                case ContentAlignment.TopRight:
                    {
                        flags = TextFormatFlags.Right;
                        break;
                    }
            }

            return flags |= (TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }

        #region Méthodes privées

        /// <summary>
        /// Returns BackgroundColor unless it is exactly Color.Transparent; in that case it returns
        /// the color of the ancestor found by FirstParentWithoutTransparentColor.
        /// </summary>
        private Color getBackGroundColor()
        {
            if (_backColor == Color.Transparent)
                return FirstParentWithoutTransparentColor.BackColor;
            else
                return _backColor;
        }

        /// <summary>
        /// DiagonalDescendant maps to BackwardDiagonal and DiagonalMontant to ForwardDiagonal;
        /// Vertical maps directly, and Horizontal or any other value gives Horizontal.
        /// </summary>
        private static LinearGradientMode GradientDirectionToLinearGradientMode(GradientDirection tabGradientDirection)
        {
            switch (tabGradientDirection)
            {
                case GradientDirection.Vertical:
                    return LinearGradientMode.Vertical;
                case GradientDirection.DiagonalDescendant:
                    return LinearGradientMode.BackwardDiagonal;
                case GradientDirection.DiagonalMontant:
                    return LinearGradientMode.ForwardDiagonal;
                case GradientDirection.Horizontal:
                default:
                    return LinearGradientMode.Horizontal;
            }
        }

        /// <summary>
        /// Builds the tab outline, with the line back to the start point as its bottom edge.
        /// Classic with Arc corners and a positive size rounds the top corners; Classic Square is a
        /// plain rectangle; other Classic corners are chamfered. Non-Classic styles get a slanted
        /// leading edge.
        /// </summary>
        private GraphicsPath CreateTabGraphicsPath(Rectangle rect)
        {
            int size;
            GraphicsPath path;
            if (TabStyle == TabStyle.Classic && _cornerStyle == CornerStyle.Arc && _cornerSize > 0)
            {
                // The arc diameter is twice the corner size.
                size = _cornerSize * 2;

                path = new GraphicsPath();
                path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top + size);
                path.AddArc(rect.Left, rect.Top, size, rect.Top + size, 180, 90);

                path.AddLine(rect.Left + size, rect.Top, rect.Right - size, rect.Top);
                path.AddArc(rect.Right - size, rect.Top, size, rect.Top + size, 270, 90);

                path.AddLine(rect.Right, rect.Top + size, rect.Right, rect.Bottom);
                path.CloseFigure();

                return path;
            }

            Point[] points = null;
            if (TabStyle == TabStyle.Classic)
            {
                if (_cornerStyle == CornerStyle.Square)
                {
                    points = new Point[4];
                    points[0] = new Point(rect.Left, rect.Bottom);
                    points[1] = new Point(rect.Left, rect.Top);
                    points[2] = new Point(rect.Right, rect.Top);
                    points[3] = new Point(rect.Right, rect.Bottom);
                }
                else
                {
                    // Chamfers cut TabCornerSize from each top corner: size 3 on a tab at X 10
                    // runs from (10, Top + 3) to (13, Top).
                    points = new Point[7];
                    points[0] = new Point(rect.Left, rect.Bottom);
                    points[1] = new Point(rect.Left, rect.Top + _cornerSize);
                    points[2] = new Point(rect.Left + _cornerSize, rect.Top);
                    points[3] = new Point(rect.Right - _cornerSize, rect.Top);
                    points[4] = new Point(rect.Right, rect.Top + _cornerSize);
                    points[5] = new Point(rect.Right, rect.Bottom);
                    points[6] = new Point(rect.Left, rect.Bottom);
                }
            }
            else
            {
                if (_cornerStyle == CornerStyle.Square)
                {

                    if (RightToLeft == System.Windows.Forms.RightToLeft.Yes && RightToLeftLayout)
                    {
                        points = new Point[4];
                        points[0] = new Point(rect.Left, rect.Bottom);
                        points[1] = new Point(rect.Left, rect.Top);
                        points[2] = new Point(rect.Right - (rect.Height), rect.Top);
                        points[3] = new Point(rect.Right, rect.Bottom);
                    }
                    else
                    {
                        points = new Point[4];
                        points[0] = new Point(rect.Left, rect.Bottom);
                        // The slanted edge spans the tab height horizontally: a tab at X 10 that
                        // is 18 high has its top-left point at X 28.
                        points[1] = new Point(rect.Left + rect.Height, rect.Top);
                        points[2] = new Point(rect.Right, rect.Top);
                        points[3] = new Point(rect.Right, rect.Bottom);
                    }
                }
                else
                {
                    // Nine points approximate a curved slope. With TabCornerSize 3, Left 10, Top
                    // 12, Bottom 30 and height 18, the points are (10,30), (11,29), (12,28),
                    // (14,27), (22,14), (25,12), then (Right - 3, 12), (Right, 15) and (Right,
                    // 30).
                    points = new Point[9];
                    if (RightToLeft == System.Windows.Forms.RightToLeft.Yes && RightToLeftLayout)
                    {

                        points[0] = new Point(rect.Right, rect.Bottom);
                        points[1] = new Point(rect.Right - TabCornerSize / 3, rect.Bottom - TabCornerSize / 3);
                        points[2] = new Point(rect.Right - (TabCornerSize * 2) / 3, rect.Bottom - (TabCornerSize * 2) / 3);
                        points[3] = new Point(rect.Right - (TabCornerSize * 3) / 2, rect.Bottom - (TabCornerSize));

                        points[4] = new Point(rect.Right - rect.Height + TabCornerSize * 2, rect.Top + (TabCornerSize - 1));
                        points[5] = new Point(rect.Right - rect.Height + TabCornerSize, rect.Top);

                        // top
                        points[6] = new Point(rect.Left + TabCornerSize, rect.Top);
                        points[7] = new Point(rect.Left, rect.Top + TabCornerSize);
                        points[8] = new Point(rect.Left, rect.Bottom);
                    }
                    else
                    {
                        points[0] = new Point(rect.Left, rect.Bottom);
                        points[1] = new Point(rect.Left + (TabCornerSize / 3), rect.Bottom - (TabCornerSize / 3));
                        points[2] = new Point(rect.Left + ((TabCornerSize * 2) / 3), rect.Bottom - ((TabCornerSize * 2) / 3));
                        points[3] = new Point(rect.Left + ((TabCornerSize * 3) / 2), rect.Bottom - (TabCornerSize));

                        points[4] = new Point(rect.Left + rect.Height - TabCornerSize * 2, rect.Top + (TabCornerSize - 1));
                        points[5] = new Point(rect.Left + rect.Height - TabCornerSize, rect.Top);

                        // top
                        points[6] = new Point(rect.Right - TabCornerSize, rect.Top);
                        points[7] = new Point(rect.Right, rect.Top + TabCornerSize);
                        points[8] = new Point(rect.Right, rect.Bottom);
                    }
                }

            }

            path = new GraphicsPath();
            // AddPolygon closes the shape, so the last point joins the first along the bottom
            // edge.
            path.AddPolygon(points);
            path.CloseFigure();

            return path;
        }
        #endregion

        #endregion
    }
}
