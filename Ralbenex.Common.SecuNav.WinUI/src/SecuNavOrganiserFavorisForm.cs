/*
 * Lets a user reorder, rename, delete and change the icon of their favourites in a list view, then
 * save them. ChargerFavoris fills the list from Utilisateur.Favoris, keeping each Favori in its
 * item's Tag and building an image list in step. The up and down buttons, drag and drop, and
 * deletion all end in MettreAJourOrdresFavoris, which turns list positions back into Ordre values
 * and re-sorts the collection. Edits change the Favori objects directly, and only Valider calls
 * Save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ralbenex.Common.WinUI;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// Description résumée de OrganiserFavorisForm.
	/// </summary>
	internal partial class SecuNavOrganiserFavorisForm : System.Windows.Forms.Form
	{
		private Utilisateur _utilisateur;

		public SecuNavOrganiserFavorisForm( Utilisateur user)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			this.Utilisateur = user;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Style values apply only at run time, and only when the style defines them; otherwise
			// the designer defaults stay.
			if(!this.DesignMode)
			{
				if (StyleManager.Style.FontsNormal != null)
				{
					this.Font = StyleManager.Style.FontsNormal;
				}

				if (StyleManager.Style.MainFormBackColor != Color.Empty)
				{
					this.BackColor = StyleManager.Style.MainFormBackColor;
				}
			}
		}

		public Utilisateur Utilisateur
		{
			get
			{
				return this._utilisateur;
			}
			set
			{
				this._utilisateur = value;
			}
		}

		/// <summary>
		/// Gives each Favori an Ordre equal to its 1-based position in the list, then sorts
		/// Utilisateur.Favoris by Ordre so the collection matches the screen. For example, items
		/// shown as C, A, B get Ordre 1, 2, 3, and Favoris becomes C, A, B. Every item's Tag is
		/// expected to hold a Favori.
		/// </summary>
		private void MettreAJourOrdresFavoris()
		{
			for (int i = 0; i < uiListeFavoris.Items.Count; i++ )
			{
				(uiListeFavoris.Items[i].Tag as Favori).Ordre = i + 1;
			}

			Utilisateur.Favoris.Sort(delegate(Favori f1, Favori f2) { return Comparer.Default.Compare(f1.Ordre, f2.Ordre); } );
		}

		/// <summary>
		/// Rebuilds the list from scratch, so each item's image index equals its position. A Favori
		/// with no icon still gets the empty resource image, which keeps the indices of later items
		/// aligned.
		/// </summary>
		private void ChargerFavoris()
		{
			uiListeFavoris.Items.Clear();

			ImageList il = new ImageList();
			int AccImage = 0;

			foreach(Favori f in Utilisateur.Favoris)
			{
				ListViewItem li = new ListViewItem(f.Libelle);
				li.Tag = f;
				li.ImageIndex = AccImage;
				AccImage++;

				Image img = f.GetIcone();
				if (img != null)
					il.Images.Add(img);
				else
					il.Images.Add(Common.WinUI.Properties.Resources.empty);

				uiListeFavoris.Items.Add(li);
			}

			uiListeFavoris.SmallImageList = il;
		}

		private void OrganiserFavorisForm_Load(object sender, System.EventArgs e)
		{
            // Removing the handler before adding it keeps a single subscription.
            this.uiListeFavoris.DragAndDropValidated -= new System.EventHandler(this.uiListeFavoris_DragAndDropValidated);
			this.uiListeFavoris.DragAndDropValidated += new System.EventHandler(this.uiListeFavoris_DragAndDropValidated);
			ChargerFavoris();
		}

		private void uiAnnuler_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void uiValider_Click(object sender, System.EventArgs e)
		{
			// Save is called only here; Annuler closes without it.
			this.Utilisateur.Favoris.Save();
			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void uiRenommer_Click(object sender, System.EventArgs e)
		{
			if (uiListeFavoris.SelectedItems.Count != 0)
			{
				ListViewItem item = uiListeFavoris.SelectedItems[0];
				// BeginEdit only opens the editor; the new label is written back to the Favori in
				// the AfterLabelEdit handler.
				uiListeFavoris.AfterLabelEdit += new LabelEditEventHandler(uiListeFavoris_AfterLabelEdit);
				item.BeginEdit();
			}
		}

		private void uiListeFavoris_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// Label is null when the edit is cancelled or the text is left unchanged, so the
			// Favori keeps its name.
			if (e.Label == null)
				return;

			(uiListeFavoris.Items[e.Item].Tag as Favori).Libelle = e.Label;
		}

		private void uiSupprimer_Click(object sender, System.EventArgs e)
		{
			if (uiListeFavoris.SelectedItems.Count == 0)
				return;

			foreach(ListViewItem item in uiListeFavoris.SelectedItems)
			{
				// Each selected favourite leaves both the Favoris collection and the list, and the
				// renumbering that follows closes the gaps in Ordre.
				Utilisateur.Favoris.Remove((Favori)item.Tag);
				uiListeFavoris.Items.Remove(item);
			}

			MettreAJourOrdresFavoris();
		}

		private void uiHaut_Click(object sender, System.EventArgs e)
		{
			if (uiListeFavoris.SelectedItems.Count == 0)
				return;

			
			// The first selected item must not already be at the top, which keeps j-1 valid for
			// the selected rows.
			if (uiListeFavoris.SelectedItems[0].Index > 0)
			{
				ArrayList SelectedItems = new ArrayList(uiListeFavoris.SelectedItems.Count);
				foreach(ListViewItem item in uiListeFavoris.SelectedItems)
				{
					// The clones keep each selected item's Tag, giving a fixed snapshot to match
					// against while the real list items are moved.
					SelectedItems.Add(item.Clone());
				}

				for(int i = 0; i < SelectedItems.Count; i++)
				{
					for(int j = 0; j < uiListeFavoris.Items.Count; j++)
					{
						if (object.Equals((SelectedItems[i] as ListViewItem).Tag, uiListeFavoris.Items[j].Tag))
						{
							ListViewItem itemAbove = uiListeFavoris.Items[j-1];
							ListViewItem item = uiListeFavoris.Items[j];
							// The placeholder takes slot j, so item is out of that slot before it
							// goes into j-1 and is never held in two slots at once; the displaced
							// itemAbove then fills slot j.
							uiListeFavoris.Items[j] = new ListViewItem("élément temporaire");
							uiListeFavoris.Items[j-1] = item;
							uiListeFavoris.Items[j] = itemAbove;
						}
					}
				}
				MettreAJourOrdresFavoris();
			}
		}

		private void uiBas_Click(object sender, System.EventArgs e)
		{
			if (uiListeFavoris.SelectedItems.Count == 0)
				return;

			// This mirrors the up move: the last selected item must not be at the bottom, and both
			// loops run from the end so a row already moved down is not met again.
			if (uiListeFavoris.SelectedItems[uiListeFavoris.SelectedItems.Count - 1].Index < uiListeFavoris.Items.Count - 1)
			{
				ArrayList SelectedItems = new ArrayList(uiListeFavoris.SelectedItems.Count);
				foreach(ListViewItem item in uiListeFavoris.SelectedItems)
				{
					SelectedItems.Add(item.Clone());
				}

				for(int i = SelectedItems.Count - 1; i >= 0; i--)
				{
					for(int j = uiListeFavoris.Items.Count - 1; j >= 0; j--)
					{
						if (object.Equals((SelectedItems[i] as ListViewItem).Tag, uiListeFavoris.Items[j].Tag))
						{
							ListViewItem itemBelow = uiListeFavoris.Items[j+1];
							ListViewItem item = uiListeFavoris.Items[j];
							uiListeFavoris.Items[j] = new ListViewItem("élément temporaire");
							uiListeFavoris.Items[j+1] = item;
							uiListeFavoris.Items[j] = itemBelow;
						}
					}
				}

				MettreAJourOrdresFavoris();
			}
		}

		private void uiListeFavoris_DragAndDropValidated(object sender, EventArgs e)
		{
			uiListeFavoris.Cursor = Cursors.Default;
			MettreAJourOrdresFavoris();
		}

		private void uiIcone_Click(object sender, System.EventArgs e)
		{
			if (uiListeFavoris.SelectedItems.Count == 0)
				return;

			OpenFileDialog fileDialog = new OpenFileDialog ();
			string specialFolder = @"C:\Documents and Settings\" + Environment.UserName + @"\Mes documents\Mes images";

			// If the user's pictures folder does not exist, the dialog opens at the drive root
			// instead.
			if (System.IO.Directory.Exists(specialFolder))
				fileDialog.InitialDirectory = @"C:\Documents and Settings\" + Environment.UserName + @"\Mes documents\Mes images";
			else
				fileDialog.InitialDirectory = @"C:\";

			fileDialog.RestoreDirectory = true;
			fileDialog.Filter = "Image Files(*.bmp;*.gif;*.jpg;*.jpeg;*.png)|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All files (*.*)|*.*";
			fileDialog.FilterIndex = 1;
			fileDialog.Multiselect = false;

			if (fileDialog.ShowDialog () == DialogResult.OK)
			{
				if (!string.IsNullOrEmpty(fileDialog.FileName))
				{
					Image img;

					try
					{
						// Image.FromFile throws OutOfMemoryException for a file that is not a
						// supported image; in that case the icon stays unchanged.
						img = Image.FromFile(fileDialog.FileName);
					}
					catch (OutOfMemoryException)
					{
						return;
					}

					//favori en cours de traitement
					Favori fav = (Favori)uiListeFavoris.SelectedItems[0].Tag;
					// Only the first selected favourite gets the icon; the rebuild below then
					// reloads every item and its image.
					fav.ImageIcone = img;

					//recharge de la liste
					uiListeFavoris.BeginUpdate();
					ChargerFavoris();
					uiListeFavoris.EndUpdate();
					uiListeFavoris.Invalidate();

				} 
			} 
		}
	}
}
