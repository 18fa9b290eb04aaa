/*
 * Provides a base WinForms control whose context menu edits navigation elements: renaming,
 * inserting, deleting, moving, copy/cut/paste, target screen, display mode, context mode and pop
 * depth. AfficherMenuContextuel records the right-clicked element, shows the menu (optionally over
 * a screenshot of the parent) and fills the menu fields from the element through
 * ChargerMenuContextuel. The item handlers change and save that element, then call the virtual
 * Positionner and Recharger hooks, which derived strips override to redraw. When the menu closes,
 * the field values are compared with the element and saved in a single Save, and
 * MenuContextuelFerme is raised. The copy/cut buffer is static, so it is shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.Windows;
using Ralbenex.Common.Collections;
using Ralbenex.Common.Data;
using System.Collections.Generic;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// Hidden from the designer toolbox; the class only supplies the shared menu and the hooks that
	/// concrete strips override.
	/// </summary>
	[ToolboxItem(false)]
	public class UCSecuNavNavigationStripBase: UserControl
	{
		#region Consts

		/// <summary>
		/// These two labels fill the context combo and are also compared with its text on close, so
		/// the text is how the choice is read back; changing one changes both sides.
		/// </summary>
		private const string _SansContexte = "Sans contexte";
		private const string _AvecContexte = "Mode contextuel";
		/// <summary>
		/// Labels for the pop depth combo; on close "0" maps to Depile 0 and "1" to Depile 1.
		/// </summary>
		private const string _DepilePas = "0";
		private const string _DepileDeUn = "1";

		#endregion

		#region Fields

		/// <summary>
		/// Element that every menu action works on; it is set only by AfficherMenuContextuel, which
		/// must run before any menu item is used.
		/// </summary>
		private ElementNavigation _elementClicDroit;
		/// <summary>
		/// Static, so an element copied or cut in one strip can be pasted in another; it stays set
		/// after a paste, so the same element can be pasted again.
		/// </summary>
		private static ElementNavigation _elementBuffer = null;
		/// <summary>
		/// Used as the source or target instead of the right-clicked element only when
		/// _shortCutAction is true.
		/// </summary>
		private static ElementNavigation _elementHovered = null;
		private static Action _actionBuffer;
		/// <summary>
		/// Per instance; the copy, cut and paste handlers reset it to false once they have read it.
		/// </summary>
		private bool _shortCutAction = false;
		/// <summary>
		/// Screenshot shown behind the menu in capture mode; it is reused across openings while it
		/// is still in the grandparent's controls.
		/// </summary>
		private PictureBox imageCapture;
		/// <summary>
		/// Bar that received this menu as its ContextMenuStrip; it is remembered so the menu can be
		/// detached from it on close.
		/// </summary>
		private Control _barreNavigationGraphique;

		#endregion

		public UCSecuNavNavigationStripBase()
		{
			InitializeComponent();
		}

		#region Evenements

		/// <summary>
		/// Raised at the end of the close handler, with this control as sender and null event data.
		/// </summary>
		public event System.EventHandler MenuContextuelFerme;

		#endregion

		#region Propriétés

		/// <summary>
		/// Plain flag stored in _designer; nothing in this class reads it.
		/// </summary>
		[System.ComponentModel.Description("Indicateur du mode configurateur SecuNav")]
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Browsable(false)]
		public virtual bool Designer
		{
			get { return _designer; }
			set { _designer = value; }
		}
		private bool _designer;

		/// <summary>
		/// Removing the handler works with a fresh delegate because delegates with the same target
		/// and method compare equal; unsubscribing before subscribing means reassigning the same
		/// screen still leaves one handler.
		/// </summary>
		protected Ecran Ecran
		{
			get { return _ecran; }
			set
			{
				//Je me supprime d'une éventuelle collection d'élement de navigation sur laquelle je suis abonné au changement
				if ((_ecran != null) && (_ecran.ElementsNavigation != null))
					_ecran.ElementsNavigation.ListChanged -= new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);

				//Je charge mon écran
				if (value != _ecran)
					_ecran = value;

				//et je m'abonne sur la collection d'élements de navigation pour surveiller une éventuelle mise à jour.
				if ((_ecran != null) && (_ecran.ElementsNavigation != null))
					_ecran.ElementsNavigation.ListChanged += new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);
			}
		}
		private Ecran _ecran;

		protected Module Module
		{
			get
			{
				// When no module was set, the screen's module is cached here on first read; this
				// path assigns the field directly, so it does not subscribe to that module's list.
				if ((_module == null) && (Ecran != null))
					_module = Ecran.Module;
				return _module;
			}
			// Like Ecran, this setter unsubscribes first and then subscribes the current module
			// again, so setting the same module keeps exactly one handler.
			set
			{
				//Je me supprime d'une éventuelle collection d'élement de navigation sur laquelle je suis abonné au changement
				if ((_module != null) && (_module.ElementsNavigation != null))
					_module.ElementsNavigation.ListChanged -= new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);

				//Je charge mon module
				if (value != _module)
				{
					_module = value;
				}

				//et je m'abonne sur la collection d'élements de navigation pour surveiller une éventuelle mise à jour.
				if ((_module != null) && (_module.ElementsNavigation != null))
					_module.ElementsNavigation.ListChanged += new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);
			}
		}
		private Module _module;

		/// <summary>
		/// When set, Inserer and Supprimer find screens by code through its Ecrans indexer instead
		/// of scanning Module.Ecrans.
		/// </summary>
		public virtual NavigationManager NavigationManager
		{
			get
			{
				return _navigationManager;
			}
			set
			{
				_navigationManager = value;
			}
		}
		private NavigationManager _navigationManager;
		#endregion

		#region Méthodes privées

		/// <summary>
		/// Copies the right-clicked element's state into the menu fields; uiContextMenuStrip_Closed
		/// reads the same fields back, so the labels used here must match the ones compared there.
		/// </summary>
		private void ChargerMenuContextuel()
		{
			try
			{
				//Mode visibilité du bouton
				if (uiMenuItemModeAffichage.Items.Count == 0)
				{
					uiMenuItemModeAffichage.Items.Add("Inaccessible caché");
					uiMenuItemModeAffichage.Items.Add("Inaccessible grisé");
				}
				// These two literals are repeated in the close handler; both places must use the
				// same text.
				if (_elementClicDroit.VisibleSiInaccessible == true)                                  
					uiMenuItemModeAffichage.Text = "Inaccessible grisé";
				else
					uiMenuItemModeAffichage.Text = "Inaccessible caché";

				//Mode garde contexte
				if (uiMenuItemGardeContexte.Items.Count == 0)
				{
					uiMenuItemGardeContexte.Items.Add(_SansContexte);
					uiMenuItemGardeContexte.Items.Add(_AvecContexte);
				}
				if (_elementClicDroit.GardeContexte == true)
				{
					uiMenuItemGardeContexte.Text = _AvecContexte;
					// The pop depth item is only shown for elements that keep their context.
					uiMenuItemDepile.Visible = true;
				}
				else
				{
					uiMenuItemGardeContexte.Text = _SansContexte;
					uiMenuItemDepile.Visible = false;
				}

				//Depile
				if (uiMenuItemDepileValues.Items.Count == 0)
				{
					uiMenuItemDepileValues.Items.Add(_DepilePas);
					uiMenuItemDepileValues.Items.Add(_DepileDeUn);
				}
				// Any nonzero Depile shows as "1"; for example Depile 2 displays "1", and on close
				// neither branch matches 2, so it stays 2 unless the user picks "0".
				if (_elementClicDroit.Depile == 0)
					uiMenuItemDepileValues.Text = _DepilePas;
				else
					uiMenuItemDepileValues.Text = _DepileDeUn;

				//Affiche le code
				uiCode.Text = _elementClicDroit.Code;

				//Navigation vers
				RalbenexList<Ecran> ecrans;
				// The suggestions are limited to the screens of the current module, or cover every
				// screen when there is no module. On close, the typed code is resolved within
				// Module.Id, or among every screen when there is no module.
				if (Module!=null)
					ecrans = StoredObject<Ecran>.LoadCollection("ID_MODULE = " + SQLUtil.ToSql(Module.Id), "CODE");
				else
					ecrans = StoredObject<Ecran>.LoadCollection("1 = 1", "CODE");

				// The autocomplete source is rebuilt on each opening, so newly created screens
				// appear without reloading the control.
				AutoCompleteStringCollection source = new AutoCompleteStringCollection();
				foreach(Ecran ecran in ecrans) source.Add(ecran.Code);
				uiNaviguerCombo.AutoCompleteCustomSource = source;
				if (_elementClicDroit.EcranDestination != null)
					uiNaviguerCombo.Text = _elementClicDroit.EcranDestination.Code;
				else
					uiNaviguerCombo.Text = string.Empty;
			}
			catch (Exception e)
			{
				throw new Exception("Erreur lors de la méthode de chargement du menu contextuel", e);
			}
		}

		/// <summary>
		/// Empty hook for derived strips; menu actions pass true, while list changes and
		/// RechargerBarre use the default false.
		/// </summary>
		protected virtual void Recharger(bool viderCache = false)
		{

		}

		/// <summary>
		/// Empty hook that derived strips override to select or bring into view the given element
		/// after an edit.
		/// </summary>
		public virtual void Positionner(ElementNavigation elementNavigation)
		{

		}

		/// <summary>
		/// Raised by the screen's or module's element list, so any change to the list rebuilds the
		/// bar.
		/// </summary>
		private void _elementsNavigation_ListChanged(RalbenexList<ElementNavigation> sender, ItemListChangedEventArgs<ElementNavigation> e)
		{
			Recharger();
		}

		#endregion

		#region Evenements

		#region Evenements des menus contextuels

		/// <summary>
		/// The three insert handlers share one pattern: ask for a label, add relative to the
		/// right-clicked element (under, before or after), position on the new element, then reload
		/// with the cache cleared. Cancelling the dialog changes nothing.
		/// </summary>
		private void MenuItemSousMenu_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_elementClicDroit != null)
				{
					SecuNavSaisieForm maForm = new SecuNavSaisieForm("Entrez le libellé du sous menu :");
					maForm.ShowDialog();
					if (maForm.DialogResult == DialogResult.OK)
					{
						ElementNavigation elemNavi = _elementClicDroit.Ajouter(maForm.ParametreSaisi, ElementNavigation.Position.Sous, true);

						this.Positionner(elemNavi);

						this.Recharger(true);
					}
				}
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lors de la création d'un sous menu", exc);
			}
		}

		private void MenuItemInsererAvant_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_elementClicDroit != null)
				{
					SecuNavSaisieForm maForm = new SecuNavSaisieForm("Entrez le libellé du menu à insérer avant " + _elementClicDroit.Libelle + " :");
					maForm.ShowDialog();
					if (maForm.DialogResult == DialogResult.OK)
					{
						ElementNavigation elemNavi = _elementClicDroit.Ajouter(maForm.ParametreSaisi, ElementNavigation.Position.Avant, true);

						this.Positionner(elemNavi);

						this.Recharger(true);
					}
				}
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lors de la création d'un menu avant celui que l'on a sélectionné", exc);
			}
		}

		private void MenuItemInsererApres_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_elementClicDroit != null)
				{
					SecuNavSaisieForm maForm = new SecuNavSaisieForm("Entrez le libellé du menu à insérer après " + _elementClicDroit.Libelle + " :");
					maForm.ShowDialog();
					if (maForm.DialogResult == DialogResult.OK)
					{
						ElementNavigation elemNavi = _elementClicDroit.Ajouter(maForm.ParametreSaisi, ElementNavigation.Position.Apres, true);

						this.Positionner(elemNavi);

						this.Recharger(true);
					}
				}
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lors de la création d'un menu après celui que l'on a sélectionné", exc);
			}
		}

		private void MenuItemSupprimer_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A false result means the element could not be removed; the message shows that a
				// bar must keep at least one tab, and nothing is reloaded.
				if (_elementClicDroit.SupprimerDeCollectionParent(true, true))
				{
					Recharger(true);
				}
				else
				{
					MessageBox.Show("Votre barre de navigation doit au moins comporter un onglet.");
				}
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lors de la suppression du menu sélectionné",exc);
			}
		}

		private void MenuItemRenommer_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog opens with the current label filled in; the new label is saved
				// straight away, outside the batch save done on close.
				SecuNavSaisieForm maForm = new SecuNavSaisieForm("Entrez le nouveau libellé du menu :", _elementClicDroit.Libelle);
				maForm.ShowDialog();
				if (maForm.DialogResult == DialogResult.OK)
				{
					_elementClicDroit.Libelle = maForm.ParametreSaisi;
					_elementClicDroit.Save();
					this.Positionner(_elementClicDroit);
					this.Recharger(true);
				}
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lors du renommage du menu sélectionné", exc);
			}
		}

		/// <summary>
		/// Clicking the screen that is already the destination clears it to Guid.Empty, so the item
		/// toggles; any other Tag value, null included, becomes the destination. The element is
		/// saved in both cases.
		/// </summary>
		private void itemNav_Click(object sender, System.EventArgs e)
		{
			try
			{
				ToolStripMenuItem elem = (ToolStripMenuItem)sender;
				Ecran ecran = (Ecran)elem.Tag;
				if ((ecran != null)
				 && (_elementClicDroit.IdEcranDestination == ecran.Id))
					_elementClicDroit.IdEcranDestination = Guid.Empty;
				else
					_elementClicDroit.EcranDestination = ecran;
				_elementClicDroit.Save();
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lors de la définition d'un écran destination", exc);
			}
		}


		private void MenuItemAvancer_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_elementClicDroit != null)
				{
					// Moves one place forward among the element's siblings; unlike Monter and
					// Descendre, the bar is reloaded before positioning.
					_elementClicDroit.Avancer(true);
					this.Recharger(true);
					this.Positionner(_elementClicDroit);
				}
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lorsque le menu " + _elementClicDroit.Libelle + " avance d'une place", exc);
			}
		}

		private void MenuItemReculer_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_elementClicDroit != null)
				{
					_elementClicDroit.Reculer(true);
					this.Recharger(true);
					this.Positionner(_elementClicDroit);
				}
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lorsque le menu " + _elementClicDroit.Libelle + " recule d'une place", exc);
			}
		}

		private void MenuItemMonter_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_elementClicDroit != null)
				{
					// Moves the element up one level in the hierarchy; positioning happens before
					// the reload here.
					_elementClicDroit.Monter(true);
					this.Positionner(_elementClicDroit);
					this.Recharger(true);
				}
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lorsque le menu " + _elementClicDroit.Libelle + " monte d'une place", exc);
			}
		}

		private void MenuItemDescendre_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_elementClicDroit != null)
				{
					_elementClicDroit.Descendre(true);
					this.Positionner(_elementClicDroit);
					this.Recharger(true);
				}
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lorsque le menu " + _elementClicDroit.Libelle + " descend d'une place", exc);
			}
		}

		/// <summary>
		/// Only records what to paste and from where; nothing is copied until Coller. It also
		/// enables the paste item, which is Items[11].
		/// </summary>
		private void MenuItemCopier_Click(object sender, System.EventArgs e)
		{
			_actionBuffer = Action.Copier;
			if (_shortCutAction == true)
				_elementBuffer = _elementHovered;
			else
				_elementBuffer = _elementClicDroit;
			this.uiContextMenuStrip.Items[11].Enabled = true;
			_shortCutAction = false;
		}

		private void MenuItemCouper_Click(object sender, System.EventArgs e)
		{
			_actionBuffer = Action.Couper;
			if (_shortCutAction == true)
				_elementBuffer = _elementHovered;
			else 
				_elementBuffer = _elementClicDroit;
			uiContextMenuStrip.Items[11].Enabled = true;
			_shortCutAction = false;
		}

		/// <summary>
		/// For Copier a duplicate is moved to the target and saved, and the buffered original stays
		/// in place; for Couper the buffered element itself is moved. Positionner then receives the
		/// buffered element, which for a copy is the source rather than the duplicate.
		/// </summary>
		private void MenuItemColler_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With an empty buffer the switch is skipped, but Positionner and Recharger still
				// run.
				if (_elementBuffer != null)
					switch (_actionBuffer)
					{
						case Action.Copier:
						{
							ElementNavigation newElement = ElementNavigation.Copy(_elementBuffer);
							if (_shortCutAction == true)
								newElement.DeplacerVers(_elementHovered,true);
							else
								newElement.DeplacerVers(_elementClicDroit,true);
							newElement.Save();
						}
						break;
						case Action.Couper:
						{
							if (_shortCutAction == true)
								_elementBuffer.DeplacerVers(_elementHovered,true);
							else
								_elementBuffer.DeplacerVers(_elementClicDroit,true);
						}
						break;
					}
				Positionner(_elementBuffer);
				Recharger(true);
				_shortCutAction = false;
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lorsque l'on colle le menu " + _elementBuffer.Libelle, exc);
			}
		}

		#endregion

		/// <summary>
		/// Writes back only the fields whose menu value differs from the element, sets modif for
		/// each, and saves once at the end, so closing without changes does not save.
		/// </summary>
		private void uiContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			try
			{
				this.uiContextMenuStrip.Hide();

				bool modif = false;
				// Hides the screenshot shown in capture mode, found by name among the
				// grandparent's controls, and sends it behind the real controls.
				if ((Parent.Parent != null) && (Parent.Parent.Controls.ContainsKey("uiImageCapture")))
				{
					Control image = Parent.Parent.Controls.Find("uiImageCapture", false)[0];
					image.Visible = false;

					image.SendToBack();
				}

				// Sauvegarde du mode d'affichage
				if ((_elementClicDroit.VisibleSiInaccessible == false) && (uiMenuItemModeAffichage.Text == "Inaccessible grisé"))
				{
					_elementClicDroit.VisibleSiInaccessible = true;
					modif = true;
				}
				else if ((_elementClicDroit.VisibleSiInaccessible == true) && (uiMenuItemModeAffichage.Text == "Inaccessible caché"))
				{
					_elementClicDroit.VisibleSiInaccessible = false;
					modif = true;
				}

				// Sauvegarde de GardeContexte
				if ((_elementClicDroit.GardeContexte == false) && (uiMenuItemGardeContexte.Text == _AvecContexte))
				{
					_elementClicDroit.GardeContexte = true;
					modif = true;
				}
				else if ((_elementClicDroit.GardeContexte == true) && (uiMenuItemGardeContexte.Text == _SansContexte))
				{
					_elementClicDroit.GardeContexte = false;
					modif = true;
				}

				// Sauvegarde de la valeur de Depile
				if ((_elementClicDroit.Depile == 0) && (uiMenuItemDepileValues.Text == _DepileDeUn))
				{
					_elementClicDroit.Depile = 1;
					modif = true;
				}
				else if ((_elementClicDroit.Depile == 1) && (uiMenuItemDepileValues.Text == _DepilePas))
				{
					_elementClicDroit.Depile = 0;
					modif = true;
				}

				//Changement de Code
				if (uiCode.Text != _elementClicDroit.Code)
				{
					_elementClicDroit.Code = uiCode.Text;
					modif = true;
				}

				//Changement de l'écran de navigation à atteindre
				if (!string.IsNullOrEmpty(uiNaviguerCombo.Text))
				{
					Ecran ecranGroupe = null;
					if (Module != null)
						ecranGroupe = Ecran.LoadInstanceFromCode(Module.Id, uiNaviguerCombo.Text);
					else
						foreach (Ecran lEcran in StoredObject<Ecran>.LoadCollection("1 = 1", "CODE"))
							if ((ecranGroupe == null) && (lEcran.Code == uiNaviguerCombo.Text))
								ecranGroupe = lEcran;
					if (ecranGroupe != null)
					{
						if (ecranGroupe.Id != _elementClicDroit.IdEcranDestination)
						{
							_elementClicDroit.IdEcranDestination = ecranGroupe.Id;
							modif = true;
						}
					}
					else
					{
						MessageBox.Show(@"L'écran '" + uiNaviguerCombo.Text + @"' n'existe pas.");
					}
				} 
				else if (_elementClicDroit.EcranDestination != null)
				{
					_elementClicDroit.EcranDestination = null;
					modif = true;
				}

				//Sauvegarde de l'élémentde navigation si des choses ont été modifiées
				if (modif)
					_elementClicDroit.Save();

				// Detaching the menu means a later right-click on the bar no longer opens it until
				// AfficherMenuContextuel attaches it again.
				if (_barreNavigationGraphique != null)
					_barreNavigationGraphique.ContextMenuStrip = null;
				
				//Déclench l'événement indiquant que le contexte menu est fermé
				if (MenuContextuelFerme != null)
					MenuContextuelFerme(this, null);
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lors de la fermeture du menu contextuel", exc);
			}
		}

		/// <summary>
		/// Affiche une ligne supplémentaire si l'on choisi "avec mode contextuel"
		/// </summary>
		private void uiMenuItemGardeContexte_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Flips the pop depth item (Items[12]) each time the selection changes, whatever value
			// was picked.
			if (uiContextMenuStrip.Items[12].Visible == false)
				uiContextMenuStrip.Items[12].Visible = true;
			else
				uiContextMenuStrip.Items[12].Visible = false;
		}

		#endregion

		#region Méthodes publiques

		/// <summary>
		/// Does nothing for a null element. With capture true the menu is shown at the mouse over a
		/// frozen image of the parent; otherwise the menu is attached to barreNavigationGraphique
		/// and opens on its own right-click.
		/// </summary>
		public void AfficherMenuContextuel(ElementNavigation elementClicDroit, Control barreNavigationGraphique, bool capture)
		{
			try
			{
				if (elementClicDroit != null)
				{
					_elementClicDroit = elementClicDroit;
					if (capture == true)
					{
						System.Drawing.Bitmap imageFond = ScreenShotUtil.Capture(this.Parent);
						// A new PictureBox is created when there is none yet or when it is no
						// longer in the grandparent's controls, for example after being removed.
						if ((this.Parent.Parent.Controls.ContainsKey("uiImageCapture") == false) || (this.imageCapture == null))
						{
							this.imageCapture = new System.Windows.Forms.PictureBox();
							this.imageCapture.Name = "uiImageCapture";
						}
						// The parent's Top and Left are coordinates in the grandparent, which is
						// why the image is added to the grandparent to cover the parent exactly.
						this.imageCapture.Top = this.Parent.Top;
						this.imageCapture.Left = this.Parent.Left;
						this.imageCapture.Width = this.Parent.Width;
						this.imageCapture.Height = this.Parent.Height;
						this.Parent.Parent.Controls.Add(this.imageCapture);
						this.imageCapture.Image = imageFond;
						this.imageCapture.Visible = true;
						this.imageCapture.BringToFront();
						this.uiContextMenuStrip.Show(Control.MousePosition);
					}
					else
					{
						barreNavigationGraphique.ContextMenuStrip = this.uiContextMenuStrip;
						_barreNavigationGraphique = barreNavigationGraphique;
					}

					// The context mode item, Items[1], is hidden for this kind of bar.
					if (barreNavigationGraphique is UCSecuNavNavigationStrip)
						this.uiContextMenuStrip.Items[1].Visible = false;
					
					// Paste is enabled only when the shared buffer holds an element, which may
					// come from another strip.
					if (_elementBuffer == null)
						uiContextMenuStrip.Items[11].Enabled = false;
					else
						uiContextMenuStrip.Items[11].Enabled = true;

					uiContextMenuStrip.Items[14].Text = "Ordre : " + _elementClicDroit.Ordre;

					ChargerMenuContextuel();
				}
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lors de la demande d'ouverture du menu contextuel", exc);
			}
		}

		/// <summary>
		/// Only works in a contextual strip; otherwise it returns false. It adds elemA relative to
		/// the element with code codeElemB on screen codeEcran and returns true, or false when
		/// either code is null or the screen or element is not found. The final false passed to
		/// Ajouter differs from the menu handlers, which pass true.
		/// </summary>
		public bool Inserer(ElementNavigation elemA, ElementNavigation.Position position, string codeElemB, string codeEcran)
		{
			if (!(this is UCSecuNavContextNavigationStrip))
				return false;
			try
			{
				if (codeEcran != null && codeElemB != null)
				{
					Ecran ecran = null;
					if (this.NavigationManager != null)
					{ 
						ecran = this.NavigationManager.Ecrans[codeEcran];
					}
					else
					{
						// No break, so when several screens share the code the last match wins.
						foreach (Ecran lEcran in this.Module.Ecrans)
						{
							if (lEcran.Code == codeEcran)
							{
								ecran = lEcran;
							}
						}
					}

					if (ecran != null)
					{
						ElementNavigation elemB = ElementNavigation.Trouver(codeElemB, ecran.ElementsNavigation);
						if (elemB != null)
						{
							elemB.Ajouter(elemA, position, false);
							return true;
						}
					}
				}
				return false;
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lors de l'insertion d'un élément de navigation pour personnaliser la barre de navigation", exc);
			}
		}

		/// <summary>
		/// Same lookup as Inserer: removes the element with code codeElem from its parent
		/// collection and returns true, or false when the screen or element is not found.
		/// </summary>
		public bool Supprimer(string codeElem, string codeEcran)
		{
			if (!(this is UCSecuNavContextNavigationStrip))
				return false;
			try
			{
				if (codeEcran != null)
				{
					Ecran ecran = null;
					if (this.NavigationManager != null)
					{ 
						ecran = this.NavigationManager.Ecrans[codeEcran];
					}
					else
					{
						foreach (Ecran lEcran in this.Module.Ecrans)
						{
							if (lEcran.Code == codeEcran)
							{
								ecran = lEcran;
							}
						}
					}

					if (ecran != null)
					{
						ElementNavigation elem = ElementNavigation.Trouver(codeElem, ecran.ElementsNavigation);
						if (elem != null)
						{
							elem.SupprimerDeCollectionParent(true,false);
							return true;
						}
					}
				}
				return false;
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lors de la suppression d'un élément de navigation pour personnaliser la barre de navigation", exc);
			}
		}

		/// <summary>
		/// Removes elemNav only when a screen with codeEcran is found; the screen itself is not
		/// used beyond that check.
		/// </summary>
		public void Supprimer(ElementNavigation elemNav, string codeEcran)
		{
			if (!(this is UCSecuNavContextNavigationStrip))
				return;
			try
			{
				if (codeEcran != null)
				{
					Ecran ecran = null;
					if (this.NavigationManager != null)
					{
						ecran = this.NavigationManager.Ecrans[codeEcran];
					}
					else
					{
						foreach (Ecran lEcran in this.Module.Ecrans)
						{
							if (lEcran.Code == codeEcran)
							{
								ecran = lEcran;
							}
						}
					}

					if ((ecran != null) && (elemNav != null))
					{
						elemNav.SupprimerDeCollectionParent(true, false);
					}
				}
			}
			catch (Exception exc)
			{
				throw new Exception("Erreur lors de la suppression d'un élément de navigation pour personnaliser la barre de navigation", exc);
			}
		}

		/// <summary>
		/// Public entry point for a reload with the cache kept.
		/// </summary>
		public void RechargerBarre()
		{
			Recharger();
		}
		#endregion

		/// <summary>
		/// Unsubscribing from the screen's and module's lists stops those collections from holding
		/// references to the disposed control and calling Recharger on it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				//Si je suis encore abonné à un écran
				if ((_ecran != null)
				 && (_ecran.ElementsNavigation != null))
					_ecran.ElementsNavigation.ListChanged -= new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);

				//Si je suis encore abonné à un module
				if ((_module != null)
				 && (_module.ElementsNavigation != null))
					_module.ElementsNavigation.ListChanged -= new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order of the AddRange below fixes the indices used elsewhere: 1 for context mode, 11
		/// for paste, 12 for pop depth and 14 for order. Inserting or reordering items shifts them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.uiContextMenuStrip = new ContextMenuStrip(this.components);

			this.uiMenuItemCode = new ToolStripMenuItem();
			this.uiCode = new ToolStripTextBox();
			this.uiMenuItemGardeContexte = new ToolStripComboBox();
			this.uiMenuItemTopSousMenu = new ToolStripMenuItem();
			this.uiMenuItemTopInsererAvant = new ToolStripMenuItem();
			this.uiMenuItemTopInsererApres = new ToolStripMenuItem();
			this.uiMenuItemTopSupprimer = new ToolStripMenuItem();
			this.uiMenuItemTopRenommer = new ToolStripMenuItem();
			this.uiMenuItemTopNaviguerVers = new ToolStripMenuItem();
			this.uiNaviguerCombo = new ToolStripComboBox();
			this.uiMenuItemDeplacer = new ToolStripMenuItem();
			this.uiMenuItemAvancer = new ToolStripMenuItem();
			this.uiMenuItemReculer = new ToolStripMenuItem();
			this.uiMenuItemMonter = new ToolStripMenuItem();
			this.uiMenuItemDescendre = new ToolStripMenuItem();
			this.uiMenuItemCopier = new ToolStripMenuItem();
			this.uiMenuItemCouper = new ToolStripMenuItem();
			this.uiMenuItemColler = new ToolStripMenuItem();
			this.uiMenuItemDepile = new ToolStripMenuItem();
			this.uiMenuItemDepileValues = new ToolStripComboBox();
			this.uiMenuItemModeAffichage = new ToolStripComboBox();
			this.uiMenuItemOrdre = new ToolStripMenuItem();

			this.uiContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiContextMenuStrip
			// 
			this.uiContextMenuStrip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.uiContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uiMenuItemCode,
            this.uiMenuItemGardeContexte,
			this.uiMenuItemTopSousMenu,
			this.uiMenuItemTopInsererAvant,
			this.uiMenuItemTopInsererApres,
            this.uiMenuItemTopSupprimer,
            this.uiMenuItemTopRenommer,
			this.uiMenuItemTopNaviguerVers,
            this.uiMenuItemDeplacer,
            this.uiMenuItemCopier,
            this.uiMenuItemCouper,
			this.uiMenuItemColler,
            this.uiMenuItemDepile,
            this.uiMenuItemModeAffichage,
			this.uiMenuItemOrdre});
			this.uiContextMenuStrip.Name = "uiContextMenuStrip";
			this.uiContextMenuStrip.Size = new System.Drawing.Size(184, 366);
			this.uiContextMenuStrip.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.uiContextMenuStrip_Closed);
			//
			// uiMenuItemCode
			//
			this.uiMenuItemCode.DropDownItems.AddRange(new ToolStripItem[]
			                                           	{
			                                           		this.uiCode
			                                           	});
			this.uiMenuItemCode.Name = "uiMenuItemCode";
			this.uiMenuItemCode.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemCode.Text = "Code";
			//
			// uiCode
			//
			this.uiCode.Name = "uiCode";
			this.uiCode.Size = new System.Drawing.Size(100, 23);
			//
			// uiMenuItemGardeContexte
			//
			this.uiMenuItemGardeContexte.Name = "uiMenuItemGardeContexte";
			this.uiMenuItemGardeContexte.Size = new System.Drawing.Size(121, 23);
			this.uiMenuItemGardeContexte.SelectedIndexChanged += new System.EventHandler(this.uiMenuItemGardeContexte_SelectedIndexChanged);
			// 
			// uiMenuItemTopSousMenu
			// 
			this.uiMenuItemTopSousMenu.Name = "uiMenuItemTopSousMenu";
			this.uiMenuItemTopSousMenu.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemTopSousMenu.Text = "Nouveau sous menu";
			this.uiMenuItemTopSousMenu.Click += new System.EventHandler(this.MenuItemSousMenu_Click);
			// 
			// uiMenuItemTopInsererAvant
			// 
			this.uiMenuItemTopInsererAvant.Name = "uiMenuItemTopInsererAvant";
			this.uiMenuItemTopInsererAvant.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemTopInsererAvant.Text = "Insérer avant";
			this.uiMenuItemTopInsererAvant.Click += new System.EventHandler(this.MenuItemInsererAvant_Click);
			// 
			// uiMenuItemTopInsererApres
			// 
			this.uiMenuItemTopInsererApres.Name = "uiMenuItemTopInsererApres";
			this.uiMenuItemTopInsererApres.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemTopInsererApres.Text = "Insérer après";
			this.uiMenuItemTopInsererApres.Click += new System.EventHandler(this.MenuItemInsererApres_Click);
			// 
			// uiMenuItemTopSupprimer
			// 
			this.uiMenuItemTopSupprimer.Name = "uiMenuItemTopSupprimer";
			this.uiMenuItemTopSupprimer.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemTopSupprimer.Text = "Supprimer";
			this.uiMenuItemTopSupprimer.Click += new System.EventHandler(this.MenuItemSupprimer_Click);
			// 
			// uiMenuItemTopRenommer
			// 
			this.uiMenuItemTopRenommer.Name = "uiMenuItemTopRenommer";
			this.uiMenuItemTopRenommer.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemTopRenommer.Text = "Renommer";
			this.uiMenuItemTopRenommer.Click += new System.EventHandler(this.MenuItemRenommer_Click);
			// 
			// uiMenuItemTopNaviguerVers
			// 
			this.uiMenuItemTopNaviguerVers.DropDownItems.AddRange(new ToolStripItem[]
			                                                      	{
			                                                      		this.uiNaviguerCombo
			                                                      	});
			this.uiMenuItemTopNaviguerVers.Name = "uiMenuItemTopNaviguerVers";
			this.uiMenuItemTopNaviguerVers.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemTopNaviguerVers.Text = "Naviguer vers";
			this.uiMenuItemTopNaviguerVers.Click += new System.EventHandler(this.itemNav_Click);
			//
			// uiNaviguerCombo
			// 
			this.uiNaviguerCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.uiNaviguerCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.uiNaviguerCombo.AutoToolTip = true;
			this.uiNaviguerCombo.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.uiNaviguerCombo.Name = "uiNaviguerCombo";
			this.uiNaviguerCombo.Size = new System.Drawing.Size(250, 23);
			this.uiNaviguerCombo.ToolTipText = "Sélectionner l\'écran cible";
			// 
			// uiMenuItemDeplacer
			// 
			this.uiMenuItemDeplacer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uiMenuItemAvancer,
            this.uiMenuItemReculer,
            this.uiMenuItemMonter,
            this.uiMenuItemDescendre});
			this.uiMenuItemDeplacer.Name = "uiMenuItemDeplacer";
			this.uiMenuItemDeplacer.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemDeplacer.Text = "Déplacer";
			// 
			// uiMenuItemAvancer
			// 
			this.uiMenuItemAvancer.Name = "uiMenuItemAvancer";
			this.uiMenuItemAvancer.Size = new System.Drawing.Size(224, 22);
			this.uiMenuItemAvancer.Text = "Avancer";
			this.uiMenuItemAvancer.Click += new System.EventHandler(this.MenuItemAvancer_Click);
			// 
			// uiMenuItemReculer
			// 
			this.uiMenuItemReculer.Name = "uiMenuItemReculer";
			this.uiMenuItemReculer.Size = new System.Drawing.Size(224, 22);
			this.uiMenuItemReculer.Text = "Reculer";
			this.uiMenuItemReculer.Click += new System.EventHandler(this.MenuItemReculer_Click);
			// 
			// uiMenuItemMonter
			// 
			this.uiMenuItemMonter.Name = "uiMenuItemMonter";
			this.uiMenuItemMonter.Size = new System.Drawing.Size(224, 22);
			this.uiMenuItemMonter.Text = "Monter dans la hiérarchie";
			this.uiMenuItemMonter.Click += new System.EventHandler(this.MenuItemMonter_Click);
			// 
			// uiMenuItemDescendre
			// 
			this.uiMenuItemDescendre.Name = "uiMenuItemDescendre";
			this.uiMenuItemDescendre.Size = new System.Drawing.Size(224, 22);
			this.uiMenuItemDescendre.Text = "Descendre dans la hiérarchie";
			this.uiMenuItemDescendre.Click += new System.EventHandler(this.MenuItemDescendre_Click);
			// 
			// uiMenuItemCopier
			// 
			this.uiMenuItemCopier.Name = "uiMenuItemCopier";
			this.uiMenuItemCopier.ShortcutKeyDisplayString = "Ctrl+C";
			this.uiMenuItemCopier.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemCopier.Text = "Copier";
			this.uiMenuItemCopier.Click += new System.EventHandler(this.MenuItemCopier_Click);
			// 
			// uiMenuItemCouper
			// 
			this.uiMenuItemCouper.Name = "uiMenuItemCouper";
			this.uiMenuItemCouper.ShortcutKeyDisplayString = "Ctrl+X";
			this.uiMenuItemCouper.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemCouper.Text = "Couper";
			this.uiMenuItemCouper.Click += new System.EventHandler(this.MenuItemCouper_Click);
			// 
			// uiMenuItemColler
			// 
			this.uiMenuItemColler.Name = "uiMenuItemColler";
			this.uiMenuItemColler.ShortcutKeyDisplayString = "Ctrl+V";
			this.uiMenuItemColler.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemColler.Text = "Coller";
			this.uiMenuItemColler.Click += new System.EventHandler(this.MenuItemColler_Click);
			// 
			// uiMenuItemDepile
			//
			this.uiMenuItemDepile.DropDownItems.AddRange(new ToolStripItem[]
			                                             	{
			                                             		this.uiMenuItemDepileValues
			                                             	});
			this.uiMenuItemDepile.Name = "uiMenuItemDepile";
			this.uiMenuItemDepile.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemDepile.Text = "Dépile";
			//
			// uiMenuItemDepileValues
			// 
			this.uiMenuItemDepileValues.Name = "uiMenuItemDepileValues";
			this.uiMenuItemDepileValues.Size = new System.Drawing.Size(121, 23);
			//
			// uiMenuItemModeAffichage
			// 
			this.uiMenuItemModeAffichage.Name = "uiMenuItemModeAffichage";
			this.uiMenuItemModeAffichage.Size = new System.Drawing.Size(121, 23);
			// 
			// uiMenuItemOrdre
			// 
			this.uiMenuItemOrdre.Name = "uiMenuItemOrdre";
			this.uiMenuItemOrdre.Size = new System.Drawing.Size(183, 22);
			this.uiMenuItemOrdre.Text = "Ordre : ";
            // 
            // UCSecuNavNavigationStripBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCSecuNavNavigationStripBase";
			this.uiContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Owns the context menu strip, which is disposed with it in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ContextMenuStrip uiContextMenuStrip;
		private ToolStripMenuItem uiMenuItemTopSousMenu;
		private ToolStripMenuItem uiMenuItemTopInsererAvant;
		private ToolStripMenuItem uiMenuItemTopInsererApres;
		private ToolStripMenuItem uiMenuItemTopSupprimer;
		private ToolStripMenuItem uiMenuItemTopRenommer;
		private ToolStripMenuItem uiMenuItemTopNaviguerVers;
		private ToolStripMenuItem uiMenuItemDeplacer;
		private ToolStripMenuItem uiMenuItemAvancer;
		private ToolStripMenuItem uiMenuItemReculer;
		private ToolStripMenuItem uiMenuItemMonter;
		private ToolStripMenuItem uiMenuItemDescendre;
		private ToolStripMenuItem uiMenuItemCopier;
		private ToolStripMenuItem uiMenuItemCouper;
		private ToolStripMenuItem uiMenuItemColler;
		private ToolStripMenuItem uiMenuItemCode;
		private ToolStripTextBox uiCode;
		private ToolStripComboBox uiMenuItemGardeContexte;
		private ToolStripMenuItem uiMenuItemDepile;
		private ToolStripComboBox uiMenuItemDepileValues;
		private ToolStripComboBox uiMenuItemModeAffichage;
		private ToolStripMenuItem uiMenuItemOrdre;
		private ToolStripComboBox uiNaviguerCombo;

		/// <summary>
		/// Pending clipboard operation, kept in the static _actionBuffer and read by
		/// MenuItemColler_Click.
		/// </summary>
		private enum Action
		{
			Copier,
			Couper
		}
	}
}
