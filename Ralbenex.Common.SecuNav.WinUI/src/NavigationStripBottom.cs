/*
 * A MenuStrip subclass that draws its own rounded, gradient-filled body and border, and turns a
 * tree of ElementNavigation objects into top-level items with nested drop-down sub-items.
 * ChargerNavigationStrip builds the items and hides or disables entries according to
 * accessibility. Top-level items are recorded in _elementsNavigation, keyed by their Tag. A
 * mouse-down on an item raises the cancellable NavigationDemandee event, then either moves
 * ElementActif to the clicked entry or restores the entry that was active before. ElementActif
 * restyles items with the active or inactive font and colour. OnPaint leaves a gap in the top
 * border under the active item of an optional TopMenu strip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.Events;
using System.Collections.Generic;
using Ralbenex.Common.WinUI.Properties;

namespace Ralbenex.Common.SecuNav.WinUI
{
  /// <summary>
  /// ToolboxItem(false) keeps the strip out of the designer toolbox, although it can still be added
  /// in code or through a container.
  /// </summary>
  [ToolboxItem(false)]
  public class NavigationStripBottom : MenuStrip
  {
    #region Champs
    /// <summary>
    /// The drop-down opened most recently by hovering a top-level item. menuItem_MouseDown hides it
    /// once a sub-item has been chosen.
    /// </summary>
    private ToolStripDropDown _currentDropDown;
    /// <summary>
    /// Width and height, in pixels, of every corner arc in both the fill path and the border. Half
    /// of it marks where a straight border line stops short of a rounded corner.
    /// </summary>
    int angleSize = 10;
    /// <summary>
    /// Subtracted from Bounds width and height so the right and bottom edges are drawn on the last
    /// pixel inside the control rather than one pixel past it.
    /// </summary>
    private int offset = 1;
    private Image imageMask = Resources.degrade;
    /// <summary>
    /// Set by ChargerNavigationStrip and passed to every accessibility check. When true,
    /// inaccessible items are never disabled, and parents that have children always show the
    /// sub-menu marker.
    /// </summary>
    private bool _designer;
    private bool _useImageMask = true;
    private Color fillColor = Color.FromArgb(230, 115, 0);
    private Color _bottomColor = Color.Empty;
    private Color _borderColor = Color.FromArgb(120, 55, 1);
    private int _borderWidth = 2;
    private int opacité = 10;
    /// <summary>
    /// A value of zero or less leaves the height to the base layout. A positive value fixes the
    /// height in GetPreferredSize.
    /// </summary>
    private int _tsHeight = -1;
    private bool _roundBottomBorder = true;
    private bool _roundTopBorder = true;
    #endregion Champs

    #region Constructeur
    public NavigationStripBottom()
    {
      this.InitialiserNavigationStrip();
    }

    public NavigationStripBottom(IContainer container)
    {
      container.Add(this);
      this.InitialiserNavigationStrip();
    }

    private void InitialiserNavigationStrip()
    {
      // With UserPaint set, OnPaint draws the background and border itself. ResizeRedraw is
      // required because every border coordinate depends on the current size, and double buffering
      // avoids flicker while the strip is repainted.
      this.SetStyle(ControlStyles.UserPaint, true);
      this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      this.SetStyle(ControlStyles.ResizeRedraw, true);
      this.Renderer = new NavigationStripBottomRenderer(this);
      this.ShowItemToolTips = true;
    }
    #endregion Constructeur

    #region Evenements
    /// <summary>
    /// Raised before the selection changes. A handler that sets Cancel on the arguments keeps the
    /// previously active item selected.
    /// </summary>
    public event NavigationDemandeeEventHandler NavigationDemandee;
    public event EventHandler<ItemEventArgs<ElementNavigation>> RightClicked;
    public event EventHandler<ItemEventArgs<ElementNavigation>> LeftClicked;
    public event EventHandler<ItemEventArgs<ElementNavigation>> ItemRightClicked;
    public event EventHandler<ItemEventArgs<ElementNavigation>> ItemLeftClicked;

    #endregion Evenements

    #region Propriétés

    [DefaultValue(false)]
    public bool DisableNavigationOnLoad { get; set; }

    private ToolStripItem _elementActif;
    [Browsable(false)]
    public ToolStripItem ElementActif
    {
      get
      {
        // Lazy default: with no active item yet, the first item becomes active and takes the
        // active font and colour, without raising events or refreshing.
        if (_elementActif == null && this.Items.Count > 0)
        {
          _elementActif = this.Items[0];
          _elementActif.Font = ForeActiveFont;
          _elementActif.ForeColor = ForeActiveColor;
        }

        return _elementActif;
      }
      set
      {
        // Assigning the current item again does nothing, so no restyling and no repaint take
        // place.
        if (value != _elementActif)
        {
          // on cache le sous menu
          if (_elementActif != null)
          {
            var parent = _elementActif.GetCurrentParent();

            // When the old active item lives inside a drop-down, that drop-down is hidden so the
            // menu closes as the selection moves elsewhere.
            if (parent != null && parent is ToolStripDropDownMenu)
            {
              parent.Visible = false;
            }


            _elementActif.Font = this.ForeInactiveFont;
            _elementActif.ForeColor = this.ForeInactiveColor;
          }

          _elementActif = value;

          if (_elementActif != null)
          {
            _elementActif.Font = this.ForeActiveFont;
            _elementActif.ForeColor = this.ForeActiveColor;

            // on inactive les sous items
            var _menuItem = _elementActif as ToolStripMenuItem;

            if (_menuItem != null)
              foreach (ToolStripItem item in _menuItem.DropDownItems)
              {
                item.Font = this.ForeInactiveFont;
                item.ForeColor = this.ForeInactiveColor;
              }
          }

          // Refresh repaints immediately rather than waiting for the next paint message, so the
          // new fonts and colours show at once.
          Refresh();
        }
      }
    }

    [Browsable(false)]
    public Image ImageMask { get { return this.imageMask; } set { this.imageMask = value; } }

    /// <summary>
    /// The designer calls this method to decide whether to write the ImageMask value into generated
    /// code. Returning false keeps the resource image as the value every instance starts with.
    /// </summary>
    public bool ShouldSerializeImageMask()
    {
      return false;
    }

    [DefaultValue(true)]
    public bool UseImageMask { get { return this._useImageMask; } set { this._useImageMask = value; } }

    [DefaultValue(typeof(Color), "230, 115, 0")]
    public Color FillColor { get { return this.fillColor; } set { this.fillColor = value; } }

    [DefaultValue(typeof(Color), "")]
    [Description("Couleur de dégradé ( de FillColor vers BottomColor )")]
    public Color BottomColor { get { return this._bottomColor; } set { this._bottomColor = value; } }

    [DefaultValue(typeof(Color), "")]
    public Color ForeActiveColor { get { return this._foreActiveColor; } set { this._foreActiveColor = value; } }

    [DefaultValue((string)null)]
    public Font ForeActiveFont { get { return this._foreActiveFont; } set { this._foreActiveFont = value; } }

    [DefaultValue(typeof(Color), "")]
    public Color ForeHoverColor { get { return this._foreHoverColor; } set { this._foreHoverColor = value; } }

    [DefaultValue((string)null)]
    public Font ForeHoverFont { get { return this._foreHoverColorFont; } set { this._foreHoverColorFont = value; } }

    [DefaultValue(typeof(Color), "")]
    public Color ForeInactiveColor { get { return this._foreInactiveColor; } set { this._foreInactiveColor = value; } }

    /// <summary>
    /// Also sets the control's own Font, so the strip's default text uses the inactive font.
    /// </summary>
    [DefaultValue((string)null)]
    public Font ForeInactiveFont { get { return this._foreInactiveFont; } set { this._foreInactiveFont = value; this.Font = value; } }

    [DefaultValue(typeof(Color), "120, 55, 1")]
    public Color BorderColor
    {
      get { return this._borderColor; }
      set
      {
        // Repaints only when the colour actually changes. BorderWidth, ShowIcons, HotTrack and
        // SelectActiveItem follow the same rule.
        if (this._borderColor != value)
        {
          this._borderColor = value;
          this.Invalidate();
        }
      }
    }

    [DefaultValue(2)]
    public int BorderWidth
    {
      get { return this._borderWidth; }
      set
      {
        if (this._borderWidth != value)
        {
          this._borderWidth = value;
          this.Invalidate();
          // on redessine
        }
      }
    }

    [DefaultValue((string)null)]
    public NavigationManager NavigationManager
    {
      get { return _navigationManager; }
      set
      {
        _navigationManager = value;
      }
    }

    [DefaultValue(10)]
    [Obsolete]
    public int Opacité
    {
      get { return this.opacité; }
      set { this.opacité = value; }
    }

    private NavigationStripTop topMenu;
    public NavigationStripTop TopMenu { get { return this.topMenu; } set { this.topMenu = value; } }


    [DefaultValue(-1)]
    public int AutoSizeHeight
    {
      get { return this._tsHeight; }
      set
      {
        if (this._tsHeight != value)
        {
          this._tsHeight = value;
          // PerformLayout makes GetPreferredSize run again, so the new height takes effect without
          // waiting for another layout pass.
          this.PerformLayout();
        }
      }
    }

    /// <summary>
    /// Example: with AutoSizeHeight at 30 and a proposed size of 400×0, the result is 400×30. The
    /// width always comes from the proposal.
    /// </summary>
    public override Size GetPreferredSize(Size proposedSize)
    {
      if (_tsHeight > 0)
      {
        return new Size(proposedSize.Width, _tsHeight);
      }

      return base.GetPreferredSize(proposedSize);
    }

    private bool _showIcons;
    [DefaultValue(false)]
    public bool ShowIcons
    {
      get { return _showIcons; }
      set
      {
        if (_showIcons != value)
        {
          _showIcons = value;
          this.Invalidate();
        }
      }
    }

    private bool _hotTrack;
    [DefaultValue(false)]
    public bool HotTrack
    {
      get { return _hotTrack; }
      set
      {
        if (_hotTrack != value)
        {
          _hotTrack = value;
          this.Invalidate();
        }
      }
    }

    private bool _selectActiveItem;
    [DefaultValue(false)]
    public bool SelectActiveItem
    {
      get { return _selectActiveItem; }
      set
      {
        if (_selectActiveItem != value)
        {
          _selectActiveItem = value;
          this.Invalidate();
        }
      }
    }

    private RalbenexMenuStyle _style;
    [Category("Appearance")]
    [Description("Obtient ou définit le style des menus déroulants")]
    [Browsable(false)]
    internal RalbenexMenuStyle MenuStyle
    {
      get
      {
        // Created on first read, so this getter never returns null unless null has been assigned
        // through the setter.
        if (this._style == null)
          this._style = new RalbenexMenuStyle();
        return this._style;
      }
      set { this._style = value; }
    }

    [Description("Indique si l'on doit afficher un cadre arrondi sur la partie basse")]
    [DefaultValue(true)]
    public bool RoundBottomBorder { get { return _roundBottomBorder; } set { _roundBottomBorder = value; } }
    [DefaultValue(true)]
    [Description("Indique si l'on doit afficher un cadre arrondi sur la partie haute")]
    public bool RoundTopBorder { get { return _roundTopBorder; } set { _roundTopBorder = value; } }
    #endregion Propriétés

    #region Méthodes
    /// <summary>
    /// Builds a top-level item from loose values rather than from an ElementNavigation.
    /// menu_MouseDown only navigates when the Tag is an ElementNavigation, so with any other tag
    /// the item just raises RightClicked or LeftClicked.
    /// </summary>
    public ToolStripDropDownItem AddItem(string text, string toolTip, Image image, bool enabled, object tag)
    {
      ToolStripMenuItem item = new ToolStripBottomMenuItem(this);

      item.Text = text;
      item.ToolTipText = toolTip;
      item.Tag = tag;
      item.Enabled = enabled;

      if (image != null)
      {
        item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        item.Image = image;
      }

      item.MouseDown += new MouseEventHandler(menu_MouseDown);
      this.Items.Add(item);
      // The indexer overwrites an existing entry. A second item with the same tag takes over the
      // mapping, but the first item stays in Items.
      _elementsNavigation[tag] = item;

      return item;
    }

    /// <summary>
    /// Creates one top-level item for an element, registers it in the tag map, and then builds its
    /// sub-menu tree through LoadStripMenuItem.
    /// </summary>
    private void CreerMenuItem(ElementNavigation elemNav, bool accessible)
    {
      ToolStripMenuItem item = new ToolStripBottomMenuItem(this);

      item.Text = elemNav.Libelle;
      item.Tag = elemNav;

      item.ToolTipText = elemNav.Commentaire;

      if (elemNav.EcranDestination != null && elemNav.EcranDestination.ImageIcone != null)
      {
        item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        item.Image = elemNav.EcranDestination.ImageIcone;
      }

      item.MouseDown += new MouseEventHandler(menu_MouseDown);
      this.Items.Add(item);
      _elementsNavigation[elemNav] = item;

      // Si l'élément n'est pas accessible, on le rend inactif
      if (!accessible & !_designer && elemNav.VisibleSiInaccessible)
      {
        item.Enabled = false;
      }

      // Si l'élément présente des sous menus qui sont accessibles
      // il faudra ajouter le petit symbole supplémentaire
      if (elemNav.VerifierAccessibiliteFils(_designer) || (elemNav.ElementsNavigation.Count > 0 && _designer))
      {
        item.TextImageRelation = TextImageRelation.TextBeforeImage;
        // This replaces any screen icon set just above. Because ImageAlign is MiddleRight, the
        // Image getter of ToolStripBottomMenuItem returns null for it.
        item.Image = Resources.sousMenu2;
        item.ImageAlign = ContentAlignment.MiddleRight;
        item.MouseHover += new EventHandler(menu_MouseHover);
      }

      LoadStripMenuItem(item, elemNav.ElementsNavigation);
    }

    void menu_MouseHover(object sender, EventArgs e)
    {
      // Records the opened drop-down so that a later sub-item click can hide it.
      var item = sender as ToolStripMenuItem;
      if (item.DropDown != null)
      {
        this._currentDropDown = item.DropDown;
        item.DropDown.Visible = true;
      }
    }

    /// <summary>
    /// Recurses through CreerSousMenu, applying the same visibility rule as ChargerNavigationStrip
    /// at every depth. A null list adds nothing.
    /// </summary>
    private void LoadStripMenuItem(ToolStripMenuItem parentItem, IList<ElementNavigation> elems)
    {
      if (elems == null)
        return;

      bool accessible;
      foreach (var elem in elems)
      {
        accessible = elem.VerifierAccessibilite(_designer);

        if (accessible || elem.VisibleSiInaccessible)
          CreerSousMenu(parentItem, elem, accessible);
      }
    }

    private void CreerSousMenu(ToolStripMenuItem parentItem, ElementNavigation elem, bool accessible)
    {
      IList<ElementNavigation> items = null;

      // Sub-items are plain ToolStripMenuItems and are not added to _elementsNavigation. Lookups
      // for them therefore fall back to the item itself, or in Positionner to a search under
      // ElementNiveau2.
      var menu = new ToolStripMenuItem(elem.Libelle);

      if (elem.EcranDestination != null && elem.EcranDestination.ImageIcone != null)
      {
        menu.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        menu.Image = elem.EcranDestination.ImageIcone;
      }

      menu.Tag = elem;
      menu.ToolTipText = elem.Commentaire;

      menu.MouseDown += new MouseEventHandler(menuItem_MouseDown);

      parentItem.DropDownItems.Add(menu);

      // Si l'élément n'est pas accessible, on le rend inactif
      if (!accessible && !_designer && elem.VisibleSiInaccessible)
      {
        menu.Enabled = false;
      }

      items = elem.ElementsNavigation;

      if (items != null)
        LoadStripMenuItem(menu, items);
    }
    #endregion Méthodes

    #region Implémentations des événements
    /// <summary>
    /// Handles mouse-down on top-level items.
    /// </summary>
    void menu_MouseDown(object sender, MouseEventArgs e)
    {
      var item = (ToolStripMenuItem)sender;

      var elemNav = item.Tag as ElementNavigation;

      if (elemNav != null)
      {
        // Only elements with a Code or a destination screen trigger navigation. Any other element
        // goes straight to the click events below.
        if (!string.IsNullOrEmpty(elemNav.Code) || elemNav.EcranDestination != null)
        {
          NavigationDemandeeArgs args = new NavigationDemandeeArgs(elemNav);

          // Captured before the event is raised, so that on cancel the item that was active
          // beforehand is reselected, overriding any selection change the handler made.
          var eln = this.ElementActif.Tag as ElementNavigation;
          if (NavigationDemandee != null)
            NavigationDemandee(this, args);

          if (!args.Cancel)
          {
            // Registered top-level items resolve through the map. Anything else becomes the active
            // item directly.
            if (_elementsNavigation.ContainsKey(item.Tag))
              this.ElementActif = _elementsNavigation[item.Tag];
            else
              this.ElementActif = item;
          }
          else if (_elementsNavigation.ContainsKey(eln))
            this.ElementActif = _elementsNavigation[eln];
        }
      }

      // RightClicked and LeftClicked fire after the navigation handling, whether or not it was
      // cancelled. A Tag that is not an ElementNavigation is passed as null.
      if (this.RightClicked != null && System.Windows.Forms.MouseButtons.Right.Equals(e.Button))
        this.RightClicked(this, new ItemEventArgs<ElementNavigation>(elemNav));

      if (this.LeftClicked != null && System.Windows.Forms.MouseButtons.Left.Equals(e.Button))
        this.LeftClicked(this, new ItemEventArgs<ElementNavigation>(elemNav));
    }

    void menuItem_MouseDown(object sender, MouseEventArgs e)
    {
      // Handles mouse-down on drop-down sub-items. Unlike menu_MouseDown, it casts the Tag
      // directly, and it also accepts an element that has only Ecran set.
      var item = (ToolStripMenuItem)sender;

      var elemNav = (ElementNavigation)item.Tag;

      if (string.IsNullOrEmpty(elemNav.Code) && elemNav.Ecran == null && elemNav.EcranDestination == null)
        return;

      // Closes both the drop-down that contains the clicked item and the one opened last by
      // hovering, before NavigationDemandee is raised.
      var owner = item.GetCurrentParent() as ToolStripDropDownMenu;
      if (owner != null)
        // on cache le sous menu suivi
        owner.Visible = false;

      if (this._currentDropDown != null)
        this._currentDropDown.Visible = false;

      NavigationDemandeeArgs args = new NavigationDemandeeArgs((ElementNavigation)item.Tag);
      var eln = this.ElementActif.Tag as ElementNavigation;

      if (NavigationDemandee != null)
        NavigationDemandee(this, args);

      // The same select-or-restore logic as menu_MouseDown. A sub-item that is not in the map
      // becomes ElementActif itself.
      if (!args.Cancel)
      {
        if (_elementsNavigation.ContainsKey(item.Tag))
          this.ElementActif = _elementsNavigation[item.Tag];
        else
          this.ElementActif = item;
      }
      else if (_elementsNavigation.ContainsKey(eln))
        this.ElementActif = _elementsNavigation[eln];

      // rclick && lclick
      if (this.ItemRightClicked != null && System.Windows.Forms.MouseButtons.Right.Equals(e.Button))
        this.ItemRightClicked(sender, new ItemEventArgs<ElementNavigation>((ElementNavigation)(sender as ToolStripMenuItem).Tag));

      if (this.ItemLeftClicked != null && System.Windows.Forms.MouseButtons.Left.Equals(e.Button))
        this.ItemLeftClicked(this, new ItemEventArgs<ElementNavigation>((ElementNavigation)(sender as ToolStripMenuItem).Tag));

    }
    #endregion Implémentations des événements
    /// <summary>
    /// Maps the Tag of each top-level item to its menu item. It is filled by both AddItem overloads
    /// and CreerMenuItem, and emptied by Clear and ChargerNavigationStrip.
    /// </summary>
    private Dictionary<object, ToolStripMenuItem> _elementsNavigation = new Dictionary<object, ToolStripMenuItem>();
    #region tools public !??

    private Color _foreActiveColor;
    private Font _foreActiveFont;
    private Color _foreHoverColor;
    private Font _foreHoverColorFont;
    private Color _foreInactiveColor;
    private Font _foreInactiveFont;
    private NavigationManager _navigationManager;

    /// <summary>
    /// Rebuilds the whole strip. The map and the items are cleared before loading, so repeated
    /// calls do not duplicate entries. A null or empty list leaves the strip empty.
    /// </summary>
    public void ChargerNavigationStrip(IList<ElementNavigation> elementsACharger, bool designer)
    {
      _designer = designer;
      this.SuspendLayout();
      _elementsNavigation.Clear();
      this.Items.Clear();

      if (elementsACharger != null && elementsACharger.Count > 0)
      {
        bool accessible;
        foreach (var elem in elementsACharger)
        {
          accessible = elem.VerifierAccessibilite(_designer);

          // Si l'élément n'est pas accessible et qu'il ne doit pas être affiché dans ce cas.
          if (!accessible && !elem.VisibleSiInaccessible)
            continue;

          this.CreerMenuItem(elem, accessible);
        }
      }
      // Layout is suspended while the items are added, then a single layout pass runs after the
      // last one.
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public void Clear()
    {
      // Clears the items and the tag map. The active item field is left unchanged.
      this.Items.Clear();
      _elementsNavigation.Clear();
    }

    /// <summary>
    /// Uses a plain ToolStripMenuItem, so this item lacks the custom sizing and icon filtering of
    /// ToolStripBottomMenuItem. It becomes the active item straight away.
    /// </summary>
    public void AddItem(ElementNavigation elemNav)
    {
      ToolStripMenuItem item = new ToolStripMenuItem();
      item.Text = elemNav.Libelle;
      item.Tag = elemNav;

      item.MouseDown += new MouseEventHandler(menu_MouseDown);
      this.Items.Add(item);
      _elementsNavigation[elemNav] = item;

      ElementActif = item;
    }

    /// <summary>
    /// Depth-first search through items and their drop-downs. The Tag is compared by reference, and
    /// the first match in tree order wins. Returns null if nothing matches.
    /// </summary>
    private ToolStripItem FindItemFromTag(object tag, ToolStripItemCollection items)
    {
      foreach (ToolStripItem item in items)
      {
        if (item.Tag == tag)
          return item;

        if ((item is ToolStripMenuItem) && ((item as ToolStripMenuItem).DropDownItems.Count > 0))
        {
          var sub = FindItemFromTag(tag, (item as ToolStripMenuItem).DropDownItems);
          if (sub != null)
            return sub;
        }
      }

      return null;
    }

    #endregion tools public !??

    #region Implémentation

    /// <summary>
    /// Sélectionne un élément correspondant à l'élément de navigation donné
    /// </summary>
    /// <param name="element"></param>
    public void Positionner(ElementNavigation element)
    {
      // A top-level element is selected directly, unless its item is already active. A
      // second-level element is found among the direct drop-down children of the item for its
      // ElementNiveau2. A null or unknown element changes nothing.
      if (element != null && _elementsNavigation.ContainsKey(element))
      {
        if (element != null && !_elementsNavigation[element].Equals(this.ElementActif))
        {
          this.ElementActif = _elementsNavigation[element];
        }
      }
      else if (element != null && element.ElementNiveau2 != null && _elementsNavigation.ContainsKey(element.ElementNiveau2))
      {
        // Searches only one level below the parent and compares Tags by reference.
        foreach (ToolStripItem item in _elementsNavigation[element.ElementNiveau2].DropDownItems)
        {
          if (item.Tag == element)
          {
            this.ElementActif = item;
            break;
          }
        }
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      // Dessin du menu
      var graphics = e.Graphics;

      // The path is rebuilt on every paint from the current size, and disposed afterwards.
      using (GraphicsPath path = CreateControlPath())
      {
        graphics.SmoothingMode = SmoothingMode.HighQuality;

        // Stroking the path in the fill colour before filling it gives the edge of the shape the
        // same colour as its interior.
        using (Pen pen = new Pen(this.FillColor))
        {
          graphics.DrawPath(pen, path);
        }

        if (this.BottomColor != Color.Empty)
        {
          // Vertical gradient across the client rectangle, from FillColor at the top to
          // BottomColor at the bottom. Color.Empty means a solid fill.
          using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, this.FillColor, this.BottomColor, LinearGradientMode.Vertical))
          {
            graphics.FillPath(brush, path);
          }
        }
        else
        {
          using (SolidBrush brush = new SolidBrush(this.FillColor))
          {
            graphics.FillPath(brush, path);
          }
        }
      }

      // Dessin de l'image de fond
      if (this.UseImageMask && this.ImageMask != null)
      {
        graphics.SmoothingMode = SmoothingMode.Default;
        // The mask is stretched over the whole control, ignoring the rounded path, and is drawn
        // without anti-aliasing.
        graphics.DrawImage(this.ImageMask, 0, 0, this.Bounds.Width, this.Bounds.Height);
        graphics.SmoothingMode = SmoothingMode.HighQuality;
      }

      // Dessin des bordures
      var height = this.Bounds.Height - this.offset;
      var width = this.Bounds.Width - this.offset;
      var x = 0;
      var l = 0;

      // When TopMenu has an active item, x and l delimit a gap in the top border under that tab.
      // The tab width is reduced by the TopMenu's TabSpacing. The coordinates come straight from
      // the TopMenu item's Bounds, without conversion.
      if (this.TopMenu != null && this.TopMenu.ElementActif != null)
      {
        var selected = this.TopMenu.ElementActif;
        x = selected.Bounds.Left;
        l = selected.Bounds.Width - this.TopMenu.TabSpacing;
      }

      // Insets lines so a thick pen stays inside the control. Example: BorderWidth 2 gives 1, and
      // BorderWidth 0 or less gives 0.
      int decalageBord = this.BorderWidth - 1;
      if (this.BorderWidth <= 0)
        decalageBord = 0;

      using (Pen pen = new Pen(this.BorderColor, this.BorderWidth))
      {
        pen.DashCap = DashCap.Round;
        // Without a TopMenu the left corner uses angleSize. The left corner radius is capped at
        // angleSize, which is 10.
        var tabPaddingLeft = this.TopMenu != null ? this.TopMenu.Padding.Left : this.angleSize;
        tabPaddingLeft = Math.Min(tabPaddingLeft, this.angleSize);

        if (this.TopMenu != null)
        {
          if (this.RoundTopBorder)
          {
            // Draws the top line in two segments around the gap, plus two short vertical strokes
            // from the border up to y 0 at the gap edges, so the border opens into the tab above.
            graphics.DrawLine(pen, tabPaddingLeft / 2, decalageBord, x + decalageBord, decalageBord);
            graphics.DrawLine(pen, x + l - decalageBord, decalageBord, this.Bounds.Width - offset - angleSize / 2, decalageBord);
            graphics.DrawLine(pen, x + decalageBord, decalageBord, x + decalageBord, 0);
            graphics.DrawLine(pen, x + l - decalageBord, decalageBord, x + l - decalageBord, 0);
          }
          else
          {
            graphics.DrawLine(pen, 0, decalageBord, x + decalageBord, decalageBord);
            graphics.DrawLine(pen, x + l - decalageBord, decalageBord, this.Bounds.Width - offset, decalageBord);
            graphics.DrawLine(pen, x + decalageBord, decalageBord, x + decalageBord + 1, 0);
            graphics.DrawLine(pen, x + l - decalageBord, decalageBord, x + l - decalageBord, 0);
          }
        }
        else
        {
          // With no TopMenu, the top border runs unbroken between the two top corners.
          graphics.DrawLine(pen, angleSize / 2, decalageBord, this.Bounds.Width - offset - angleSize / 2, decalageBord);
        }

        if (this.RoundBottomBorder)
        {
          // Stops angleSize/2 (5 px) from each side so the bottom arcs join the line. Example:
          // width 199 gives a line from 5 to 194.
          graphics.DrawLine(pen, angleSize / 2, height - decalageBord, width - angleSize / 2, height - decalageBord);
        }
        else
        {
          graphics.DrawLine(pen, 0, height - decalageBord, width, height - decalageBord);
        }

        Rectangle bounds = new Rectangle(0, 0, angleSize, angleSize);

        if (this.RoundTopBorder && tabPaddingLeft > 0)
          graphics.DrawArc(pen, bounds.Left + decalageBord, decalageBord, tabPaddingLeft, angleSize, 180, 90);

        if (this.RoundBottomBorder)
        {
          // The left edge runs from the bottom arc up to where the top-left arc ends, or up to y 0
          // when the top is square.
          graphics.DrawLine(pen, decalageBord, height - angleSize / 2, decalageBord, this.RoundTopBorder ? (tabPaddingLeft / 2) : 0); // gauche
          graphics.DrawArc(pen, bounds.Left + decalageBord, height - decalageBord - angleSize, angleSize, angleSize, 90, 90); // bas gauche
        }
        else
        {
          graphics.DrawLine(pen, decalageBord, height, decalageBord, this.RoundTopBorder ? (angleSize / 2) : 0); // gauche
        }

        if (this.RoundTopBorder)
        {
          // Quarter arc from 270° to 360° in the top-right corner, inset by decalageBord.
          graphics.DrawArc(pen, bounds.Left - decalageBord + (width - angleSize), decalageBord, angleSize, angleSize, 270, 90); // haut droite
        }

        if (this.RoundBottomBorder)
        {
          // The right edge stops angleSize/2 from each rounded end. The bottom-right arc then
          // sweeps from 0° to 90°.
          graphics.DrawLine(pen, width - decalageBord, height - angleSize / 2, width - decalageBord, this.RoundTopBorder ? (angleSize / 2) : 0);
          graphics.DrawArc(pen, bounds.Left - decalageBord + width - angleSize, height - decalageBord - angleSize, angleSize, angleSize, 0, 90); // bas droite
        }
        else
        {
          graphics.DrawLine(pen, width - decalageBord, height, width - decalageBord, this.RoundTopBorder ? (angleSize / 2) : 0);
        }
      }
      // Resets anti-aliasing before the base paints the items and their text.
      graphics.SmoothingMode = SmoothingMode.Default;
      base.OnPaint(e);
    }

    /// <summary>
    /// Builds the closed outline that OnPaint fills. Inside one figure, GraphicsPath connects each
    /// new line or arc to the end of the previous one, so the corners join without explicit
    /// connecting segments. The caller owns the path and must dispose it.
    /// </summary>
    private GraphicsPath CreateControlPath()
    {
      GraphicsPath path = new GraphicsPath();

      if (!this.RoundBottomBorder)
        path.AddLine(0, Bounds.Height, 0, angleSize); // gauche

      // Without a TopMenu the top-left arc uses angleSize. The top-left arc takes the tab padding
      // as its width, so padding 0 gives a square corner.
      var tabPaddingLeft = TopMenu != null ? TopMenu.Padding.Left : this.angleSize;
      tabPaddingLeft = Math.Min(tabPaddingLeft, this.angleSize);

      if (this.RoundTopBorder)
      {
        if (tabPaddingLeft > 0)
          path.AddArc(0, 0, tabPaddingLeft, angleSize, 180 + 0, 90); // haut gauche

        path.AddLine(tabPaddingLeft, 0, Bounds.Width - offset - angleSize, 0);  // haut
        path.AddArc(Bounds.Width - offset - angleSize, 0, angleSize, angleSize, 270, 90); // haut droite
      }
      else
      {
        path.AddLine(0, 0, Bounds.Width - offset, 0);  // haut
      }

      if (this.RoundBottomBorder)
      {
        // Example for a 200×30 strip: the right edge is at x 199 from y 10 to 20, the bottom-right
        // arc box starts at (189,19), the bottom edge lies at y 29, and the bottom-left arc box
        // starts at (0,19).
        path.AddLine(Bounds.Width - offset, angleSize, Bounds.Width - offset, Bounds.Height - angleSize); // droite
        path.AddArc(Bounds.Width - offset - angleSize, Bounds.Height - offset - angleSize, angleSize, angleSize, 0, 90); // bas droite
        path.AddLine(Bounds.Width - offset - angleSize, Bounds.Height - offset, angleSize, Bounds.Height - offset); // bas
        path.AddArc(0, Bounds.Height - offset - angleSize, angleSize, angleSize, 90, 90); // bas gauche
      }
      else
      {
        path.AddLine(Bounds.Width - offset, angleSize, Bounds.Width - offset, Bounds.Height); // droite
      }

      // Joins the last point back to the first one, closing the left side of the shape.
      path.CloseFigure();

      return path;
    }

    #endregion Implémentation

    /// <summary>
    /// Top-level item type whose width stays the same across fonts and whose icons are shown only
    /// when the owning strip allows it.
    /// </summary>
    private class ToolStripBottomMenuItem : ToolStripMenuItem
    {
      private NavigationStripBottom _parent;

      public ToolStripBottomMenuItem(NavigationStripBottom parent)
        : base()
      {
        // The parent is required, because sizing reads its three fonts and Image reads its
        // ShowIcons flag.
        if (parent == null)
          throw new Exception("le parent NavigationStripBottom ne doit pas être null");

        _parent = parent;
      }

      public override Size GetPreferredSize(Size constrainingSize)
      {
        int stringSize;

        // retailler la taille
        var textSize = TextRenderer.MeasureText(this.Text, this.Font);
        stringSize = textSize.Width;

        if (_parent != null)
        {
          // Takes the widest text among the inactive, active and hover fonts, so an item does not
          // change width when its style changes. Example: widths of 60, 66 and 62 give 66.
          var textSizeBold = TextRenderer.MeasureText(this.Text, _parent.ForeInactiveFont);
          stringSize = textSizeBold.Width;
          stringSize = Math.Max(stringSize, TextRenderer.MeasureText(this.Text, _parent.ForeActiveFont).Width);
          stringSize = Math.Max(stringSize, TextRenderer.MeasureText(this.Text, _parent.ForeHoverFont).Width);
        }

        // Padding is 8 px, or 20 px with sub-items, plus 20 px when the Image getter returns an
        // image. Example: 66 + 20 = 86 for a parent item with no visible icon. The height is
        // always the constraining height.
        int BaseWidth = 8;
        if (this.DropDownItems.Count > 0)
          BaseWidth = 20;

        if (Image != null)
          BaseWidth += 20;              

        return new Size(stringSize + BaseWidth, constrainingSize.Height);
      }

      public override Image Image
      {
        get
        {
          // The getter returns null when the display style shows no image, when the image is
          // right-aligned (as the sub-menu marker is), or when the parent has ShowIcons off. The
          // setter still stores the image in every case.
          if ((ToolStripItemDisplayStyle.None).Equals(DisplayStyle) || (ToolStripItemDisplayStyle.Text).Equals(DisplayStyle))
            return null;

          if ((ContentAlignment.MiddleRight).Equals(this.ImageAlign))
            return null;

          if (!_parent.ShowIcons)
            return null;

          return base.Image;
        }
        set
        {
          base.Image = value;
        }
      }
    }
  }
}
