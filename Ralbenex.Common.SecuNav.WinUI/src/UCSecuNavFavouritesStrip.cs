/*
 * Shows the connected user's favourites as a row of tool strip buttons and raises
 * NavigationDemandee with a favourite's screen and parameters when one is clicked. ChargerFavoris
 * rebuilds the buttons from the user's Favoris, storing each Favori in the button's Tag, and
 * OnItemAdded hooks click and mouse handlers onto every item. A press held for 150 ms becomes a
 * drag through the shared timer and _drag flag. After the drop the items are renumbered, and the
 * list is saved if the order changed. Styling comes from a RalbenexToolStripStyle whose renderer
 * is reapplied when that style or the global StyleManager changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.WinUI.Helpers;
using JW = Janus.Windows;
using JWGEX = Janus.Windows.GridEX;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// User control that displays a specific drop down menu regarding the menu of Ralbenex's application
	/// </summary>
	public class UCSecuNavFavouritesStrip : ToolStrip
	{
		#region Private fields

		/// <summary>
		/// Checked in timer_Tick; when false, a long press never starts a drag.
		/// </summary>
		private bool allowReorderInRuntime = true;

		/// <summary>
		/// Reflection handles are cached statically, so the private-field lookups run once per
		/// process and are shared by every instance.
		/// </summary>
		private static FieldInfo _dropTargetManagerField;
		private static FieldInfo _dropTargetManagerOwnerField;

		/// <summary>
		/// Set on mouse down and cleared by mouse up, click or the first timer tick; a tick only
		/// starts a drag while it is still true.
		/// </summary>
		private bool _drag;
		/// <summary>
		/// The item last pressed; timer_Tick drags it and may later pass it to item_Click.
		/// </summary>
		private object _mouseDownSender;
		private NavigationDemandeeEventHandler _NavigationDemandee;
		private Timer _timer;
		private Utilisateur _utilisateurConnecte;

		private RalbenexToolStripStyle _style;

        private System.ComponentModel.IContainer components;

		#endregion

		#region Constructors

        public UCSecuNavFavouritesStrip()
		{
            this.InitialiserFavouritesStrip();
		}
        /// <summary>
        /// Overloaded constructor to handle a container
        /// </summary>
        /// <param name="container"></param>
        public UCSecuNavFavouritesStrip(IContainer container)
        {
            container.Add(this);
            this.InitialiserFavouritesStrip();
        }

		#endregion

		#region Private methods

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyCurrentStyle();
            // StyleManager's event is static, so it would keep this control alive;
            // OnHandleDestroyed removes the handler, and a recreated handle subscribes again.
            StyleManager.StyleChanged += OnStyleChanged;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            StyleManager.StyleChanged -= OnStyleChanged;
            base.OnHandleDestroyed(e);
        }

        private void OnStyleChanged(object sender, EventArgs e)
        {
            OnStyleChanged();
        }

        protected virtual void OnStyleChanged()
        {
            ApplyCurrentStyle();
            // The renderer is taken again after ApplyCurrentStyle, because the style may have
            // produced a new renderer instance.
            Renderer = ToolStripStyle.Renderer;
            PerformLayout();
            Refresh();
        }

        protected virtual void InitializeDefaultValues()
        {
            ToolStripStyle.InitializeDefaultValues();
        }
        protected virtual void ApplyCurrentStyle()
        {
            ToolStripStyle.ApplyCurrentStyle();
        }

		#endregion

		#region Events

		/// <summary>
		/// Occurs when a navigation is requested
		/// </summary>
		public event NavigationDemandeeEventHandler NavigationDemandee
		{
			add
			{
				// Lock-free subscribe: delegates are immutable, so a combined copy is built and
				// stored only if the field still holds the value it was built from. Otherwise
				// CompareExchange returns the newer value and the loop retries, so concurrent
				// subscribers are not lost.
				NavigationDemandeeEventHandler current = _NavigationDemandee;
				NavigationDemandeeEventHandler previous;
				do
				{
					previous = current;
					NavigationDemandeeEventHandler combined = (NavigationDemandeeEventHandler)System.Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange<NavigationDemandeeEventHandler>(ref _NavigationDemandee, combined, previous);
				}
				while ((object)current != (object)previous);
			}
			remove
			{
				// Same compare-and-retry loop as add, using Delegate.Remove; removing a handler
				// that is absent leaves the list unchanged.
				NavigationDemandeeEventHandler current = _NavigationDemandee;
				NavigationDemandeeEventHandler previous;
				do
				{
					previous = current;
					NavigationDemandeeEventHandler remaining = (NavigationDemandeeEventHandler)System.Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange<NavigationDemandeeEventHandler>(ref _NavigationDemandee, remaining, previous);
				}
				while ((object)current != (object)previous);
			}
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Définit si l'utilisateur peut changer l'ordre des favoris par drag&drop
		/// </summary>
		public bool AllowReorderInRuntime
		{
			get { return allowReorderInRuntime; }
			set { allowReorderInRuntime = value; }
		}

		/// <summary>
		/// Représente l'utilisateur connecté
		/// </summary>
		public Utilisateur UtilisateurConnecte
		{
			get
			{
				// Only a non-null result is cached; while no user is connected, every access asks
				// ObtenirUtilisateurConnecte again.
				if (_utilisateurConnecte == null)
				{
					_utilisateurConnecte = Utilisateur.ObtenirUtilisateurConnecte();
				}
				return _utilisateurConnecte;
			}
		}

        /// <summary>
        /// Gets or sets the Style Ralbenex of drop down menus of the tool strip menu
        /// </summary>
        [Description("Obtient ou définit le style des menus déroulants"), Category("Ralbenex")]
        public RalbenexToolStripStyle ToolStripStyle
        {
            get
            {
                // Created on first read, so the getter never returns null, even after the setter
                // stores null.
                if (_style == null)
                {
                    _style = new RalbenexToolStripStyle();
                    _style.PropertyChanged += OnRendererChanged;
                }

                return _style;
            }
            set
            {
                if (_style != value)
                {
                    // The old style is unhooked so its later property changes no longer swap this
                    // strip's renderer.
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

        private bool ShouldSerializeToolStripStyle()
        {
            // Follows the WinForms ShouldSerialize convention: the designer writes ToolStripStyle
            // to code only when a style exists and reports it has something to save.
            return _style != null && _style.ShouldSerializeThis();
        }

        private void OnRendererChanged(object sender, PropertyChangedEventArgs e)
        {
            Renderer = ToolStripStyle.Renderer;
            Invalidate();
        }

		#endregion

		#region Constructeur

        private void InitialiserFavouritesStrip()
		{
			// InitializeComponent must run first because it creates components; the timer is
			// registered there and disposed along with it.
			InitializeComponent();
			InitializeDefaultValues();
			_timer = new Timer(components);

			// In the designer there is no connected user to load favourites from, so the strip
			// stays empty.
			if (!WinUIHelper.DesignMode)
			{
				ChargerFavoris();
			}

            this.Renderer = this.ToolStripStyle.Renderer;
		}
		#endregion

		#region Libération des ressources

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// ToolStrip provoque une exception lorsque l'on supprime le menu du désigner, car il à déjà été
			// supprimé par le ToolStripPanel. Le code suivant permet de contourner ce comportement.
			if (_dropTargetManagerField == null)
			{
				_dropTargetManagerField = typeof(ToolStrip).GetField("dropTargetManager", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetProperty);
			}

			// The private field is read by name; when ToolStrip has created a drop target manager,
			// its owner link is cleared before base disposal.
			object dropTargetManager = _dropTargetManagerField.GetValue(this);

			if (dropTargetManager != null)
			{
				AllowItemReorder = false;

				if (_dropTargetManagerOwnerField == null)
				{
					_dropTargetManagerOwnerField = dropTargetManager.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetProperty);
				}

				_dropTargetManagerOwnerField.SetValue(dropTargetManager, null);
			}

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #endregion

        #region Events handling
        private void item_Click(object sender, EventArgs e)
		{
			_drag = false;
			// Only buttons navigate; the Tag is expected to be the Favori that ChargerFavoris
			// stored.
			if (sender is ToolStripButton)
			{
                ToolStripButton item = (ToolStripButton)sender;
				Ralbenex.Common.SecuNav.Favori favori = (Ralbenex.Common.SecuNav.Favori)item.Tag;
                if (_NavigationDemandee != null)
                {
                    _NavigationDemandee(this, new NavigationDemandeeArgs(favori.Ecran, favori.ParametresHashtable));
                }
			}
		}

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            // Every added item gets these handlers, and OnItemRemoved detaches the same three.
            e.Item.Click += new EventHandler(item_Click);
            e.Item.MouseDown += new MouseEventHandler(Item_MouseDown);
            e.Item.MouseUp += new MouseEventHandler(Item_MouseUp);

            if (e.Item is ToolStripButton)
            {
                (e.Item as ToolStripButton).CheckOnClick = false;
            }
        }

		private void Item_MouseUp(object sender, MouseEventArgs e)
		{
			_timer.Stop();
			// Pending messages are processed before _drag is cleared.
			Application.DoEvents();
			_drag = false;
		}

        protected override void OnItemRemoved(ToolStripItemEventArgs e)
        {
            e.Item.MouseDown -= Item_MouseDown;
            e.Item.MouseUp -= Item_MouseUp;
            e.Item.Click -= item_Click;
            base.OnItemRemoved(e);
        }

		private void Item_MouseDown(object sender, MouseEventArgs e)
		{
			_mouseDownSender = sender;
			// 150 ms: releasing earlier stops the timer in Item_MouseUp, so the press stays a
			// plain click.
			_timer.Interval = 150;
			// Removing before adding keeps exactly one Tick handler however many presses occur.
			_timer.Tick -= new EventHandler(timer_Tick);
			_timer.Tick += new EventHandler(timer_Tick);
			_timer.Start();
			_drag = true;
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			_timer.Stop();
			if (_drag && AllowReorderInRuntime)
			{
				// Cleared before DoDragDrop, which runs a modal loop until the drop ends.
				_drag = false;
				Cursor = Cursors.VSplit;
                ToolStripItem item = _mouseDownSender as ToolStripItem;
				item.DoDragDrop(item, DragDropEffects.Move);
				Cursor = Cursors.Default;

				if (UtilisateurConnecte != null)
				{
					bool aucunchangement = true;
					// Ordre is 1-based and follows the visual order, e.g. A(1), B(2), C(3) with C
					// dragged first gives C,A,B; C's 3 differs from 1, so the order is marked
					// changed and renumbered C=1, A=2, B=3.
					for (var i = 0; i < Items.Count; i++)
					{
                        if ((Items[i].Tag as Favori).Ordre != i + 1)
						{
							aucunchangement = false;
						}
                        (Items[i].Tag as Favori).Ordre = i + 1;
					}

					if (!aucunchangement)
					{
                        // A new list in visual order replaces the user's Favoris before saving.
                        StoredObjectList<Ralbenex.Common.SecuNav.Favori> favoris = new StoredObjectList<Ralbenex.Common.SecuNav.Favori>();

						for (var i = 0; i < Items.Count; i++)
						{
                            favoris.Add((Items[i].Tag as Favori));
						}

						UtilisateurConnecte.Favoris = favoris;
						UtilisateurConnecte.Favoris.Save();
					}
					else
					{
						// A long press dropped back in place still counts as a click and navigates
						// to the pressed favourite.
						item_Click(_mouseDownSender, null);
					}
				}
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Charge les favoris choisis par l'utilisateur connecté
		/// </summary>
		public void ChargerFavoris()
		{
			// Clearing first makes repeated calls rebuild the strip instead of appending
			// duplicates.
			Items.Clear();
			if (UtilisateurConnecte != null)
			{
                ToolStripButton bouton;
				Image icone;
				foreach (Ralbenex.Common.SecuNav.Favori favori in UtilisateurConnecte.Favoris)
				{
                    bouton = new ToolStripButton(favori.Libelle);
					bouton.Tag = favori;
					icone = favori.GetIcone();
					bouton.Image = icone;
					Items.Add(bouton);
				}
			}
		}

		#endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCSecuNavFavouritesStrip
            // 
            this.components = new System.ComponentModel.Container();
            this.ResumeLayout(false);
        }
	}
}
