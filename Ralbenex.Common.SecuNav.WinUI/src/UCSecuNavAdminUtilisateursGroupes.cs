/*
 * Shows every user and group merged into one Janus grid of SecurityItem wrappers, and lets the
 * administrator edit one entry or delete the selected ones. The load handler rebuilds the list. It
 * runs on the control's Load event, from Initialiser, and after each delete pass. Edit actions
 * from the button, the context menu, a double-click or the Return key all go to ModifieEntrée.
 * ModifieEntrée records the chosen item in _currentEntry and navigates to an edit screen.
 * RecupererParametres later writes the returned Utilisateur or Groupe back into that same item, so
 * it needs ModifieEntrée to have run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.DirectoryServices;
using Janus.Windows.GridEX;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// Permet de gérer les utilisateurs et les groupes pour une ou plusieurs applications.
	/// </summary>
	[ToolboxItem(false)]
	public class UCSecuNavAdminUtilisateursGroupes : UCSecuNavEcranBase
	{
		/// <summary>
		/// Written only by ModifieEntrée and read by RecupererParametres; stays null until an entry
		/// has been opened for editing.
		/// </summary>
		private SecurityItem _currentEntry;

		#region Méthodes Privées
		#region décalrée par le générateur du concepteur de formulaires
		private System.ComponentModel.IContainer components;
		private Label uiTitre;
		private Button uiBtnModifier;
		private Button uiBtnSupprimer;
		private UCSecuNavListeUtilisateursGroupes uiListeUtilisateursGroupes;
		private ContextMenuStrip uiCMSAdmin;
		private ToolStripMenuItem uiMIModifier;
		private ToolStripMenuItem uiMISupprimer;
		#endregion

		#endregion

		#region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
		public UCSecuNavAdminUtilisateursGroupes()
		{
            // Designer setup errors are handed to ExceptionHelper instead of propagating, so the
            // constructor itself does not throw.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", 
                    System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
		}
		#endregion

        #region Evenements
        #region gestion des evenements generes lors des actions de l'utilisateur
        /// <summary>
        /// Also called directly with a null EventArgs, which is safe because neither argument is
        /// read; every call rebuilds the whole list from storage.
        /// </summary>
        private void SecuNavAdminUtilisateursGroupes_Load( object sender, EventArgs e )
        {
            try
            {
				//Recuperation de tous les utilisateurs et groupes
				BindingList<Utilisateur> blUtilisateurs = Utilisateur.LoadAll();
				BindingList<Groupe> blGroupes = Groupe.LoadAll();
				
				//Fusion
				List<SecurityItem> listeSecurityItem = new List<SecurityItem>();
				// Users are added before groups, each tagged with its type so later code knows
				// which underlying object to use.
				foreach (Utilisateur utilisateur in blUtilisateurs)
				{
					listeSecurityItem.Add( new SecurityItem( utilisateur, SecurityItem.SECURITY_ITEM_TYPE.UTILISATEUR ) );
				}
				foreach (Groupe groupe in blGroupes)
				{
					listeSecurityItem.Add( new SecurityItem( groupe, SecurityItem.SECURITY_ITEM_TYPE.GROUPE ) );
				}

				//Liaison des donnees
				BindingSource source = new BindingSource();
				// A new BindingSource each time replaces the previous binding, so deleted entries
				// vanish from the grid after a reload.
				source.DataSource = listeSecurityItem;
				uiListeUtilisateursGroupes.DataSource = source;
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", 
                    System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
        }

		private void btnModifier_Click(object sender, EventArgs e)
		{
			// CurrentRow can be null on an empty grid; ModifieEntrée then returns without doing
			// anything.
			ModifieEntrée(uiListeUtilisateursGroupes.uiRalbenexDataGrid.CurrentRow);
		}

		private void btnSupprimer_Click(object sender, EventArgs e)
		{
			SupprimeEntréesSélectionnées();
		}

		private void uiListeUtilisateursGroupes_RowDoubleClick( object sender, RowActionEventArgs e )
		{
			ModifieEntrée(e.Row);
		}

		private void uiListeUtilisateursGroupes_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
		{
			// Return edits only the current row, while Delete acts on the whole selection, which
			// may hold several rows.
			if (e.KeyCode == Keys.Return)
			{
				ModifieEntrée(uiListeUtilisateursGroupes.uiRalbenexDataGrid.CurrentRow);
			}
			else if (e.KeyCode == Keys.Delete)
			{
				SupprimeEntréesSélectionnées();
			}
		}

		private void uiMIModifier_Click(object sender, EventArgs e)
		{
			ModifieEntrée(uiListeUtilisateursGroupes.uiRalbenexDataGrid.CurrentRow);
		}

		private void uiMISupprimer_Click(object sender, EventArgs e)
		{
			SupprimeEntréesSélectionnées();
		}

		#endregion
		#region méthodes perso
		/// <summary>
		/// Modifie l'entrée sélectionnée
		/// </summary>
		/// <param name="row">L'entrée qui a été sélectionnée</param>
		private void ModifieEntrée(GridEXRow row)
		{
			try
			{
				if (row == null)
					return;

				// These keys ("Utilisateur", "Liste", "Groupe") are the parameter names the target
				// edit screen receives.
				System.Collections.Hashtable parametresEcranModif = new System.Collections.Hashtable();

				//On enregistre la selection en cours pour le manip de la modification
				_currentEntry = (SecurityItem)row.DataRow;

				//Rattachement du contexte a l'utilisateur/groupe selectionne
				if (_currentEntry.Type == SecurityItem.SECURITY_ITEM_TYPE.UTILISATEUR)
				{
					//On rajoute au hashtable de parametres que nous voulons uniquement notre utilisateur
					parametresEcranModif.Add( "Utilisateur", _currentEntry.Utilisateur );
					// The user screen also receives the user's DroitsUtilisateur under "Liste";
					// the group screen gets only the group.
					parametresEcranModif.Add( "Liste", _currentEntry.Utilisateur.DroitsUtilisateur );

					// The screen is looked up by the code "SN" plus a screen code, then opened
					// through Naviguer with true as its third argument.
					Ecran ecran = Ecran.LoadInstanceFromCode( "SN", "SN-ModifierUtilisateur" );
					Naviguer( ecran, parametresEcranModif, true );
				}
				else
				{
					//On rajoute au hashtable de parametres que nous voulons uniquement notre groupe
					parametresEcranModif.Add( "Groupe", _currentEntry.Groupe );

					Ecran ecran = Ecran.LoadInstanceFromCode( "SN", "SN-ModifierGroupe" );
					Naviguer( ecran, parametresEcranModif, true );
				}
			}
			catch (Exception ex)
			{
				ExceptionHelper.HandleException("SecuNav : Module sécurité",
					"Erreur lors de la modification de l'utilisateur ou du groupe courant", ex);
			}
		}

		private void SupprimeEntréesSélectionnées()
		{
			try
			{
				// With one selected row, the prompt names the item and Delete runs on the
				// underlying Utilisateur or Groupe. With several, one prompt gives the count and
				// SecurityItem.Delete runs on each. With none, nothing is deleted.
				if (uiListeUtilisateursGroupes.uiRalbenexDataGrid.SelectedItems.Count == 1)
				{
					SecurityItem security = (SecurityItem)
						uiListeUtilisateursGroupes.uiRalbenexDataGrid.SelectedItems[0].GetRow().DataRow;

					if (security.Type == SecurityItem.SECURITY_ITEM_TYPE.UTILISATEUR)
					{
						if (MessageBox.Show(string.Format("Etes-vous sûr de vouloir supprimer l'utilisateur {0} ?", security.Nom), 
							"Confirmation de suppression", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							security.Utilisateur.Delete();
						}
					}
					else
					{
						if (MessageBox.Show(string.Format("Etes-vous sûr de vouloir supprimer le groupe {0} ?", security.Nom),
							"Confirmation de suppression", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							security.Groupe.Delete();
						}
					}
				}
				else if (uiListeUtilisateursGroupes.uiRalbenexDataGrid.SelectedItems.Count > 1)
				{
					if (MessageBox.Show(string.Format("Etes-vous sûr de vouloir supprimer ces {0} objets ?",
						uiListeUtilisateursGroupes.uiRalbenexDataGrid.SelectedItems.Count), "Confirmation de suppression",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						foreach (GridEXSelectedItem item in uiListeUtilisateursGroupes.uiRalbenexDataGrid.SelectedItems)
						{
							SecurityItem security = (SecurityItem)item.GetRow().DataRow;
							// Each item is deleted in turn; if one throws, the earlier deletions
							// stand and control jumps to the catch, skipping the reload.
							security.Delete();
						}
					}
				}

				// Runs whether the user answered Yes or No, or nothing was selected, so the grid
				// always mirrors storage after a delete attempt.
				SecuNavAdminUtilisateursGroupes_Load(this, null);
			}
			catch (Exception ex)
			{
				ExceptionHelper.HandleException("SecuNav : Module sécurité",
					"Erreur lors de la suppression des utilisateurs et des groupes sélectionnés", ex);
			}
		}
		#endregion
		#endregion

		#region Méthodes Publiques
		/// <summary>
		/// Fonction d'abonnement aux modifications de controles
		/// </summary>
		public override void SabonnerAuxModifications() { return; }
		/// <summary>
		/// Initialise l'écran courant avec les paramètres donnés.
		/// </summary>
		/// <param name="parametres">Hashtable de paramètres à envoyer à l'écran.</param>
		public override void Initialiser( Hashtable parametres )
		{
			// The base class stores the parameters first; the list is then reloaded so it is
			// current each time the screen is shown.
			base.Initialiser(parametres);
			SecuNavAdminUtilisateursGroupes_Load(this, null);
		}

		/// <summary>
		/// Fonction permettant de renseigner la méthode des paramètres sur l'écran courant
		/// </summary>
		public override void RecupererParametres(Hashtable parametres)
		{
			// If both keys are present, "Groupe" wins. _currentEntry must already be set by
			// ModifieEntrée for either assignment to succeed.
			base.RecupererParametres(parametres);
			
			//On lui communique l'objet que l'on doit appeler!!!
			//Pour le groupe
			if (parametres["Groupe"] != null)
				_currentEntry.Groupe = (Groupe)parametres["Groupe"];
			//Pour l'utilisateur
			else if (parametres["Utilisateur"] != null)
				_currentEntry.Utilisateur = (Utilisateur)parametres["Utilisateur"];
		}

		#endregion

		/// <summary>
		/// Wired to the list's Load event in InitializeComponent but does nothing.
		/// </summary>
		private void uiListeUtilisateursGroupes_Load(object sender, EventArgs e)
		{
		}

	#region "code gérant la destruction du controle"

		/// <summary>
		/// Nettoyer les ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the context menu strip; when disposing is false, only the base class
			// cleanup runs.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

	#endregion

	#region "code généré par le Concepteur de formulaires Windows"

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.uiTitre = new System.Windows.Forms.Label();
			this.uiBtnModifier = new System.Windows.Forms.Button();
			this.uiBtnSupprimer = new System.Windows.Forms.Button();
			this.uiCMSAdmin = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.uiMIModifier = new System.Windows.Forms.ToolStripMenuItem();
			this.uiMISupprimer = new System.Windows.Forms.ToolStripMenuItem();
			this.uiListeUtilisateursGroupes = new UCSecuNavListeUtilisateursGroupes();
			this.uiCMSAdmin.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiTitre
			// 
			this.uiTitre.AutoSize = true;
			this.uiTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uiTitre.Location = new System.Drawing.Point(3, 0);
			this.uiTitre.Name = "uiTitre";
			this.uiTitre.Size = new System.Drawing.Size(217, 24);
			this.uiTitre.TabIndex = 8;
			this.uiTitre.Text = "Utilisateurs et groupes";
			// 
			// uiBtnModifier
			// 
			this.uiBtnModifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uiBtnModifier.Location = new System.Drawing.Point(9, 441);
			this.uiBtnModifier.Name = "uiBtnModifier";
			this.uiBtnModifier.Size = new System.Drawing.Size(87, 27);
			this.uiBtnModifier.TabIndex = 10;
			this.uiBtnModifier.Text = "Modifier...";
			this.uiBtnModifier.UseVisualStyleBackColor = true;
			this.uiBtnModifier.Click += new System.EventHandler(this.btnModifier_Click);
			// 
			// uiBtnSupprimer
			// 
			this.uiBtnSupprimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uiBtnSupprimer.Location = new System.Drawing.Point(104, 441);
			this.uiBtnSupprimer.Name = "uiBtnSupprimer";
			this.uiBtnSupprimer.Size = new System.Drawing.Size(87, 27);
			this.uiBtnSupprimer.TabIndex = 11;
			this.uiBtnSupprimer.Text = "Supprimer...";
			this.uiBtnSupprimer.UseVisualStyleBackColor = true;
			this.uiBtnSupprimer.Click += new System.EventHandler(this.btnSupprimer_Click);
			// 
			// uiCMSAdmin
			// 
			this.uiCMSAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uiMIModifier,
            this.uiMISupprimer});
			this.uiCMSAdmin.Name = "uiCMSAdmin";
			this.uiCMSAdmin.Size = new System.Drawing.Size(146, 48);
			// 
			// uiMIModifier
			// 
			this.uiMIModifier.Name = "uiMIModifier";
			this.uiMIModifier.Size = new System.Drawing.Size(145, 22);
			this.uiMIModifier.Text = "&Modifier...";
			this.uiMIModifier.Click += new System.EventHandler(this.uiMIModifier_Click);
			// 
			// uiMISupprimer
			// 
			this.uiMISupprimer.Name = "uiMISupprimer";
			this.uiMISupprimer.Size = new System.Drawing.Size(145, 22);
			this.uiMISupprimer.Text = "&Supprimer...";
			this.uiMISupprimer.Click += new System.EventHandler(this.uiMISupprimer_Click);
			// 
			// uiListeUtilisateursGroupes
			// 
			this.uiListeUtilisateursGroupes.AcceptButton = null;
			this.uiListeUtilisateursGroupes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uiListeUtilisateursGroupes.CancelButton = null;
			this.uiListeUtilisateursGroupes.CodeEcran = null;
			this.uiListeUtilisateursGroupes.ColTypeVisible = true;
			this.uiListeUtilisateursGroupes.ContextMenuStrip = this.uiCMSAdmin;
			this.uiListeUtilisateursGroupes.ControlSession = null;
			this.uiListeUtilisateursGroupes.DataSource = null;
			this.uiListeUtilisateursGroupes.IsChanged = false;
			this.uiListeUtilisateursGroupes.IsControled = false;
			this.uiListeUtilisateursGroupes.Location = new System.Drawing.Point(9, 32);
			this.uiListeUtilisateursGroupes.ModeContextuel = false;
			this.uiListeUtilisateursGroupes.Name = "uiListeUtilisateursGroupes";
			this.uiListeUtilisateursGroupes.NavigationManager = null;
			this.uiListeUtilisateursGroupes.Parametres = null;
			this.uiListeUtilisateursGroupes.ShowRowSelector = false;
			this.uiListeUtilisateursGroupes.Size = new System.Drawing.Size(623, 402);
			this.uiListeUtilisateursGroupes.TabIndex = 12;
			this.uiListeUtilisateursGroupes.Load += new System.EventHandler(this.uiListeUtilisateursGroupes_Load);
			this.uiListeUtilisateursGroupes.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.uiListeUtilisateursGroupes_PreviewKeyDown);
			this.uiListeUtilisateursGroupes.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.uiListeUtilisateursGroupes_RowDoubleClick);
			// 
			// UCSecuNavAdminUtilisateursGroupes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uiListeUtilisateursGroupes);
			this.Controls.Add(this.uiBtnSupprimer);
			this.Controls.Add(this.uiBtnModifier);
			this.Controls.Add(this.uiTitre);
			this.Name = "UCSecuNavAdminUtilisateursGroupes";
			this.Size = new System.Drawing.Size(636, 472);
			this.Load += new System.EventHandler(this.SecuNavAdminUtilisateursGroupes_Load);
			this.uiCMSAdmin.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	#endregion
	}
}
