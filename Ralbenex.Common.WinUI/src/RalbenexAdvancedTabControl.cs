/*
 * Wraps a RalbenexTabControl in a user control and exposes its appearance settings as pass-through
 * properties whose defaults come from the current style returned by Style. Each such property has
 * a ShouldSerialize/Reset pair that compares with Style, so the designer saves only values that
 * differ from the style, and a reset restores the style's value. The constructor builds the inner
 * control, copies every style value into it and records that style in _previousStyle. When the
 * style manager raises StyleChanged while a handle exists, or a paint finds Style no longer
 * matching the recorded one, ApplyCurrentStyle moves only the properties still equal to the old
 * style's values onto the new style. The inner control's events are wired on Load and re-raised
 * with this control as sender, and tab and mouse operations are forwarded to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Ralbenex.Common.WinUI.Enumerations;
using Ralbenex.Common.Events;

namespace Ralbenex.Common.WinUI
{
  /// <summary>
  /// Tab control un peu plus avancé.
  /// </summary>
  [Designer(typeof(ParentControlDesigner))]
  public partial class RalbenexAdvancedTabControl : UserControl
  {
    /// <summary>
    /// The style whose values were last applied. ApplyCurrentStyle compares each property with it
    /// to tell values left at the style default from values the user changed, and OnPaint compares
    /// it with Style to detect a style switch.
    /// </summary>
    private RalbenexAdvancedTabControlStyle _previousStyle;

    /// <summary>
    /// InitializeComponent has to run first, because every Reset call in InitializeDefaultValues
    /// writes to ralbenexTabControl, which is created only there.
    /// </summary>
    public RalbenexAdvancedTabControl()
    {
      InitializeComponent();
      InitializeDefaultValues();
      // Runs after the defaults have been pushed, so the inner control receives all style values
      // from this class before this call switches its own style notifications setting to false.
      this.ralbenexTabControl.EnableStyleNotifications(false);
    }

    /// <summary>
    /// The StyleChanged subscription lives only as long as the window handle: it is added here and
    /// removed in OnHandleDestroyed. A handle that is recreated subscribes again, and each destroy
    /// balances it.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      // Controls dropped onto this control in the designer (allowed by ParentControlDesigner)
      // become siblings of the inner tab control; sending the inner control to the back keeps
      // those controls drawn above it.
      ralbenexTabControl.SendToBack();
      StyleManager.StyleChanged += StyleManager_StyleChanged;
    }

    /// <summary>
    /// Runs for every style change while a handle exists; ApplyCurrentStyle keeps user-changed
    /// values and replaces the others.
    /// </summary>
    private void StyleManager_StyleChanged(object sender, EventArgs e)
    {
      ApplyCurrentStyle();
    }

    /// <summary>
    /// Unsubscribing keeps the style manager from calling into this control once its handle is
    /// gone. While no handle exists, a style switch is picked up by the Style check in OnPaint
    /// instead.
    /// </summary>
    protected override void OnHandleDestroyed(EventArgs e)
    {
      base.OnHandleDestroyed(e);
      StyleManager.StyleChanged -= StyleManager_StyleChanged;
    }

    # region Evénements

    /// <summary>
    /// Re-raised from the inner control's CreateNewTab, with this control as sender and the same
    /// NewTabArgs, so a handler can change those arguments as the inner control sees them.
    /// </summary>
    public event EventHandler<NewTabArgs> CreateNewTab;
    public event EventHandler<ItemEventArgs<TabPage>> NewTabCreated;
    [Category("Ralbenex"), Description("TabPageClosed")]
    public event TabPageEventHandler TabPageClosed;

    /// <summary>
    /// These events, like the ones above, only fire after Load, because the forwarding handlers are
    /// attached in CustomTabControl_Load.
    /// </summary>
    public event EventHandler SelectedIndexChanged;
    public event TabPageEventHandler TabPageClosing;

    # endregion

    #region Propriétés

    /// <summary>
    /// Every appearance property follows the same pattern: the getter and setter go straight to the
    /// inner control, ShouldSerializeX tells the designer to write the value only when it differs
    /// from Style, and ResetX copies the Style value back. No value is stored in this class.
    /// </summary>
    [Category("Appearance"),
      Description("Obtient ou définit la couleur pour la bordure des tabs actifs et de la page active.")]
    public Color ActiveBorderColor
    {
      get { return ralbenexTabControl.ActiveBorderColor; }
      set { ralbenexTabControl.ActiveBorderColor = value; }
    }

    /// <summary>
    /// Found by the designer through its name; returning false keeps the property out of the
    /// generated code, so the form follows later style changes for this value.
    /// </summary>
    private bool ShouldSerializeActiveBorderColor()
    {
      return (ActiveBorderColor != Style.ActiveBorderColor);
    }

    /// <summary>
    /// Public, so the designer's Reset command and InitializeDefaultValues and ApplyCurrentStyle
    /// all use the same path to take the style's value.
    /// </summary>
    public void ResetActiveBorderColor()
    {
      ActiveBorderColor = Style.ActiveBorderColor;
    }

    [Description("Obtient ou définit la police de caractères des tabs actifs."), Category("Appearance")]
    public Font ActiveFont
    {
      get { return ralbenexTabControl.ActiveFont; }
      set { ralbenexTabControl.ActiveFont = value; }
    }

    private bool ShouldSerializeActiveFont()
    {
      return (ActiveFont != Style.ActiveFont);
    }

    public void ResetActiveFont()
    {
      ActiveFont = Style.ActiveFont;
    }

    [Category("Appearance"),
     Description("Obtient ou définit l'alignement des tabPages.")]
    public TabAlignment Alignment
    {
      get { return ralbenexTabControl.Alignment; }
      set { ralbenexTabControl.Alignment = value; }
    }

    private bool ShouldSerializeAlignment()
    {
      return (Alignment != Style.Alignment);
    }

    public void ResetAlignment()
    {
      Alignment = Style.Alignment;
    }

    [Category("Appearance"),
    Description("Obtient ou définit si l'on peux fermer les TabPages.")]
    public bool AllowTabClosing
    {
      get { return ralbenexTabControl.AllowTabClosing; }
      set { ralbenexTabControl.AllowTabClosing = value; }
    }

    private bool ShouldSerializeAllowTabClosing()
    {
      return (AllowTabClosing != Style.AllowTabClosing);
    }

    public void ResetAllowTabClosing()
    {
      AllowTabClosing = Style.AllowTabClosing;
    }

    [Category("Appearance"),
     Description("Obtient ou définit la propriété Appearance.")]
    public TabAppearance Appearance
    {
      get { return ralbenexTabControl.Appearance; }
      set { ralbenexTabControl.Appearance = value; }
    }

    private bool ShouldSerializeAppearance()
    {
      return (Appearance != Style.Appearance);
    }

    public void ResetAppearance()
    {
      Appearance = Style.Appearance;
    }

    /// <summary>
    /// The getter reads only the inner control's color; the setter writes it to both the inner
    /// control and this control's BackColor.
    /// </summary>
    [Category("Appearance"),
    Description("Obtient ou définit la couleur de fond.")]
    public Color BackgroundColor
    {
      get { return ralbenexTabControl.BackgroundColor; }
      set
      {
        ralbenexTabControl.BackgroundColor = value;
        // Gives the user control's own surface the same color as the inner tab control.
        BackColor = value;
      }
    }

    /// <summary>
    /// Compared with the inner control's value, since that is what the getter returns.
    /// </summary>
    private bool ShouldSerializeBackgroundColor()
    {
      return (BackgroundColor != Style.BackgroundColor);
    }

    public void ResetBackgroundColor()
    {
      BackgroundColor = Style.BackgroundColor;
    }

    [Description("Obtient ou définit si les onglets ralbenex ont une taille constante."), Category("Appearance")]
    public bool ConstantTab
    {
      get { return ralbenexTabControl.ConstantTab; }
      set { ralbenexTabControl.ConstantTab = value; }
    }

    private bool ShouldSerializeConstantTab()
    {
      return (ConstantTab != Style.ConstantTab);
    }

    public void ResetConstantTab()
    {
      ConstantTab = Style.ConstantTab;
    }

    [Category("Appearance"),
    Description("Obtient ou définit la taille du texte dans les onglets si la taille est contante ConstantTab = true.")]
    public int ConstantTabSize
    {
      get { return ralbenexTabControl.ConstantTabSize; }
      set { ralbenexTabControl.ConstantTabSize = value; }
    }

    private bool ShouldSerializeConstantTabSize()
    {
      return (ConstantTabSize != Style.ConstantTabSize);
    }

    public void ResetConstantTabSize()
    {
      ConstantTabSize = Style.ConstantTabSize;
    }

    [Category("Appearance"),
     Description("Obtient ou définit le mode de tracé.")]
    public TabDrawMode DrawMode
    {
      get { return ralbenexTabControl.DrawMode; }
      set { ralbenexTabControl.DrawMode = value; }
    }

    private bool ShouldSerializeDrawMode()
    {
      return (DrawMode != Style.DrawMode);
    }

    public void ResetDrawMode()
    {
      DrawMode = Style.DrawMode;
    }

    public RalbenexTabControl RalbenexTabControl
    {
      get { return ralbenexTabControl; }
    }

    [Description("Obtient ou définit la première couleur pour l'onglet courant."), Category("Appearance")]
    public Color FirstActiveColor
    {
      get { return ralbenexTabControl.FirstActiveColor; }
      set { ralbenexTabControl.FirstActiveColor = value; }
    }

    private bool ShouldSerializeFirstActiveColor()
    {
      return (FirstActiveColor != Style.FirstActiveColor);
    }

    public void ResetFirstActiveColor()
    {
      FirstActiveColor = Style.FirstActiveColor;
    }

    [Description("Obtient ou définit la première couleur pour les onglets inactifs."), Category("Appearance")]
    public Color FirstInactiveColor
    {
      get { return ralbenexTabControl.FirstInactiveColor; }
      set { ralbenexTabControl.FirstInactiveColor = value; }
    }

    private bool ShouldSerializeFirstInactiveColor()
    {
      return (FirstInactiveColor != Style.FirstInactiveColor);
    }

    public void ResetFirstInactiveColor()
    {
      FirstInactiveColor = Style.FirstInactiveColor;
    }

    /// <summary>
    /// Only the setter is overridden, so reading Font returns the user control's base font, while a
    /// write goes to both this control and the inner tab control.
    /// </summary>
    [Description("Obtient la police de caractère."), Category("Appearance")]
    public override Font Font
    {
      // The inner control is reached through the RalbenexTabControl property, which returns the
      // same ralbenexTabControl field.
      set { base.Font = value; RalbenexTabControl.Font = value; }
    }

    /// <summary>
    /// Compares the base font with the style's font.
    /// </summary>
    private bool ShouldSerializeFont()
    {
      return (Font != Style.Font);
    }

    public void ResetFont()
    {
      Font = Style.Font;
    }
    
    /// <summary>
    /// Returns the inner control's list itself, not a list built here.
    /// </summary>
    public List<TabPage> HiddenTabPages
    {
      get { return ralbenexTabControl.HiddenTabPages;}
    }
    
    /// <summary>
    /// Has no attributes, so it shows under the designer's default category, yet it is serialized
    /// and reset against Style like the others.
    /// </summary>
    public bool HotTrack
    {
      get { return ralbenexTabControl.HotTrack; }
      set { ralbenexTabControl.HotTrack = value; }
    }

    private bool ShouldSerializeHotTrack()
    {
      return (HotTrack != Style.HotTrack);
    }

    public void ResetHotTrack()
    {
      HotTrack = Style.HotTrack;
    }

    [Category("Appearance"),
     Description("Obtient ou définit la première couleur de fond sur le survol.")]
    public Color HoverTabFirstBackColor
    {
      get { return ralbenexTabControl.HoverTabFirstBackColor; }
      set { ralbenexTabControl.HoverTabFirstBackColor = value; }
    }

    private bool ShouldSerializeHoverTabFirstBackColor()
    {
      return (HoverTabFirstBackColor != Style.HoverTabFirstBackColor);
    }

    public void ResetHoverTabFirstBackColor()
    {
      HoverTabFirstBackColor = Style.HoverTabFirstBackColor;
    }

    [Description("Obtient ou définit la deuxième couleur de fond sur le survol."), Category("Appearance")]
    public Color HoverTabLastBackColor
    {
      get { return ralbenexTabControl.HoverTabLastBackColor; }
      set { ralbenexTabControl.HoverTabLastBackColor = value; }
    }

    private bool ShouldSerializeHoverTabLastBackColor()
    {
      return (HoverTabLastBackColor != Style.HoverTabLastBackColor);
    }

    public void ResetHoverTabLastBackColor()
    {
      HoverTabLastBackColor = Style.HoverTabLastBackColor;
    }

    [Description("Obtient ou définit la police de caractères sur le survol."), Category("Appearance")]
    public Font HoverTabFont
    {
      get { return ralbenexTabControl.HoverTabFont; }
      set { ralbenexTabControl.HoverTabFont = value; }
    }

    private bool ShouldSerializeHoverTabFont()
    {
      return (HoverTabFont != Style.HoverTabFont);
    }

    public void ResetHoverTabFont()
    {
      HoverTabFont = Style.HoverTabFont;
    }

    [Description("Obtient ou définit la couleur du texte sur le survol."), Category("Appearance")]
    public Color HoverTabTextColor
    {
      get { return ralbenexTabControl.HoverTabTextColor; }
      set { ralbenexTabControl.HoverTabTextColor = value; }
    }

    private bool ShouldSerializeHoverTabTextColor()
    {
      return (HoverTabTextColor != Style.HoverTabTextColor);
    }

    public void ResetHoverTabTextColor()
    {
      HoverTabTextColor = Style.HoverTabTextColor;
    }

    [Category("Appearance"),
   Description("Obtient ou définit l'image de fermeture des onglets.")]
    public Image ImageTabClose
    {
      get { return ralbenexTabControl.ImageTabClose; }
      set { ralbenexTabControl.ImageTabClose = value; }
    }

    /// <summary>
    /// Images are compared through ControlTools.ImageEquals instead of !=, so how two images count
    /// as equal is decided by that helper.
    /// </summary>
    private bool ShouldSerializeImageTabClose()
    {
      return !ControlTools.ImageEquals(ImageTabClose, Style.ImageTabClose);
    }

    public void ResetImageTabClose()
    {
      // Also run from InitializeDefaultValues and from ApplyCurrentStyle when the current image
      // matches the previous style's image.
      ImageTabClose = Style.ImageTabClose;
    }

    [Category("Appearance"),
    Description("Obtient ou définit l'image de fermeture des onglets sur le survol.")]
    public Image ImageTabCloseHover
    {
      get { return ralbenexTabControl.ImageTabCloseHover; }
      set { ralbenexTabControl.ImageTabCloseHover = value; }
    }

    private bool ShouldSerializeImageTabCloseHover()
    {
      return !ControlTools.ImageEquals(ImageTabCloseHover, Style.ImageTabCloseHover);
    }

    public void ResetImageTabCloseHover()
    {
      ImageTabCloseHover = Style.ImageTabCloseHover;
    }

    [Description("Obtient ou définit la couleur de la bordure des Tabs inactifs."), Category("Appearance")]
    public Color InactiveBorderColor
    {
      get { return ralbenexTabControl.InactiveBorderColor; }
      set { ralbenexTabControl.InactiveBorderColor = value; }
    }

    private bool ShouldSerializeInactiveBorderColor()
    {
      return (InactiveBorderColor != Style.InactiveBorderColor);
    }

    public void ResetInactiveBorderColor()
    {
      InactiveBorderColor = Style.InactiveBorderColor;
    }

    [Category("Appearance"),
    Description("Obtient ou définit la police de caractères des Tabs inactifs.")]
    public Font InactiveFont
    {
      get { return ralbenexTabControl.InactiveFont; }
      set { ralbenexTabControl.InactiveFont = value; }
    }

    private bool ShouldSerializeInactiveFont()
    {
      return (InactiveFont != Style.InactiveFont);
    }

    public void ResetInactiveFont()
    {
      InactiveFont = Style.InactiveFont;
    }

    [Description("Obtient ou définit la couleur de fond sombre pour l'onglet courant."), Category("Appearance")]
    public Color LastActiveColor
    {
      get { return ralbenexTabControl.LastActiveColor; }
      set { ralbenexTabControl.LastActiveColor = value; }
    }

    private bool ShouldSerializeLastActiveColor()
    {
      return (LastActiveColor != Style.LastActiveColor);
    }

    public void ResetLastActiveColor()
    {
      LastActiveColor = Style.LastActiveColor;
    }

    [Description("Obtient ou définit la couleur de fond sombre pour les onglets inactifs."), Category("Appearance")]
    public Color LastInactiveColor
    {
      get { return ralbenexTabControl.LastInactiveColor; }
      set { ralbenexTabControl.LastInactiveColor = value; }
    }

    private bool ShouldSerializeLastInactiveColor()
    {
      return (LastInactiveColor != Style.LastInactiveColor);
    }

    public void ResetLastInactiveColor()
    {
      LastInactiveColor = Style.LastInactiveColor;
    }

    /// <summary>
    /// NbTabMax and NbTabMin go through the RalbenexTabControl property; it returns the same inner
    /// control as the field used elsewhere.
    /// </summary>
    [Category("Appearance"),
    Description("Obtient ou définit le nombre maximal de tabpages.")]
    public int NbTabMax
    {
      get { return RalbenexTabControl.NbTabMax; }
      set { RalbenexTabControl.NbTabMax = value; }
    }

    private bool ShouldSerializeNbTabMax()
    {
      return (NbTabMax != Style.NbTabMax);
    }

    public void ResetNbTabMax()
    {
      NbTabMax = Style.NbTabMax;
    }

    [Description("Obtient ou définit le nombre minimal de tabpages."), Category("Appearance")]
    public int NbTabMin
    {
      get { return RalbenexTabControl.NbTabMin; }
      set { RalbenexTabControl.NbTabMin = value; }
    }

    private bool ShouldSerializeNbTabMin()
    {
      return (NbTabMin != Style.NbTabMin);
    }

    public void ResetNbTabMin()
    {
      NbTabMin = Style.NbTabMin;
    }

    [Description("Obtient ou définit si on affiche un nouvel onglet permettant de créer de nouveaux onglets."), Category("Appearance")]
    public bool NewTab
    {
      get { return ralbenexTabControl.NewTab; }
      set { ralbenexTabControl.NewTab = value; }
    }

    private bool ShouldSerializeNewTab()
    {
      return (NewTab != Style.NewTab);
    }

    public void ResetNewTab()
    {
      NewTab = Style.NewTab;
    }

    [Description("Obtient ou définit l'icône de création de nouveaux onglets."), Category("Appearance")]
    public Image NewTabIcon
    {
      get { return ralbenexTabControl.NewTabIcon; }
      set { ralbenexTabControl.NewTabIcon = value; }
    }

    private bool ShouldSerializeNewTabIcon()
    {
      return (NewTabIcon != Style.NewTabIcon);
    }

    public void ResetNewTabIcon()
    {
      NewTabIcon = Style.NewTabIcon;
    }

    /// <summary>
    /// The getter reports Inherit whatever was set; a value set goes only to the inner control.
    /// Since DefaultValue is Inherit too, the designer sees this property at its default.
    /// </summary>
    [Description("Obtient ou définit si les onglets vont de la droite vers la gauche."), Category("Appearance"),
   DefaultValue(RightToLeft.Inherit)]
    public override RightToLeft RightToLeft
    {
      get { return RightToLeft.Inherit; }
      set { ralbenexTabControl.RightToLeft = value; }
    }

    /// <summary>
    /// Setting this also sets the inner control's RightToLeft, so a single property drives both:
    /// true gives RightToLeft.Yes and false gives RightToLeft.No.
    /// </summary>
    [Description("Obtient ou définit si le layout va de la droite vers la gauche."), Category("Appearance")]
    public bool RightToLeftLayout
    {
      get { return ralbenexTabControl.RightToLeftLayout; }
      set
      {
        ralbenexTabControl.RightToLeftLayout = value;
        ralbenexTabControl.RightToLeft = value ? RightToLeft.Yes : RightToLeft.No;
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

    /// <summary>
    /// SelectedIndex and SelectedTab pass through to the inner control and have no Reset method,
    /// since the style holds no value for them.
    /// </summary>
    public int SelectedIndex
    {
      get { return ralbenexTabControl.SelectedIndex; }
      set { ralbenexTabControl.SelectedIndex = value; }
    }

    /// <summary>
    /// Always false, so the designer never writes the selected index into the form's code.
    /// </summary>
    private bool ShouldSerializeSelectedIndex()
    {
      return false;
    }

    public TabPage SelectedTab
    {
      get { return ralbenexTabControl.SelectedTab; }
      set { ralbenexTabControl.SelectedTab = value; }
    }

    /// <summary>
    /// Always false for the same reason: the selected tab is runtime state, not a design setting.
    /// </summary>
    private bool ShouldSerializeSelectedTab()
    {
      return false;
    }

    [Description("Obtient ou définit si l'on applique une ombre à l'onglet actif."), Category("Appearance")]
    public bool ShadowActiveTab
    {
      get { return ralbenexTabControl.ShadowActiveTab; }
      set { ralbenexTabControl.ShadowActiveTab = value; }
    }

    private bool ShouldSerializeShadowActiveTab()
    {
      return (ShadowActiveTab != Style.ShadowActiveTab);
    }

    public void ResetShadowActiveTab()
    {
      ShadowActiveTab = Style.ShadowActiveTab;
    }

    [Category("Appearance"),
   Description("Obtient ou définit la couleur de l'ombre de l'onglet actif.")]
    public Color ShadowActiveTabColor
    {
      get { return ralbenexTabControl.ShadowActiveTabColor; }
      set { ralbenexTabControl.ShadowActiveTabColor = value; }
    }

    private bool ShouldSerializeShadowActiveTabColor()
    {
      return (ShadowActiveTabColor != Style.ShadowActiveTabColor);
    }

    public void ResetShadowActiveTabColor()
    {
      ShadowActiveTabColor = Style.ShadowActiveTabColor;
    }

    [Category("Appearance"),
     Description("Obtient ou définit la taille de l'ombre.")]
    public int ShadowSize
    {
      get { return ralbenexTabControl.ShadowSize; }
      set { ralbenexTabControl.ShadowSize = value; }
    }

    private bool ShouldSerializeShadowSize()
    {
      return (ShadowSize != Style.ShadowSize);
    }

    public void ResetShadowSize()
    {
      ShadowSize = Style.ShadowSize;
    }

    [Category("Appearance"),
    Description("Obtient ou définit si on affiche une icône sur l'onglet, faux sinon.")]
    public bool ShowIcon
    {
      get { return ralbenexTabControl.ShowIcon; }
      set { ralbenexTabControl.ShowIcon = value; }
    }

    private bool ShouldSerializeShowIcon()
    {
      return (ShowIcon != Style.ShowIcon);
    }

    public void ResetShowIcon()
    {
      ShowIcon = Style.ShowIcon;
    }

    [Category("Appearance"),
    Description("Obtient ou définit si on permet l'affichage d'info bulle.")]
    public bool ShowToolTips
    {
      get { return ralbenexTabControl.ShowToolTips; }
      set { ralbenexTabControl.ShowToolTips = value; }
    }

    private bool ShouldSerializeShowToolTips()
    {
      return (ShowToolTips != Style.ShowToolTips);
    }

    public void ResetShowToolTips()
    {
      ShowToolTips = Style.ShowToolTips;
    }
    
    /// <summary>
    /// Read again on every access, so it always returns the style currently held by the style
    /// manager. Derived classes can override it to take their values from another style object;
    /// every ShouldSerialize, Reset and ApplyCurrentStyle call then uses that one.
    /// </summary>
    protected virtual RalbenexAdvancedTabControlStyle Style
    {
      get { return StyleManager.Style.CustomTabControl; }
    }
        
    [Category("Appearance"),
     Description("Obtient ou définit la taille des coins des Onglets si ce ne sont pas des angles droits.")]
    public int TabCornerSize
    {
      get { return ralbenexTabControl.TabCornerSize; }
      set { ralbenexTabControl.TabCornerSize = value; }
    }

    private bool ShouldSerializeTabCornerSize()
    {
      return (TabCornerSize != Style.TabCornerSize);
    }

    public void ResetTabCornerSize()
    {
      TabCornerSize = Style.TabCornerSize;
    }

    [Category("Appearance"),
    Description("Obtient ou définit le style d'affichage des coins des Onglets.")]
    public CornerStyle TabCornerStyle
    {
      get { return ralbenexTabControl.TabCornerStyle; }
      set { ralbenexTabControl.TabCornerStyle = value; }
    }

    private bool ShouldSerializeTabCornerStyle()
    {
      return (TabCornerStyle != Style.TabCornerStyle);
    }

    public void ResetTabCornerStyle()
    {
      TabCornerStyle = Style.TabCornerStyle;
    }

    /// <summary>
    /// Read-only count taken from the inner control; it has no style value or Reset method.
    /// </summary>
    public int TabCount
    {
      get { return ralbenexTabControl.TabCount; }
    }

    [Category("Appearance"),
    Description("Obtient ou définit la direction du dégradé.")]
    public GradientDirection TabGradientDirection
    {
      get { return ralbenexTabControl.TabGradientDirection; }
      set { ralbenexTabControl.TabGradientDirection = value; }
    }

    private bool ShouldSerializeTabGradientDirection()
    {
      return (TabGradientDirection != Style.TabGradientDirection);
    }

    public void ResetTabGradientDirection()
    {
      TabGradientDirection = Style.TabGradientDirection;
    }

    [Description("Obtient ou définit si les onglets sont en couleur dégradée."), Category("Appearance")]
    public bool TabGradiented
    {
      get { return ralbenexTabControl.TabGradiented; }
      set { ralbenexTabControl.TabGradiented = value; }
    }

    private bool ShouldSerializeTabGradiented()
    {
      return (TabGradiented != Style.TabGradiented);
    }

    public void ResetTabGradiented()
    {
      TabGradiented = Style.TabGradiented;
    }

    [Description("Obtient ou définit la hauteur des onglets."), Category("Appearance")]
    public int TabHeight
    {
      get { return ralbenexTabControl.TabHeight; }
      set { ralbenexTabControl.TabHeight = value; }
    }

    private bool ShouldSerializeTabHeight()
    {
      return (TabHeight != Style.TabHeight);
    }

    public void ResetTabHeight()
    {
      TabHeight = Style.TabHeight;
    }

    [Category("Appearance"),
   Description("Obtient ou définit l'espacement entre les TabPage.")]
    public int TabSpacing
    {
      get { return ralbenexTabControl.TabSpacing; }
      set { ralbenexTabControl.TabSpacing = value; }
    }

    private bool ShouldSerializeTabSpacing()
    {
      return (TabSpacing != Style.TabSpacing);
    }

    public void ResetTabSpacing()
    {
      TabSpacing = Style.TabSpacing;
    }
    
    [Category("Appearance"),
    Description("Obtient ou définit le style d'affichage des onglets.")]
    public TabStyle TabStyle
    {
      get { return ralbenexTabControl.TabStyle; }
      set { ralbenexTabControl.TabStyle = value; }
    }

    private bool ShouldSerializeTabStyle()
    {
      return (TabStyle != Style.TabStyle);
    }

    public void ResetTabStyle()
    {
      TabStyle = Style.TabStyle;
    }

    [Description("Obtient ou définit l'alignement du texte."), Category("Appearance")]
    public ContentAlignment TextAlignment
    {
      get { return ralbenexTabControl.TextAlignment; }
      set { ralbenexTabControl.TextAlignment = value; }
    }

    private bool ShouldSerializeTextAlignment()
    {
      return (TextAlignment != Style.TextAlignment);
    }

    public void ResetTextAlignment()
    {
      TextAlignment = Style.TextAlignment;
    }

    [Category("Appearance"),
     Description("Obtient ou définit la couleur du texte.")]
    public Color TextColor
    {
      get { return ralbenexTabControl.TextColor; }
      set { ralbenexTabControl.TextColor = value; }
    }

    private bool ShouldSerializeTextColor()
    {
      return (TextColor != Style.TextColor);
    }

    public void ResetTextColor()
    {
      TextColor = Style.TextColor;
    }
    
    #endregion Fin des Propriétés

    #region Méthodes protégées

    /// <summary>
    /// Runs from the constructor. Being virtual, an override runs before the derived class's own
    /// constructor body, so it must not depend on fields that body sets.
    /// </summary>
    protected virtual void InitializeDefaultValues()
    {
      // Recorded before the resets so that a later ApplyCurrentStyle compares against the same
      // style these values came from.
      _previousStyle = Style;
      // Every Reset call copies the style's value, which replaces whatever InitializeComponent set
      // on the inner control, such as TabHeight 18.
      ResetActiveBorderColor();
      ResetActiveFont();
      ResetAlignment();
      ResetAllowTabClosing();
      ResetAppearance();
      ResetBackgroundColor();
      ResetConstantTab();
      ResetConstantTabSize();
      ResetDrawMode();
      ResetFirstActiveColor();
      ResetFirstInactiveColor();
      ResetFont();
      ResetHotTrack();
      ResetHoverTabFirstBackColor();
      ResetHoverTabFont();
      ResetHoverTabLastBackColor();
      ResetHoverTabTextColor();
      ResetInactiveBorderColor();
      ResetInactiveFont();
      ResetLastActiveColor();
      ResetLastInactiveColor();
      ResetNbTabMax();
      ResetNbTabMin();
      ResetNewTab();
      ResetNewTabIcon();
      ResetRightToLeftLayout();
      ResetShadowActiveTab();
      ResetShadowActiveTabColor();
      ResetShadowSize();
      ResetShowIcon();
      ResetShowToolTips();
      ResetTabCornerSize();
      ResetTabCornerStyle();
      ResetTabGradientDirection();
      ResetTabGradiented();
      ResetTabHeight();
      ResetTabSpacing();
      ResetTabStyle();
      ResetTextAlignment();
      ResetTextColor();

      // The image resets come last, after every other appearance property has been set.
      ResetImageTabClose();
      ResetImageTabCloseHover();
    }

    /// <summary>
    /// Treats a property as still at its default when its value equals the recorded previous
    /// style's value, and only then resets it to the current Style. Example: the previous style had
    /// ActiveBorderColor A and the control still shows A, so after the switch it takes the new
    /// style's color B; had the user set it to C, C stays.
    /// </summary>
    protected virtual void ApplyCurrentStyle()
    {
      // Each check must read _previousStyle, not Style; comparing with the new style would leave
      // every changed default in place.
      if (ActiveBorderColor == _previousStyle.ActiveBorderColor)
        ResetActiveBorderColor();
      if (ActiveFont == _previousStyle.ActiveFont)
        ResetActiveFont();
      if (Alignment == _previousStyle.Alignment)
        ResetAlignment();
      if (AllowTabClosing == _previousStyle.AllowTabClosing)
        ResetAllowTabClosing();
      if (Appearance == _previousStyle.Appearance)
        ResetAppearance();
      if (BackgroundColor == _previousStyle.BackgroundColor)
        ResetBackgroundColor();
      if (ConstantTab == _previousStyle.ConstantTab)
        ResetConstantTab();
      if (ConstantTabSize == _previousStyle.ConstantTabSize)
        ResetConstantTabSize();
      if (DrawMode == _previousStyle.DrawMode)
        ResetDrawMode();
      if (FirstActiveColor == _previousStyle.FirstActiveColor)
        ResetFirstActiveColor();
      if (FirstInactiveColor == _previousStyle.FirstInactiveColor)
        ResetFirstInactiveColor();
      // Font reads the base font (only its setter is overridden), so the comparison uses this
      // control's font, not the inner control's.
      if (Font == _previousStyle.Font)
        ResetFont();
      if (HotTrack == _previousStyle.HotTrack)
        ResetHotTrack();
      if (HoverTabFirstBackColor == _previousStyle.HoverTabFirstBackColor)
        ResetHoverTabFirstBackColor();
      if (HoverTabFont == _previousStyle.HoverTabFont)
        ResetHoverTabFont();
      if (HoverTabLastBackColor == _previousStyle.HoverTabLastBackColor)
        ResetHoverTabLastBackColor();
      if (HoverTabTextColor == _previousStyle.HoverTabTextColor)
        ResetHoverTabTextColor();
      if (InactiveBorderColor == _previousStyle.InactiveBorderColor)
        ResetInactiveBorderColor();
      if (InactiveFont == _previousStyle.InactiveFont)
        ResetInactiveFont();
      if (LastActiveColor == _previousStyle.LastActiveColor)
         ResetLastActiveColor();
      if (LastInactiveColor == _previousStyle.LastInactiveColor)
        ResetLastInactiveColor();
       if (NbTabMax == _previousStyle.NbTabMax)
        ResetNbTabMax();
      if (NbTabMin == _previousStyle.NbTabMin)
        ResetNbTabMin();
      if (NewTab == _previousStyle.NewTab)
        ResetNewTab();
      if (NewTabIcon == _previousStyle.NewTabIcon)
        ResetNewTabIcon();
      if (RightToLeftLayout == _previousStyle.RightToLeftLayout)
         ResetRightToLeftLayout();
      if (ShadowActiveTab == _previousStyle.ShadowActiveTab)
        ResetShadowActiveTab();
      if (ShadowActiveTabColor == _previousStyle.ShadowActiveTabColor)
        ResetShadowActiveTabColor();
      if (ShadowSize == _previousStyle.ShadowSize)
        ResetShadowSize();
      if (ShowIcon == _previousStyle.ShowIcon)
        ResetShowIcon();
      if (ShowToolTips == _previousStyle.ShowToolTips)
        ResetShowToolTips();
      if (TabCornerSize == _previousStyle.TabCornerSize)
        ResetTabCornerSize();
      if (TabCornerStyle == _previousStyle.TabCornerStyle)
        ResetTabCornerStyle();
      if (TabGradientDirection == _previousStyle.TabGradientDirection)
        ResetTabGradientDirection();
      if (TabGradiented == _previousStyle.TabGradiented)
        ResetTabGradiented();
      if (TabHeight == _previousStyle.TabHeight)
        ResetTabHeight();
      if (TabSpacing == _previousStyle.TabSpacing)
        ResetTabSpacing();
      if (TabStyle == _previousStyle.TabStyle)
        ResetTabStyle();
      if (TextAlignment == _previousStyle.TextAlignment)
        ResetTextAlignment();
      if (TextColor == _previousStyle.TextColor)
        ResetTextColor();
        
      // Images use ControlTools.ImageEquals for the test, the same helper
      // ShouldSerializeImageTabClose uses.
      if (ControlTools.ImageEquals(ImageTabClose, _previousStyle.ImageTabClose))
        ResetImageTabClose();
      if (ControlTools.ImageEquals(ImageTabCloseHover, _previousStyle.ImageTabCloseHover))
        ResetImageTabCloseHover();
      // Updated only after all comparisons, so each property is checked against the same old
      // style. The next call and the check in OnPaint then treat this style as the applied one.
      _previousStyle = Style;
    }

    /// <summary>
    /// Fallback for style switches that happen while no StyleChanged handler is attached: the first
    /// paint after such a switch applies the new style before anything is drawn.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      // Compares the current Style with the recorded one. After ApplyCurrentStyle stores the
      // current Style, later paints skip this branch until the style changes again.
      if (Style != _previousStyle)
      {
        ApplyCurrentStyle();
      }
      base.OnPaint(e);
    }
    
    /// <summary>
    /// The inner control is told of the move first, then base raises the MouseMove event for this
    /// control's subscribers.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      ralbenexTabControl.DoMouseMove(e);
      base.OnMouseMove(e);
    }

    /// <summary>
    /// A press on the inner control's add area, as reported by GetAddRectHovered, is handled by the
    /// inner control alone and does not raise this control's MouseDown event. Any other press goes
    /// to base as usual.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      if (ralbenexTabControl.GetAddRectHovered(e))
      {
        ralbenexTabControl.DoMouseDown(e);
      }
      else
      {
        base.OnMouseDown(e);
      }
    }

    /// <summary>
    /// Lets the inner control clear its hover state before the MouseLeave event is raised.
    /// </summary>
    protected override void OnMouseLeave(EventArgs e)
    {
      ralbenexTabControl.DoMouseLeave();
      base.OnMouseLeave(e);
    }
    
    #endregion

    #region Méthodes privées

    /// <summary>
    /// Handler for the Load event wired in InitializeComponent. It runs once the control is loaded,
    /// so events raised by the inner control before then are not forwarded.
    /// </summary>
    private void CustomTabControl_Load(object sender, EventArgs e)
    {
      // Removes the pages that InitializeComponent put into the inner control (tabPage1 and
      // tabPage2), so the control starts with no tabs at run time.
      ralbenexTabControl.TabPages.Clear();
      // Set directly on the inner control, over the value that ResetShowToolTips copied from the
      // style in the constructor.
      ralbenexTabControl.ShowToolTips = true;
      // The inner CreateNewTab event goes to ralbenexTabControl_NewTabPageCreated, which raises
      // this control's CreateNewTab; the other handlers below keep matching names.
      ralbenexTabControl.CreateNewTab += ralbenexTabControl_NewTabPageCreated;
      ralbenexTabControl.TabPageClosed += ralbenexTabControl_TabPageClosed;
      ralbenexTabControl.TabPageClosing += ralbenexTabControl_TabPageClosing;
      ralbenexTabControl.SelectedIndexChanged += ralbenexTabControl_SelectedIndexChanged;
      ralbenexTabControl.NewTabCreated += ralbenexTabControl_NewTabCreated;
    }
    
    /// <summary>
    /// Passes the inner control's arguments unchanged, so a handler can act on the same
    /// TabPageEventArgs instance that the inner control raised.
    /// </summary>
    private void ralbenexTabControl_TabPageClosing(object sender, TabPageEventArgs e)
    {
      if (TabPageClosing != null)
        TabPageClosing(this, e);
    }

    /// <summary>
    /// Each forwarder checks for subscribers first, since raising an event with no handlers would
    /// throw a NullReferenceException.
    /// </summary>
    private void ralbenexTabControl_NewTabCreated(object sender, ItemEventArgs<TabPage> e)
    {
      if (NewTabCreated != null)
        NewTabCreated(this, e);
    }

    /// <summary>
    /// Passes the inner control's EventArgs on but names this control as sender, so subscribers
    /// never see the inner control.
    /// </summary>
    private void ralbenexTabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (SelectedIndexChanged != null)
        SelectedIndexChanged(this, e);
    }

    /// <summary>
    /// Raised after the inner control reports a page closed; TabPageClosing above comes first for
    /// the same page.
    /// </summary>
    private void ralbenexTabControl_TabPageClosed(object sender, TabPageEventArgs e)
    {
      if (TabPageClosed != null)
        TabPageClosed(this, e);
    }
    
    /// <summary>
    /// Forwards the inner control's CreateNewTab; subscribers get this control as sender and the
    /// inner control's NewTabArgs.
    /// </summary>
    private void ralbenexTabControl_NewTabPageCreated(object sender, NewTabArgs e)
    {
      if (CreateNewTab != null)
        CreateNewTab(this, e);
    }

    #endregion

    #region Méthodes publiques

    /// <summary>
    /// Clears the inner control's TabPages collection directly, without going through the inner
    /// control's Remove method that Remove and RemoveAt use.
    /// </summary>
    public void TabPagesClear()
    {
      ralbenexTabControl.TabPages.Clear();
    }

    /// <summary>
    /// Adding goes through the inner control's Add rather than TabPages.Add, so whatever that
    /// method does around the addition happens here too.
    /// </summary>
    public void Add(TabPage tp)
    {
      ralbenexTabControl.Add(tp);
    }

    /// <summary>
    /// Delegates to the inner control's Remove, like RemoveAt below.
    /// </summary>
    public void Remove(TabPage tp)
    {
      ralbenexTabControl.Remove(tp);
    }

    /// <summary>
    /// The index is passed as is; its range is checked, if at all, by the inner control.
    /// </summary>
    public void RemoveAt(int index)
    {
      ralbenexTabControl.RemoveAt(index);
    }


    /// <summary>
    /// Read-only indexer over the inner control's pages, through that control's own indexer.
    /// </summary>
    public TabPage this[int index]
    {
      get { return RalbenexTabControl[index]; }
    }


    #endregion

  }
}
