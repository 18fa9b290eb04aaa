/*
 * Draws a tab bar on a MenuStrip. Tabs are ToolStripTopMenuItem items created by AddItem, and one
 * of them, ElementActif, is painted as the active tab with the fill and border of the linked
 * NavigationStripBottom. The other tabs use the inactive, hover and gradient colors held here.
 * OnPaint draws every tab shape and then calls the base, so NavigationStripTopRenderer draws
 * images and text on top. Tabs are located by their Tag, through Positionner or
 * ActiverDesactiverMenu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Kept out of the designer toolbox. Tabs added through AddItem have their MouseDown forwarded
    /// to MenuItemMouseDown.
    /// </summary>
    [ToolboxItem(false)]
    public class NavigationStripTop : MenuStrip
    {
        /// <summary>
        /// Supplies the active tab's fill color, border color, border width and the menu style.
        /// OnPaint and MenuStyle read it with no null check, so it must be set before the strip
        /// paints.
        /// </summary>
        NavigationStripBottom bottomMenu;

        /// <summary>
        /// Backing field of ElementActif. It stays null until a tab is assigned or the getter falls
        /// back to the first item.
        /// </summary>
        ToolStripItem _elementActif;

        Font _foreActiveFont;
        Font _foreHoverFont;
        Font _hoverActiveFont;
        Font _foreInactiveFont;

        Color _inactiveItemBackColor;
        Color _inactiveItemBorderColor;

        bool _showIcons;
        int _tabSpacing;
        /// <summary>
        /// Arc size of the active tab's rounded corners. Inactive tabs use their own local constant
        /// of 10.
        /// </summary>
        private int _angleSize = 10;

        #region Colors
        /// <summary>
        /// Color.Empty means "not set". OnPaint and the renderer test for it to pick a fallback,
        /// for example InactiveItemBackColor when HoverBackColor is empty.
        /// </summary>
        Color _foreActiveColor = Color.Empty;
        Color _foreHoverColor = Color.Empty;
        Color _hoverActiveForeColor = Color.Empty;
        Color _foreInactiveColor = Color.Empty;

        Color _inactiveItemBackColorGradient = Color.Empty;
        Color _hoverBackColor = Color.Empty;
        Color _foreHoverGradientColor = Color.Empty;
        bool _hotTrackActiveTab = true;
        private bool _roundTopBorder = true;
        #endregion

        public NavigationStripTop()
        {
            InitialiserNavigationStrip();
        }

        /// <summary>
        /// Registers the strip with the given container before running the shared setup, so
        /// container must not be null.
        /// </summary>
        public NavigationStripTop(IContainer container)
        {
            container.Add(this);
            InitialiserNavigationStrip();
        }


        private void InitialiserNavigationStrip()
        {
            // The strip is user-painted, double-buffered and redrawn on resize, because OnPaint
            // draws each tab shape over the full Height.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            // The renderer draws item images and text after OnPaint has drawn the tab backgrounds.
            Renderer = new NavigationStripTopRenderer(this);
            ShowItemToolTips = true;
        }

        #region Properties

        [Browsable(false), Category("Appearance"), Description("Obtient ou définit le style des menus déroulants")]
        internal Ralbenex.Common.WinUI.RalbenexMenuStyle MenuStyle
        {
            // A pass-through to BottomMenu, so it needs BottomMenu to be set. The renderer reads
            // it for GlowActiveButtons.
            get { return BottomMenu.MenuStyle; }
        }

        [Browsable(false)]
        public override DockStyle Dock
        {
            get { return base.Dock; }
            set { base.Dock = value; }
        }

        public NavigationStripBottom BottomMenu
        {
            get { return bottomMenu; }
            set { bottomMenu = value; }
        }

        public ToolStripItem ElementActif
        {
            get
            {
                // Reading this can change state. With no active tab and at least one item, the
                // getter picks the first item and gives it the active font and color. On an empty
                // strip it returns null.
                if (_elementActif == null
                    && this.Items.Count > 0)
                {
                    _elementActif = this.Items[0];
                    _elementActif.Font = ForeActiveFont;
                    _elementActif.ForeColor = ForeActiveColor;
                }

                return _elementActif;
            }
            set
            {
                // The setter acts only on a change. The previous tab gets the inactive font and
                // color, the new tab gets the active ones, and the strip repaints immediately. The
                // new value must not be null, since its Font is set without a check.
                if (value != _elementActif)
                {
                    if (_elementActif != null)
                    {
                        _elementActif.Font = ForeInactiveFont;
                        _elementActif.ForeColor = ForeInactiveColor;
                    }

                    _elementActif = value;
                    _elementActif.Font = ForeActiveFont;
                    _elementActif.ForeColor = ForeActiveColor;
                    Refresh();
                }
            }
        }

        [DefaultValue(typeof(Color), "")]
        public Color ForeActiveColor
        {
            get { return _foreActiveColor; }
            set { _foreActiveColor = value; }
        }

        [DefaultValue(null)]
        public Font ForeActiveFont
        {
            get { return _foreActiveFont; }
            set { _foreActiveFont = value; }
        }

        [DefaultValue(typeof(Color), "")]
        public Color ForeHoverColor
        {
            get { return _foreHoverColor; }
            set { _foreHoverColor = value; }
        }

        [DefaultValue(null)]
        public Font ForeHoverFont
        {
            get { return _foreHoverFont; }
            set { _foreHoverFont = value; }
        }

        [DefaultValue(typeof(Color), ""), Category("Appearance"), Description("Couleur du texte au survol de la souris de l'onglet actif")]
        public Color HoverActiveForeColor
        {
            get { return _hoverActiveForeColor; }
            set { _hoverActiveForeColor = value; }
        }

        [DefaultValue(null), Category("Appearance"), Description("Police du texte au survol de la souris sur l'onglet actif")]
        public Font HoverActiveFont
        {
            get { return _hoverActiveFont; }
            set { _hoverActiveFont = value; }
        }

        [DefaultValue(typeof(Color), "")]
        public Color ForeInactiveColor
        {
            get { return _foreInactiveColor; }
            set { _foreInactiveColor = value; }
        }

        [DefaultValue(null)]
        public Font ForeInactiveFont
        {
            get { return _foreInactiveFont; }
            set { _foreInactiveFont = value; }
        }

        [DefaultValue(typeof(Color), "")]
        public Color InactiveItemBackColor
        {
            get { return _inactiveItemBackColor; }
            set { _inactiveItemBackColor = value; }
        }

        [DefaultValue(typeof(Color), ""), Description("Couleur de fond dégradée des onglets inactifs.")]
        public Color InactiveItemBackColorGradient
        {
            get { return _inactiveItemBackColorGradient; }
            set { _inactiveItemBackColorGradient = value; }
        }

        [DefaultValue(typeof(Color), "")]
        public Color InactiveItemBorderColor
        {
            get { return _inactiveItemBorderColor; }
            set { _inactiveItemBorderColor = value; }
        }

        [DefaultValue(false), Description("Affiche les icones dans la barre d'onglets")]
        public bool ShowIcons
        {
            get
            {
                return _showIcons;
            }
            set
            {
                // This only triggers a repaint. Each tab's Image getter returns null while this is
                // false, which also drops the 20-pixel image allowance from its preferred width.
                if (_showIcons != value)
                {
                    _showIcons = value;
                    Invalidate();
                }
            }
        }

        [DefaultValue(0), Description("Espace entre les elements")]
        public int TabSpacing
        {
            get
            {
                // A negative stored value reads back as 0, so layout and painting never widen a
                // tab by a negative gap.
                return Math.Max(0, _tabSpacing);
            }
            set
            {
                if (_tabSpacing != value)
                {
                    _tabSpacing = value;
                    // A layout pass is needed because each tab's GetPreferredSize adds this
                    // spacing to its width.
                    PerformLayout();
                    Invalidate();
                }
            }
        }

        [DefaultValue(typeof(Color), ""), Description("Couleur du fond au survol de la souris -> Début du dégradé.")]
        public Color HoverBackColor
        {
            get { return _hoverBackColor; }
            set { _hoverBackColor = value; }
        }

        [DefaultValue(typeof(Color), ""), Description("Couleur du fond au survol de la souris -> Fin de dégradé.")]
        public Color HoverBackColorGradient
        {
            get { return _foreHoverGradientColor; }
            set { _foreHoverGradientColor = value; }
        }

        /// <summary>
        /// When false, the active tab keeps its active color and font under the mouse. The renderer
        /// checks this flag.
        /// </summary>
        [DefaultValue(true), Description("Définit si l'onglet actif est concerné par les changement de couleurs/polices du HotTrack")]
        public bool HotTrackActiveTab
        {
            get
            {
                return _hotTrackActiveTab;
            }
            set
            {
                if (_hotTrackActiveTab != value)
                {
                    _hotTrackActiveTab = value;
                    Invalidate();
                }
            }
        }

        [DefaultValue(true), Description("Indique si l'on doit afficher un cadre arrondi sur la partie haute")]
        public bool RoundTopBorder
        {
            get
            {
                return _roundTopBorder;
            }
            set
            {
                _roundTopBorder = value;
            }
        }
        #endregion

        public ToolStripItem AddItem(string text, string toolTip, bool enabled, Image image, object tag)
        {
            // New tabs start with the inactive style and become active only through ElementActif
            // or Positionner. The tag is the value that Positionner matches. ActiverDesactiverMenu
            // matches it only when the tag is an ElementNavigation.
            ToolStripTopMenuItem tsi = new ToolStripTopMenuItem(this);

            tsi.Text = text;
            tsi.Font = ForeInactiveFont;
            tsi.ForeColor = ForeInactiveColor;
            tsi.ToolTipText = toolTip;
            tsi.Tag = tag;
            tsi.Enabled = enabled;

            // The image is stored only when one is given, but the tab's Image getter still hides
            // it unless ShowIcons is on.
            if (image != null)
            {
                tsi.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                tsi.Image = image;
            }

            // The strip's own handler is attached, so callers subscribe once to MenuItemMouseDown
            // instead of attaching to each tab.
            tsi.MouseDown += new MouseEventHandler(OnMenuItemMouseDown);

            Items.Add(tsi);
            return tsi;
        }
        #region Events

        public event MouseEventHandler MenuItemMouseDown;

        void OnMenuItemMouseDown(object sender, MouseEventArgs e)
        {
            // The tab that was pressed is passed on as sender. With no subscriber, the press is
            // ignored here.
            if (MenuItemMouseDown != null)
            {
                MenuItemMouseDown(sender, e);
            }
        }

        #endregion

        private ToolStripItem FindItemFromTag(object tag)
        {
            // A linear search comparing tags with Equals. Items without a tag are skipped, the
            // first match wins when tags repeat, and null is returned when nothing matches.
            foreach (ToolStripItem tsi in Items)
            {
                if (tsi.Tag != null
                    && tsi.Tag.Equals(tag))
                {
                    return tsi;
                }
            }
            return null;
        }

        /// <summary>
        /// Recherche dans liste d'onglet des items de la barre principale et positionne l'onglet en fonction
        /// du tag de l'item à rechercher.C'est le tag de l'item à rechercher qui sera utilisé en comparaison.
        /// </summary>
        /// <param name="tag">le tag qui va servir de comparaison pour localiser l'onglet the la barre des menus</param>
        /// <returns>il a été ou non positionné</returns>
        public bool Positionner(object tag)
        {
            // Tags are compared here by reference, while FindItemFromTag uses Equals, so an equal
            // but distinct tag still triggers a reposition. A tag that no item carries leaves the
            // active tab unchanged.
            ToolStripItem item = FindItemFromTag(tag);
            // Returns true only when the active tab changes. ElementActif is null only on an empty
            // strip, and there no item can match.
            if (item != null && (ElementActif == null || (ElementActif != null && tag != ElementActif.Tag)))
            {
                ElementActif = item;

                return true;
            }

            return false;
        }
        /// <summary>
        /// N'active pas le menu mais le rend juste visible inactif.
        /// </summary>
        /// <param name="code">Code de l'élement.</param>
        /// <param name="desactive">si désactivé ou visible inactif</param>
        public void ActiverDesactiverMenu(string code, bool desactive)
        {
            // Only the first tab whose ElementNavigation code matches, ignoring case through
            // lowercasing, is changed. Tabs with other kinds of tag or an empty code are skipped.
            foreach (ToolStripItem item in Items)
            {
                ElementNavigation el = item.Tag as ElementNavigation;
                if (el != null)
                {
                    if (!string.IsNullOrEmpty(el.Code) && el.Code.ToLower() == code.ToLower())
                    {
                        // A tab flagged VisibleSiInaccessible stays visible but is disabled. Any
                        // other tab is hidden. Passing desactive as false restores that same
                        // property.
                        if (el.VisibleSiInaccessible)
                        {
                            item.Enabled = !desactive;
                            return;
                        }
                        else
                        {
                            item.Visible = !desactive;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Purge la barre d'onglet.
        /// </summary>
        public void Clear()
        {
            Items.Clear();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int x = 0;
            int w = 0;
            int b = 0;

            // Reading ElementActif here may make the first tab active before anything is drawn.
            ToolStripItem selectedItem = ElementActif;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Initialisation for compiler that complain of not initialized ...
            Rectangle bounds = new Rectangle();

            // Each tab gets a filled shape and a border. The active tab uses BottomMenu's colors
            // and the others use this strip's inactive and hover colors. The base call at the end
            // then draws images and text over them.
            foreach (ToolStripItem item in Items)
            {
                if (item.Equals(selectedItem))
                {
                    // Example with Left 100, Width 80 and TabSpacing 4: w = 76, then x = 101 and w
                    // = 75, so the active shape covers 101 to 176 and the spacing stays an
                    // unfilled gap.
                    x = item.Bounds.Left;
                    w = item.Bounds.Width - TabSpacing;
                    if (TabSpacing > 0)
                    {
                        x++;
                        w--;
                    }
                    bounds = new Rectangle(x, 0, w, Height);
                    using (GraphicsPath gp = new GraphicsPath())
                    {

                        if (RoundTopBorder)
                        {
                            // The path runs up the left side, around a top-left quarter arc,
                            // across the top, around a top-right arc and down the right side.
                            // CloseFigure then closes it along the bottom edge.
                            gp.AddLine(x + 1, this.Height, x + 1, _angleSize);
                            gp.AddArc(x + 1, 0, _angleSize, _angleSize, 180, 90);
                            gp.AddLine(x + _angleSize, 0, x + w - _angleSize, 0);
                            gp.AddArc(x + w - _angleSize - 1, 0, _angleSize, _angleSize, 270, 90);
                            gp.AddLine(x + w - 1, _angleSize, x + w - 1, this.Height);
                        }
                        else
                            gp.AddRectangle(bounds);

                        gp.CloseFigure();
                        // The active tab is filled with the bottom bar's fill color, not a color
                        // from this strip.
                        using (SolidBrush brush = new SolidBrush(BottomMenu.FillColor))
                        {
                            g.FillPath(brush, gp);

                        }
                    }

                    // The border is inset by b = 1 and built from separate lines and arcs. In the
                    // rounded case it has no bottom edge, so the active tab is drawn open at the
                    // bottom.
                    b = 1;
                    using (Pen pen = new Pen(BottomMenu.BorderColor, BottomMenu.BorderWidth))
                    {
                        if (RoundTopBorder)
                        {
                            g.DrawLine(pen, bounds.Left + b, bounds.Height, bounds.Left + b, (_angleSize / 2) - b);
                            g.DrawArc(pen, new Rectangle(bounds.Left + b, b, _angleSize, _angleSize), 180, 90);
                            g.DrawLine(pen, (bounds.Left + (_angleSize / 2)) - b, b, bounds.Right - (_angleSize / 2) + b, b);
                            g.DrawArc(pen, new Rectangle(bounds.Right - b - _angleSize, b, _angleSize, _angleSize), 270, 90);
                            g.DrawLine(pen, bounds.Right - b, (_angleSize / 2) - b, bounds.Right - b, this.Height);
                        }
                        else
                            g.DrawRectangle(pen, bounds.Left, 0, bounds.Width, bounds.Height);
                    }
                }
                else
                {
                    // Inactive tabs use this fixed arc size whatever _angleSize is.
                    const int angleSize = 10;
                    x = item.Bounds.Left;
                    // Same example: w = 76 + 1 = 77 with x left at 100, so an inactive shape
                    // covers 100 to 177.
                    w = item.Bounds.Width - TabSpacing;
                    if (TabSpacing > 0)
                    {
                        w++;
                    }
                    bounds = new Rectangle(x, 0, w, Height);
                    using (GraphicsPath gp = new GraphicsPath())
                    {

                        if (RoundTopBorder)
                        {
                            gp.AddLine(x + 1, this.Height, x + 1, angleSize);
                            // Inactive shapes start at y = 1 with arcs one pixel shorter, so their
                            // tops sit one pixel below the active tab's top.
                            gp.AddArc(x + 1, 1, angleSize, angleSize - 1, 180, 90);
                            gp.AddLine(x + angleSize, 1, x + w - angleSize, 1);
                            gp.AddArc(x + w - angleSize - 1, 1, angleSize, angleSize - 1, 270, 90);
                            gp.AddLine(x + w - 1, angleSize, x + w - 1, this.Height);
                        }
                        else
                            gp.AddRectangle(bounds);

                        gp.CloseFigure();
                        // Fill priority for an inactive tab, where item.Selected means the mouse
                        // is over it. A hovered tab with a hover gradient gets a vertical gradient
                        // from HoverBackColor, or from InactiveItemBackColor if that is empty. A
                        // hovered tab with only HoverBackColor gets it as a solid fill. Otherwise
                        // the tab gets the inactive gradient if one is set, else solid
                        // InactiveItemBackColor.
                        if (item.Selected && HoverBackColorGradient != Color.Empty)
                        {
                            Color color = HoverBackColor != Color.Empty
                                ? HoverBackColor
                                : InactiveItemBackColor;
                            using (Brush brush = new LinearGradientBrush(bounds, color, HoverBackColorGradient, LinearGradientMode.Vertical))
                            {
                                g.FillPath(brush, gp);
                            }
                        }
                        else
                            if (item.Selected && HoverBackColor != Color.Empty)
                        {
                            using (Brush brush = new SolidBrush(HoverBackColor))
                            {
                                g.FillPath(brush, gp);
                            }
                        }
                        else
                            //Dégradé pour les onglets inactifs
                            if (InactiveItemBackColorGradient != Color.Empty)
                        {
                            using (Brush brush = new LinearGradientBrush(bounds, InactiveItemBackColor, InactiveItemBackColorGradient, LinearGradientMode.Vertical))
                            {
                                g.FillPath(brush, gp);
                            }
                        }
                        else
                        {
                            using (Brush brush = new SolidBrush(InactiveItemBackColor))
                            {
                                g.FillPath(brush, gp);
                            }
                        }
                    }

                    b = 1;
                    // Inactive borders always use a 1-pixel pen in InactiveItemBorderColor,
                    // whereas the active tab uses BottomMenu's border width.
                    using (Pen pen = new Pen(InactiveItemBorderColor, 1))
                    {
                        if (RoundTopBorder)
                        {
                            g.DrawLine(pen, bounds.Left + b, bounds.Height, bounds.Left + b, (angleSize / 2) - b);
                            g.DrawArc(pen, new Rectangle(bounds.Left + b, b, angleSize, angleSize), 180, 90);
                            g.DrawLine(pen, (bounds.Left + (angleSize / 2)) - b, b, bounds.Right - (angleSize / 2) + b, b);
                            g.DrawArc(pen, new Rectangle(bounds.Right - b - angleSize, b, angleSize, angleSize), 270, 90);
                            g.DrawLine(pen, bounds.Right - b, (angleSize / 2) - b, bounds.Right - b, this.Height);
                        }
                        else
                            g.DrawRectangle(pen, bounds.Left, 0, bounds.Width, bounds.Height);
                    }
                }


            }
            // Runs after the shapes, so the renderer's images and text land on top of them.
            base.OnPaint(e);
        }

        /// <summary>
        /// A tab item that keeps a reference to its strip, so its size and image follow the strip's
        /// fonts, spacing and ShowIcons setting.
        /// </summary>
        class ToolStripTopMenuItem : ToolStripMenuItem
        {
            NavigationStripTop _parent;

            #region Constructors

            public ToolStripTopMenuItem(NavigationStripTop parent)
            {
                _parent = parent;
            }

            #endregion

            public override Rectangle Bounds
            {
                get
                {
                    // Bounds are reported two pixels taller than the base value. OnPaint and the
                    // renderer both read these bounds.
                    Rectangle result = base.Bounds;
                    result.Height += 2;
                    return result;
                }
            }

            public override Size GetPreferredSize(Size constrainingSize)
            {
                // The width is the widest of the text measured in the inactive, active and hover
                // fonts, so the tab keeps its size when its font switches. Example: widths 58, 60
                // and 60, an image shown and TabSpacing 4 give 60 + 20 + 12 + 4 = 96. The height
                // is always the constraining height.
                int width;
                // mesure toute la taille de l'onglet en tenant compte de toutes les polices
                // des onglets inactifs actifs ou au survol
                Size proposedSize = TextRenderer.MeasureText(Text, Font);
                width = proposedSize.Width;
                if (_parent != null)
                {
                    Size sz = TextRenderer.MeasureText(Text, _parent.ForeInactiveFont);
                    width = sz.Width;
                    width = Math.Max(width, TextRenderer.MeasureText(Text, _parent.ForeActiveFont).Width);
                    width = Math.Max(width, TextRenderer.MeasureText(Text, _parent.ForeHoverFont).Width);

                    if (Image != null)
                        width += 20;

                    return new Size(width + 12 + _parent.TabSpacing, constrainingSize.Height);
                }
                else
                {
                    if (Image != null)
                        width += 20;

                    return new Size(width + 12, constrainingSize.Height);
                }
            }

            public override Image Image
            {
                get
                {
                    // An image is returned only when the display style includes one, it is not
                    // right-aligned, the tab has a parent and ShowIcons is on. The setter still
                    // stores the image, so turning ShowIcons back on shows it again.
                    if (DisplayStyle == ToolStripItemDisplayStyle.None
                        || DisplayStyle == ToolStripItemDisplayStyle.Text)
                    {
                        return null;
                    }
                    if (ImageAlign == ContentAlignment.MiddleRight)
                    {
                        return null;
                    }
                    if (_parent == null)
                    {
                        return null;
                    }
                    if (!_parent.ShowIcons)
                    {
                        return null;
                    }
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
