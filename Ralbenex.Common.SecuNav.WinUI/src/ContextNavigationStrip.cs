/*
 * Builds a menu strip from a tree of ElementNavigation objects and keeps it in step with that
 * tree. ChargerContextNavigationStrip clears the strip. For each top-level element it then adds a
 * group heading followed by that element's direct children as flat strip items, and nests deeper
 * levels as drop-down items. Each item created stores its element in Tag and is recorded in
 * _elementsNavigation, and the show, hide, enable and search methods later look items up there.
 * Item text is clipped to MaxItemSize by TextChanging handlers that measure with one cached
 * Graphics, and clicks and right clicks are turned into NavigationDemandee, RightClicked or
 * ItemRightClicked events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralbenex.Common.Events;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.Text;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.WinUI.Properties;

namespace Ralbenex.Common.SecuNav.WinUI
{
    [ToolboxItem(false)]
    class ContextNavigationStrip : MenuStrip
    {

        #region Variables membre

        /// <summary>
        /// Backing field for ToolStripStyle; it is created on first read and watched through
        /// PropertyChanged, so renderer changes reach the strip.
        /// </summary>
        private RalbenexContextNavigationMenuStyle _style;

        /// <summary>
        /// pour eviter une boucle infinie lors du OnRendererChanged
        /// </summary>
        private bool _lockRendererChanged;

        #endregion

        #region Constructeurs
        /// <summary>
        /// Both constructors end in the same initialisation, so items, renderer and the Disposed
        /// handler are set up the same way.
        /// </summary>
        public ContextNavigationStrip()
        {
            InitialiserNavigationStrip();
        }

        public ContextNavigationStrip(IContainer container)
        {
            // Registering with the container ties this strip's disposal to that container's.
            container.Add(this);
            InitialiserNavigationStrip();
        }
        #endregion

        #region Méthodes de style


        /// <summary>
        /// The style is applied and the StyleManager subscription made only once a window handle
        /// exists. OnHandleDestroyed undoes the subscription, so a recreated handle subscribes
        /// again without leaving a second handler attached.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyCurrentStyle();
            StyleManager.StyleChanged += OnStyleChanged;
        }


        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            StyleManager.StyleChanged -= OnStyleChanged;
        }


        /// <summary>
        /// Runs on every StyleManager change while the handle exists; layout is suspended so the
        /// renderer swap causes a single layout pass.
        /// </summary>
        private void OnStyleChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            //applique le style actuellement défini dans le StyleManager
            ApplyCurrentStyle();
            ResumeLayout();
        }


        /// <summary>
        /// The lock stays set while the style initialises, because that step may raise
        /// PropertyChanged. Without it, OnRendererChanged would assign the renderer and invalidate
        /// before the explicit assignment below.
        /// </summary>
        protected void InitializeDefaultValues()
        {
            // Renders
            _lockRendererChanged = true;
            ToolStripStyle.InitializeDefaultValues();
            Renderer = ToolStripStyle.Renderer;
            _lockRendererChanged = false;
        }

        /// <summary>
        /// Follows the same locking pattern as InitializeDefaultValues: the style recomputes its
        /// renderer, then the strip takes it in one assignment.
        /// </summary>
        protected void ApplyCurrentStyle()
        {
            _lockRendererChanged = true;

            ToolStripStyle.ApplyCurrentStyle();
            Renderer = ToolStripStyle.Renderer;
            _lockRendererChanged = false;

        }
        [Description("Obtient ou définit le style des menus déroulants")]
        [Category("Ralbenex")]
        public RalbenexContextNavigationMenuStyle ToolStripStyle
        {
            get
            {
                // Because of lazy creation this getter never returns null, even after null was
                // assigned through the setter; the new instance is subscribed at once.
                if (_style == null)
                {
                    _style = new RalbenexContextNavigationMenuStyle();
                    _style.PropertyChanged += OnRendererChanged;
                }
                return _style;
            }

            set
            {
                // Swapping styles moves the PropertyChanged subscription so that only the current
                // style can change the renderer. The renderer itself is not replaced here; that
                // waits for the next style property change or ApplyCurrentStyle.
                if (_style != value)
                {
                    if (_style != null)
                    {
                        _style.PropertyChanged -= OnRendererChanged;
                    }
                    _style = value;

                    if (_style != null)
                    {
                        _style.PropertyChanged += OnRendererChanged;
                    }

                }
            }
        }
        /// <summary>
        /// Reacts to any property change of the current style by taking its renderer and
        /// repainting, unless a style method is already assigning the renderer itself.
        /// </summary>
        private void OnRendererChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_lockRendererChanged)
                return;

            Renderer = ToolStripStyle.Renderer;

            Invalidate();
        }

        #endregion

        #region Méthodes de positionnement des menus

        private Graphics _graphics;

        /// <summary>
        /// Lazily created Graphics used only to measure text when clipping labels; it is kept for
        /// the life of the control and released in ContextNavigationStrip_Disposed.
        /// </summary>
        private Graphics _Graphics
        {
            get
            {
                if (_graphics == null)
                {
                    _graphics = CreateGraphics();
                }
                return _graphics;
            }
        }
        #endregion

        #region Propriétés
        #region Navigation
        /// <summary>
        /// Gestion de la navigation vers un nouvel item
        /// </summary>
        public event NavigationDemandeeEventHandler NavigationDemandee;

        /// <summary>
        /// Click droit sur un élément
        /// </summary>
        public event EventHandler<ItemEventArgs<ElementNavigation>> RightClicked;

        /// <summary>
        /// Click droit sur un item
        /// </summary>
        public event EventHandler<ItemEventArgs<ElementNavigation>> ItemRightClicked;

        #endregion
        #region Images
        /// <summary>
        /// Image drawn under each group heading. GroupImage is read only when a heading is created,
        /// so changing it leaves existing headings as they are.
        /// </summary>
        private Image _groupImage = Resources.Souligne2;
        /// <summary>
        /// Image au dessus des éléments de type groupe
        /// </summary>
        public virtual Image GroupImage
        {
            get
            {
                return _groupImage;
            }
            set
            {
                _groupImage = value;
            }
        }
        #endregion

        #region Fonts et Couleurs

        #region Groupe d'items
        /// <summary>
        /// Applies only to group headings, which are RalbenexMenuStripLabel items. Changing it
        /// updates existing headings at once, and new headings read it when they are created.
        /// </summary>
        private Color _groupItemsColor;
        /// <summary>
        /// The empty Color is the designer default, matching an unset field.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        public Color GroupItemsColor
        {
            get
            {
                return _groupItemsColor;
            }
            set
            {
                if (_groupItemsColor != value)
                {
                    _groupItemsColor = value;
                    // Only items held directly in Items are updated, which are the headings and
                    // their first-level children; deeper drop-down items are not reached.
                    foreach (ToolStripItem item in Items)
                    {
                        if (item is RalbenexMenuStripLabel)
                        {
                            item.ForeColor = _groupItemsColor;
                        }
                    }
                }
            }
        }
        private Font _groupItemsFont;
        [DefaultValue(null)]
        public Font GroupItemsFont
        {
            get
            {
                return _groupItemsFont;
            }
            set
            {
                if (_groupItemsFont != value)
                {
                    _groupItemsFont = value;
                    // Reaches the same items as GroupItemsColor: only top-level headings are
                    // restyled.
                    foreach (ToolStripItem item in Items)
                    {
                        if (item is RalbenexMenuStripLabel)
                        {
                            item.Font = _groupItemsFont;
                        }
                    }
                }
            }
        }
        #endregion

        #region Items
        /// <summary>
        /// Applies to every top-level item that is not a RalbenexMenuStripLabel. In designer mode
        /// that includes the group headings, because those are created as RalbenexMenuStripItem.
        /// </summary>
        private Color _itemsColor;
        [DefaultValue(typeof(Color), "")]
        public Color ItemsColor
        {
            get
            {
                return _itemsColor;
            }
            set
            {
                if (_itemsColor != value)
                {
                    _itemsColor = value;
                    // Nested drop-down items are not in Items, so they keep whatever colour they
                    // already have.
                    foreach (ToolStripItem item in Items)
                    {
                        if (!(item is RalbenexMenuStripLabel))
                        {
                            item.ForeColor = _itemsColor;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Besides styling, ItemsFont turns clipping on: while it is null, CreerMenuItem and
        /// itemContextNavigationStrip_TextChanging leave item text unclipped.
        /// </summary>
        private Font _itemsFont;
        [DefaultValue(null)]
        public Font ItemsFont
        {
            get
            {
                return _itemsFont;
            }
            set
            {
                if (_itemsFont != value)
                {
                    _itemsFont = value;
                    // Changing the font does not re-clip existing text, because text is clipped
                    // only when it is set.
                    foreach (ToolStripItem item in Items)
                    {
                        if (!(item is RalbenexMenuStripLabel))
                        {
                            item.Font = _itemsFont;
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
        #endregion

        #region Méthodes

        /// <summary>
        /// Order of steps: InitializeComponent hooks ItemClicked, InitializeDefaultValues builds
        /// the style and renderer, and the Disposed handler releases the cached Graphics.
        /// </summary>
        private void InitialiserNavigationStrip()
        {
            InitializeComponent();
            InitializeDefaultValues();

            this.Disposed += ContextNavigationStrip_Disposed;
        }
        #region Création Items
        #region Create Groupe Item
        /// <summary>
        /// Set by ChargerContextNavigationStrip before any item is created; the creation, click and
        /// filtering methods all read it.
        /// </summary>
        private bool _designer = false;
        /// <summary>
        /// In designer mode the heading is a clickable RalbenexMenuStripItem with a right-click
        /// handler. At runtime it is a label that cannot be clicked.
        /// </summary>
        private ToolStripItem CreerGroupeMenuItem(ElementNavigation elemNav)
        {
            ToolStripItem groupMenu;

            if (_designer)
            {
                groupMenu = new RalbenexMenuStripItem();
                groupMenu.MouseDown += menu_MouseDown;
                ((RalbenexMenuStripItem)groupMenu).TextChanging += groupItemContextNavigationStrip_TextChanging;
            }
            else
            {
                groupMenu = new RalbenexMenuStripLabel();
                ((RalbenexMenuStripLabel)groupMenu).TextChanging += groupItemContextNavigationStrip_TextChanging;
            }

            // Tag links the heading back to its element for the click, right-click and text
            // handlers. The map entry lets the show, hide and enable methods find the heading
            // later.
            groupMenu.Tag = elemNav;

            _elementsNavigation[elemNav] = groupMenu;
            Items.Add(groupMenu);
            groupMenu.Font = GroupItemsFont;
            groupMenu.ForeColor = GroupItemsColor;

            // Text is assigned after the TextChanging handler is attached, so the label goes
            // through group clipping, which keeps the prefix. For example, Libelle "Clients" gives
            // "@Clients".
            groupMenu.Text = "@" + elemNav.Libelle;
            getStyleGroupe(groupMenu, GroupImage);

            // Disables the heading only at runtime, for an element that fails the access check but
            // is set to stay visible. CreerMenuItems later assigns elemNav.Enabled to the heading,
            // which replaces this value.
            if (!elemNav.VerifierAccessibilite(_designer)
                && elemNav.VisibleSiInaccessible && !_designer)
            {
                groupMenu.Enabled = false;
            }

            return groupMenu;
        }
        #endregion

        /// <summary>
        /// Lays a heading out with its text above an unscaled image aligned bottom-left, and a
        /// 10-pixel top margin that separates it from the previous group's items. The image is
        /// skipped when the text is empty.
        /// </summary>
        private void getStyleGroupe(ToolStripItem item, Image groupImage)
        {

            item.Overflow = ToolStripItemOverflow.AsNeeded;
            item.Margin = new Padding(0, 10, 0, 0);
            item.TextAlign = ContentAlignment.TopLeft;
            if (item.Text != string.Empty)
            {
                item.Image = groupImage;
            }
            item.ImageAlign = ContentAlignment.BottomLeft;
            item.ImageScaling = ToolStripItemImageScaling.None;
            item.TextImageRelation = TextImageRelation.TextAboveImage;
        }

        #region Create child item

        /// <summary>
        /// Crée les items contenu dans le groupe
        /// </summary>
        /// <param name="elemNav"></param>
        private void CreerMenuItems(ElementNavigation elemNav)
        {
            // The heading and each visible child are added to the strip's own Items, so a group
            // and its first-level children sit side by side rather than in a drop-down. Each
            // child's ItemParent points at the heading.
            ToolStripItem item = CreerGroupeMenuItem(elemNav);

            if (elemNav.ElementsNavigation.Count > 0)
            {
                bool accessible;
                foreach (ElementNavigation enf in elemNav.ElementsNavigation)
                {
                    accessible = enf.VerifierAccessibilite(_designer);

                    // Accessibility is computed once here and passed down, so CreerMenuItem does
                    // not check it again.
                    if (accessible || enf.VisibleSiInaccessible)
                    {
                        CreerMenuItem(item, enf, accessible);
                    }
                }
            }

            // The element's Enabled flag sets the heading's final state, after all children are
            // built.
            item.Enabled = elemNav.Enabled;
        }

        /// <summary>
        /// Crée un item, contenu dans un groupe ou un item
        /// </summary>
        /// <param name="menu"></param>
        /// <param name="elemNavFils"></param>
        /// <param name="accessible"></param>
        private void CreerMenuItem(ToolStripItem menu, ElementNavigation elemNavFils, bool accessible)
        {
            try
            {
                // Repeats the caller's filter so the method also holds when called on its own; in
                // designer mode nothing is skipped here.
                if (!accessible && !elemNavFils.VisibleSiInaccessible && !_designer)
                {
                    return;
                }

                // Casting menu to IRalbenexMenuStripItem throws when the heading is a runtime
                // label that does not implement it. Such an exception is wrapped below with the
                // element's label.
                ToolStripMenuItem _menuItem = new RalbenexMenuStripItem();
                ((RalbenexMenuStripItem)_menuItem).TextChanging += itemContextNavigationStrip_TextChanging;
                ((RalbenexMenuStripItem)_menuItem).ItemParent = (IRalbenexMenuStripItem)menu;
                // The TextChanging handler reads Tag, so Tag has to be set before the Text
                // assignment below.
                _menuItem.Tag = elemNavFils;
                _menuItem.Font = this.ItemsFont;
                _menuItem.ForeColor = this.ItemsColor;
                _menuItem.ToolTipText = elemNavFils.Commentaire;
                _menuItem.MouseDown += menu_MouseDown;

                Items.Add(_menuItem);
                _elementsNavigation[elemNavFils] = _menuItem;
                _menuItem.Text = elemNavFils.Libelle;
                _menuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
                _menuItem.TextAlign = ContentAlignment.MiddleLeft;
                _menuItem.Overflow = ToolStripItemOverflow.AsNeeded;

                // Marks the element itself disabled, so the Enabled assignment after clipping
                // leaves the item greyed out too.
                if (!accessible && elemNavFils.VisibleSiInaccessible && !_designer)
                {
                    elemNavFils.Enabled = false;
                }

                // The sub-menu arrow image appears when some child is accessible, or in designer
                // mode whenever children exist.
                if (elemNavFils.VerifierAccessibiliteFils(_designer)
                    || (elemNavFils.ElementsNavigation.Count > 0 && _designer))
                {
                    _menuItem.TextImageRelation = TextImageRelation.TextBeforeImage;
                    _menuItem.Image = Resources.sousMenu;
                    _menuItem.ImageAlign = ContentAlignment.MiddleRight;
                }

                // Clips again against the full MaxItemSize.Width without paddings. The assignment
                // passes through itemContextNavigationStrip_TextChanging once more, which clips to
                // the narrower padded width. For example, with a width of 200, this call allows
                // 200 pixels and the handler then allows 200 minus the paddings and margin.
                if (this.ItemsFont != null && _menuItem.Text != null)
                {
                    _menuItem.Text = StringUtil.EllipsisTextToFitWidth(elemNavFils.Libelle, this.MaxItemSize.Width, _Graphics, this.ItemsFont, StringUtil.EllipsisPosition.End, false);

                    // When the shown text differs from Libelle, the tooltip gives the full label
                    // first, then the comment on a new line if there is one.
                    if (elemNavFils.Libelle != _menuItem.Text)
                    {
                        if (elemNavFils.Commentaire != null)
                        {
                            _menuItem.ToolTipText = elemNavFils.Libelle + "\n" + elemNavFils.Commentaire;
                        }
                        else
                        {
                            _menuItem.ToolTipText = elemNavFils.Libelle;
                        }
                    }
                }

                _menuItem.Enabled = elemNavFils.Enabled;

                // Clicks on this item's drop-down entries go to the same handler as top-level
                // clicks, because the strip's ItemClicked is not raised for drop-down items.
                _menuItem.DropDownItemClicked += ContextNavigationStrip_ItemClicked;

                // Deeper levels go into this item's drop-down, not into Items.
                LoadStripMenuItem(_menuItem, elemNavFils.ElementsNavigation);
            }
            catch (Exception ex)
            {

                // Wraps any failure with the element's label so a broken tree can be traced to
                // that element; the original exception is kept as InnerException.
                throw new Exception(" Erreur lors de la création de l'élément de navigation : " + elemNavFils.Libelle, ex);
            }
        }


        /// <summary>
        /// Charges recursivement les menu items du Menu strip qui sont contenu dans un autre menu item
        /// </summary>
        /// <param name="parentItem"></param>
        /// <param name="elems"></param>
        private void LoadStripMenuItem(ToolStripMenuItem parentItem, RalbenexList<ElementNavigation> elems)
        {

            // A null list ends this branch of the recursion; an empty list adds nothing.
            if (elems == null)
                return;

            // Each level uses the same filter as the top level: an element is built when it is
            // accessible or marked visible when inaccessible.
            foreach (ElementNavigation elem in elems)
            {
                bool accessible = elem.VerifierAccessibilite(_designer);

                if (accessible || elem.VisibleSiInaccessible)
                {
                    CreerSousMenu(parentItem, elem, accessible);
                }
            }

        }

        /// <summary>
        /// Création d'un item fils de type ToolStrip
        /// </summary>
        /// <param name="parentItem"></param>
        /// <param name="elem"></param>
        /// <param name="accessible"></param>
        private void CreerSousMenu(ToolStripMenuItem parentItem, ElementNavigation elem, bool accessible)
        {
            // Same filter as in LoadStripMenuItem, kept so the method holds on its own.
            if (!accessible && !elem.VisibleSiInaccessible && !_designer)
            {
                return;
            }

            ToolStripMenuItem sousMenu = null;
            RalbenexList<ElementNavigation> elementsNavSousMenu = null;

            sousMenu = new RalbenexMenuStripItem();
            sousMenu.Text = elem.Libelle;
            ((RalbenexMenuStripItem)sousMenu).ItemParent = (RalbenexMenuStripItem)parentItem;
            sousMenu.Tag = elem;
            sousMenu.ToolTipText = elem.Commentaire;
            // A repeated element object overwrites its earlier map entry, so lookups then reach
            // only the last item built for it.
            _elementsNavigation[elem] = sousMenu;

            // The element itself is also marked disabled, so the item keeps that value at the
            // elem.Enabled assignment a few lines below.
            if (!accessible && elem.VisibleSiInaccessible && !_designer)
            {
                sousMenu.Enabled = false;
                elem.Enabled = false;
            }

            sousMenu.DropDownItemClicked += ContextNavigationStrip_ItemClicked;
            // Nested items report right clicks through ItemRightClicked with the item as sender,
            // while top-level items use RightClicked.
            sousMenu.MouseDown += menuItem_MouseDown;

            parentItem.DropDownItems.Add(sousMenu);
            sousMenu.Enabled = elem.Enabled;

            #region Verif presence sous menu
            elementsNavSousMenu = elem.ElementsNavigation;

            // Recurses with no depth limit; each element's own children become this item's
            // drop-down entries.
            if (elementsNavSousMenu != null)
            {
                this.LoadStripMenuItem(sousMenu, elementsNavSousMenu);
            }
            #endregion
        }

        #endregion
        #endregion

        #region Méthodes Affichage / Désaffichage => Affectation Directe

        /// <summary>
        /// Méthode appelée lors de l'affectation directe => active l'item contenu dans le groupe
        /// </summary>
        /// <param name="elementNavigation"></param>
        internal void ActiverElementNavigation(ElementNavigation elementNavigation)
        {
            // The element's flag is changed too, because item creation copies elem.Enabled into
            // the item. The element must have been loaded, otherwise the dictionary lookup throws
            // KeyNotFoundException.
            elementNavigation.Enabled = true;
            _elementsNavigation[elementNavigation].Enabled = true;
        }

        /// <summary>
        /// Méthode appelée lors du retrait de l'affectation directe => desactive l'item contenu dans le groupe
        /// </summary>
        /// <param name="elementNavigation"></param>
        internal void DesactiverElementNavigation(ElementNavigation elementNavigation)
        {
            // Mirror of ActiverElementNavigation, with the same precondition on the lookup.
            elementNavigation.Enabled = false;
            _elementsNavigation[elementNavigation].Enabled = false;
        }

        /// <summary>
        /// Affiche L'élément courant ainsi que tous ses fils
        /// </summary>
        /// <param name="elementNavigation"></param>
        internal void ShowElementNavigation(ElementNavigation elementNavigation)
        {
            (_elementsNavigation[elementNavigation] as IRalbenexMenuStripItem).AffectationDirecteVisible = true;
            // The element's own flag is set first. The element becomes visible only when
            // ShouldDisplay holds, that is, when no ancestor item has its own flag cleared;
            // otherwise it stays hidden until that ancestor is shown.
            if ((_elementsNavigation[elementNavigation] as IRalbenexMenuStripItem).ShouldDisplay)
            {
                _elementsNavigation[elementNavigation].Visible = true;

                if (elementNavigation.ElementsNavigation != null)
                {
                    ShowFilsElementNavigation(elementNavigation);
                }
            }
        }
        /// <summary>
        /// Shows each loaded descendant whose ShouldDisplay holds. Elements filtered out at load
        /// are skipped through ContainsKey, and the recursion continues below a child even when
        /// that child stays hidden.
        /// </summary>
        internal void ShowFilsElementNavigation(ElementNavigation elementNavigation)
        {
            foreach (ElementNavigation temp in elementNavigation.ElementsNavigation)
            {
                if (_elementsNavigation.ContainsKey(temp))
                {
                    if ((_elementsNavigation[temp] as IRalbenexMenuStripItem).ShouldDisplay)
                    {
                        _elementsNavigation[temp].Visible = true;
                    }

                    if (temp.ElementsNavigation != null)
                    {
                        ShowFilsElementNavigation(temp);
                    }
                }
            }
        }

        /// <summary>
        /// Cache L'élément courant ainsi que tous ses fils
        /// </summary>
        /// <param name="elementNavigation"></param>
        internal void HideElementNavigation(ElementNavigation elementNavigation)
        {
            (_elementsNavigation[elementNavigation] as IRalbenexMenuStripItem).AffectationDirecteVisible = false;
            // Hiding is unconditional, and descendants are hidden without touching their own
            // flags, so a later ShowElementNavigation on this element brings back those that were
            // not hidden themselves.
            _elementsNavigation[elementNavigation].Visible = false;

            if (elementNavigation.ElementsNavigation != null)
            {
                HideFilsElementNavigation(elementNavigation);
            }
        }
        internal void HideFilsElementNavigation(ElementNavigation elementNavigation)
        {
            foreach (ElementNavigation temp in elementNavigation.ElementsNavigation)
            {
                if (_elementsNavigation.ContainsKey(temp))
                {
                    _elementsNavigation[temp].Visible = false;

                    if (temp.ElementsNavigation != null)
                    {
                        HideFilsElementNavigation(temp);
                    }
                }
            }
        }
        #endregion

        #region Méthode réutilisable - Outil ?
        /// <summary>
        /// Permet de retrouver un Element de navigation dans ceux présents dans la barre de navigation contextuelle
        /// </summary>
        /// <param name="codeElementNavigation"></param>
        /// <returns></returns>
        internal ElementNavigation Rechercher(string codeElementNavigation)
        {
            // Linear search over the loaded elements, comparing Code with case-sensitive ordinal
            // equality; returns null when nothing matches, including for a null code.
            foreach (ElementNavigation current in _elementsNavigation.Keys)
            {
                if (current != null && current.Code != null && current.Code.Equals(codeElementNavigation))
                    return current;
            }
            return null;
        }
        #endregion

        #region Gestion Evènements
        #region MouseDown
        /// <summary>
        /// The event sender is the strip and the argument is the item's element; the
        /// ToolStripMenuItem cast fits because this handler is attached only to
        /// RalbenexMenuStripItem instances.
        /// </summary>
        private void menu_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (RightClicked != null)
                    RightClicked(this, new ItemEventArgs<ElementNavigation>((ElementNavigation)(sender as ToolStripMenuItem).Tag));
            }
        }
        private void menuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (ItemRightClicked != null)
                    ItemRightClicked(sender, new ItemEventArgs<ElementNavigation>((ElementNavigation)(sender as ToolStripMenuItem).Tag));
            }
        }
        #endregion

        #region NavigationDemandee
        /// <summary>
        /// Handles both the strip's ItemClicked and every item's DropDownItemClicked. Navigation is
        /// requested only for an element with a Code or an EcranDestination, and at runtime only
        /// when ElementNavigationParent is set; in designer mode the parent is not required.
        /// </summary>
        private void ContextNavigationStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ElementNavigation elemNav = (ElementNavigation)e.ClickedItem.Tag;

            if (elemNav != null)
            {
                if (!string.IsNullOrEmpty(elemNav.Code) || elemNav.EcranDestination != null)
                {
                    if (NavigationDemandee != null)
                    {
                        if (_designer || (!_designer && elemNav.ElementNavigationParent != null))
                            NavigationDemandee(this, new NavigationDemandeeArgs(elemNav));
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Releases the measuring Graphics, which exists only if a clipping call ran.
        /// </summary>
        private void ContextNavigationStrip_Disposed(object sender, EventArgs e)
        {
            if (_graphics != null)
            {
                _graphics.Dispose();
            }
        }
        #endregion

        #region Clip du texte

        private void groupItemContextNavigationStrip_TextChanging(object sender, StringEventArgs e)
        {

            ToolStripItem sender_item = sender as ToolStripItem;
            ElementNavigation menuNav = (ElementNavigation)sender_item.Tag;

            if (this.GroupItemsFont != null && e.String != null)
            {
                // Width left for the text is MaxItemSize.Width minus the strip's horizontal
                // padding and the item's own padding and margin; for example, 200 − (4 + 8 + 0)
                // gives 188 pixels.
                var MaxTextSize = this.MaxItemSize.Width - (this.Padding.Horizontal + sender_item.Padding.Horizontal + sender_item.Margin.Horizontal);

                // Only the part after the '@' is measured and clipped, so the result is '@'
                // followed by the clipped remainder.
                if (e.String.StartsWith("@"))
                    e.String = "@" + StringUtil.EllipsisTextToFitWidth(e.String.Substring(1), MaxTextSize, _Graphics, this.GroupItemsFont, StringUtil.EllipsisPosition.End, false);
                else
                    e.String = StringUtil.EllipsisTextToFitWidth(e.String, MaxTextSize, _Graphics, this.GroupItemsFont, StringUtil.EllipsisPosition.End, false);

                // The clipped text keeps its '@' prefix, so it differs from Libelle whenever
                // Libelle does not itself start with '@'; headings therefore normally get the full
                // label as their tooltip.
                if (menuNav.Libelle != e.String)
                {
                    if (menuNav.Commentaire != null)
                    {
                        sender_item.ToolTipText = menuNav.Libelle + "\n" + menuNav.Commentaire;
                    }
                    else
                    {
                        sender_item.ToolTipText = menuNav.Libelle;
                    }
                }
            }
        }

        private void itemContextNavigationStrip_TextChanging(object sender, StringEventArgs e)
        {

            ToolStripItem sender_item = sender as ToolStripItem;
            ElementNavigation menuNav = (ElementNavigation)sender_item.Tag;

            // Same clipping as the group handler, without prefix handling; while ItemsFont is null
            // the value passes through unchanged.
            if (this.ItemsFont != null && e.String != null)
            {
                var MaxTextSize = this.MaxItemSize.Width - (this.Padding.Horizontal + sender_item.Padding.Horizontal + sender_item.Margin.Horizontal);

                e.String = StringUtil.EllipsisTextToFitWidth(e.String, MaxTextSize, _Graphics, this.ItemsFont, StringUtil.EllipsisPosition.End, false);
                if (menuNav.Libelle != e.String)
                {
                    if (menuNav.Commentaire != null)
                    {
                        sender_item.ToolTipText = menuNav.Libelle + "\n" + menuNav.Commentaire;
                    }
                    else
                    {
                        sender_item.ToolTipText = menuNav.Libelle;
                    }
                }
            }
        }

        #endregion

        #region Chargement Menu
        /// <summary>
        /// Méthode publique de chargement avec les menus items
        /// </summary>
        /// <param name="elementsACharger"></param>
        /// <param name="designer"></param>
        internal void ChargerContextNavigationStrip(RalbenexList<ElementNavigation> elementsACharger, bool designer)
        {
            // Rebuilds from scratch. The designer flag is set first because the creation methods
            // read it, then the map and the items are cleared so old entries no longer answer the
            // show, hide or search methods.
            try
            {
                _designer = designer;

                this.SuspendLayout();
                _elementsNavigation.Clear();
                this.Items.Clear();


                if (elementsACharger != null)
                {
                    foreach (ElementNavigation elem in elementsACharger)
                    {
                        // A null list leaves the strip empty; otherwise top-level elements use the
                        // same visibility filter as the deeper levels.
                        if (elem.VerifierAccessibilite(_designer) || elem.VisibleSiInaccessible)
                        {
                            CreerMenuItems(elem);
                        }
                    }
                }

                // ResumeLayout(false) followed by PerformLayout lays out all new items in one
                // pass.
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            catch (Exception ex)
            {
                // Wraps every failure, including those already wrapped by CreerMenuItem, in one
                // loading error.
                throw new Exception("Erreur lors du chargement de la barre de navigation contextuelle", ex);
            }
        }

        #endregion

        #region Disposed
        /// <summary>
        /// Disposes the components container when it is set, then the base strip; the cached
        /// Graphics is released separately by the Disposed handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// ItemClicked covers only items held directly by the strip: the headings and their
        /// first-level children.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ContextNavigationStrip
            // 
            this.ItemClicked += ContextNavigationStrip_ItemClicked;
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Variables membre
        private IContainer components;
        /// <summary>
        /// Dictionnaire permettant de stocker tous les ElementNavigation avec leurs MenuItems respectifs
        /// </summary>
        private Dictionary<ElementNavigation, ToolStripItem> _elementsNavigation = new Dictionary<ElementNavigation, ToolStripItem>();

        #endregion
    }
}
