/*
 * A Windows Forms user control that edits which groups and users a Droit is assigned to. Setting
 * the Droit property wraps its groups, then its users, in SecurityItem objects and binds that list
 * to the grid. The add button opens a dialog offering only unassigned groups and users, and the
 * dialog's selection event adds each choice to both the Droit and the bound list. The button or
 * the Delete key removes selected rows from the grid first, then from the Droit. Each event
 * handler passes exceptions to ExceptionHelper instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Ralbenex.Common.Events;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.Data;
using System.ComponentModel;
using System.Reflection;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public class UCSecuNavModifDroitAffectations : UserControl
    {
        #region Public Constructors

        /// <summary>
        /// Failures while building the child controls are reported through ExceptionHelper, so
        /// creating the control does not throw.
        /// </summary>
        public UCSecuNavModifDroitAffectations()
        {
            try
            {
                InitializeComponent();
            }

            //Error handling--system
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The setter rebuilds the list only when a different instance is assigned, so setting the
        /// same Droit again does not refresh the grid. Setting null clears the field but leaves the
        /// grid's current DataSource in place.
        /// </summary>
        public Droit Droit
        {
            get
            {
                return this.droit;
            }

            set
            {
                try
                {
                    if (value != this.droit)
                    {
                        this.droit = value;
                        if (value != null)
                        {
                            // A new BindingList is built on each change, and the selection handler
                            // later casts DataSource back to this type to append rows. For
                            // example, two groups and three users give five rows, groups first.
                            BindingList<SecurityItem> items = new BindingList<SecurityItem>();

                            //Pour chaque groupe du droit, on l'ajoute à la liste des droits limités
                            foreach (Groupe g in this.Droit.Groupes)
                            {
                                items.Add(new SecurityItem(g, SecurityItem.SECURITY_ITEM_TYPE.GROUPE));
                            }

                            //Pour chaque utilisateur du droit, on l'ajoute à la liste des droits limités
                            foreach (Utilisateur u in this.Droit.Utilisateurs)
                            {
                                items.Add(new SecurityItem(u, SecurityItem.SECURITY_ITEM_TYPE.UTILISATEUR));
                            }

                            //On met à jour la liste
                            this.uiListeDroitsLimitésA.DataSource = items;
                        }
                    }
                }

                //Error handling--system
                catch (Exception ex)
                {
                    ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
                }
            }
        }

        #endregion Public Properties

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// The button and the Delete key share one removal path, so both keep the Droit and the
        /// grid in step.
        /// </summary>
        private void uiBtnSupprimer_Click(object sender, EventArgs e)
        {
            try
            {
                //On supprime les éléments sélectionnés
                SupprimeEntréesSélectionnées();
            }

            //Error handling--system
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void uiListeDroitsLimitésA_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Every other key passes through untouched.
                if (e.KeyCode == Keys.Delete)
                {
                    //On supprime les éléments sélectionnés
                    SupprimeEntréesSélectionnées();
                }
            }

            //Error handling--system
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void uiBtnAjouter_Click(object sender, EventArgs e)
        {
            try
            {
                // A new dialog is created on each click, so its event handler is attached only
                // once per dialog.
                SecuNavSelSecurityItemsForm leForm = new SecuNavSelSecurityItemsForm();

                //On prépare la liste des groupes, on ne montre que les groupes absents
                BindingList<Groupe> listeGroupes = StoredObject<Groupe>.LoadAll();
                // Droit must already be set, or this dereference throws and the handler reports
                // the error. Remove matches by the items' equality, so a group is hidden only if
                // the loaded object equals the assigned one. For example, five loaded groups with
                // two already assigned leave three on offer.
                foreach (Groupe g in this.Droit.Groupes)
                {
                    listeGroupes.Remove(g);
                }

                //On prépare la liste des utilsateurs, on ne montre que les utilisateurs absents
                BindingList<Utilisateur> listeUtilisateurs = StoredObject<Utilisateur>.LoadAll();
                foreach (Utilisateur u in this.Droit.Utilisateurs)
                {
                    listeUtilisateurs.Remove(u);
                }

                leForm.Groupes = listeGroupes;
                leForm.Utilisateurs = listeUtilisateurs;

                // The subscription is made before the modal ShowDialog call, so selections raised
                // while the dialog is open reach this control.
                leForm.SélectionneUtilisateursOuGroupes += new EventHandler<ItemsEventArgs<object>>(leForm_SélectionneUtilisateursOuGroupes);

                leForm.ShowDialog();
            }

            //Error handling--system
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Only items whose exact type is Utilisateur take the user branch, and any other item is
        /// cast to Groupe. If a cast fails, items earlier in the same batch stay added to both the
        /// Droit and the grid.
        /// </summary>
        private void leForm_SélectionneUtilisateursOuGroupes(object sender, ItemsEventArgs<object> e)
        {
            try
            {
                //Pour chaque élément
                foreach (object item in e.Items)
                {
                    //S'il s'agit d'un utilisateur
                    if (item.GetType() == typeof(Utilisateur))
                    {
                        //On l'ajoute à la liste des utilisateurs liés
                        this.Droit.Utilisateurs.Add((object)(Utilisateur)item);

                        //On l'ajoute à la liste des droits limités
                        ((BindingList<SecurityItem>)this.uiListeDroitsLimitésA.DataSource).Add(new SecurityItem(item, SecurityItem.SECURITY_ITEM_TYPE.UTILISATEUR));
                    }

                    //S'il s'agit d'un groupe
                    else
                    {
                        //On l'ajoute à la liste des groupes liés
                        this.Droit.Groupes.Add((object)(Groupe)item);

                        //On l'ajoute à la liste des droits limités
                        ((BindingList<SecurityItem>)this.uiListeDroitsLimitésA.DataSource).Add(new SecurityItem(item, SecurityItem.SECURITY_ITEM_TYPE.GROUPE));
                    }
                }
            }

            //Error handling--system
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// The grid gives back the rows it removed, and each one is removed from the Droit
        /// collection that matches its Type. This relies on Utilisateurs and Groupes being
        /// Collection instances, or the casts throw.
        /// </summary>
        private void SupprimeEntréesSélectionnées()
        {
            try
            {
                //On supprime les éléments sélectionnés
                SecurityItem[] tabItemsSupprimées = this.uiListeDroitsLimitésA.RemoveSelectedItems();

                //Et on supprime des groupes ou utilisateurs du droit
                foreach (SecurityItem si in tabItemsSupprimées)
                {
                    if (si.Type == SecurityItem.SECURITY_ITEM_TYPE.UTILISATEUR)
                    {
                        ((Collection<Utilisateur>)this.Droit.Utilisateurs).Remove(si.Utilisateur);
                    }
                    else
                    {
                        ((Collection<Groupe>)this.Droit.Groupes).Remove(si.Groupe);
                    }
                }
            }

            //Error handling--system
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// The list fills the space above a 30-pixel button panel docked at the bottom. The panel
        /// is added to Controls last, so WinForms docks it first and the list takes the remaining
        /// height.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiBtnSupprimer = new Button();
            this.uiBtnAjouter = new Button();
            this.uiListeDroitsLimitésA = new UCSecuNavListeUtilisateursGroupes();
            this.uiBoutons = new Panel();
            this.uiBoutons.SuspendLayout();
            this.SuspendLayout();
            //
            // uiBtnSupprimer
            //
            this.uiBtnSupprimer.Location = new System.Drawing.Point(84, 4);
            this.uiBtnSupprimer.Name = "uiBtnSupprimer";
            this.uiBtnSupprimer.Size = new System.Drawing.Size(75, 23);
            this.uiBtnSupprimer.TabIndex = 9;
            this.uiBtnSupprimer.Text = "Supprimer...";
            this.uiBtnSupprimer.UseVisualStyleBackColor = true;
            this.uiBtnSupprimer.Click += new EventHandler(this.uiBtnSupprimer_Click);
            //
            // uiBtnAjouter
            //
            this.uiBtnAjouter.Location = new System.Drawing.Point(3, 4);
            this.uiBtnAjouter.Name = "uiBtnAjouter";
            this.uiBtnAjouter.Size = new System.Drawing.Size(75, 23);
            this.uiBtnAjouter.TabIndex = 8;
            this.uiBtnAjouter.Text = "Ajouter...";
            this.uiBtnAjouter.UseVisualStyleBackColor = true;
            this.uiBtnAjouter.Click += new EventHandler(this.uiBtnAjouter_Click);
            //
            // uiListeDroitsLimitésA
            //
            this.uiListeDroitsLimitésA.ColTypeVisible = true;
            this.uiListeDroitsLimitésA.DataSource = null;
            this.uiListeDroitsLimitésA.Dock = DockStyle.Fill;
            this.uiListeDroitsLimitésA.IsChanged = false;
            this.uiListeDroitsLimitésA.IsControled = false;
            this.uiListeDroitsLimitésA.Location = new System.Drawing.Point(0, 0);
            this.uiListeDroitsLimitésA.Name = "uiListeDroitsLimitésA";
            this.uiListeDroitsLimitésA.NavigationManager = null;
            this.uiListeDroitsLimitésA.Parametres = null;
            this.uiListeDroitsLimitésA.ShowRowSelector = false;
            this.uiListeDroitsLimitésA.Size = new System.Drawing.Size(327, 143);
            this.uiListeDroitsLimitésA.TabIndex = 7;
            this.uiListeDroitsLimitésA.PreviewKeyDown += new PreviewKeyDownEventHandler(this.uiListeDroitsLimitésA_PreviewKeyDown);
            //
            // uiBoutons
            //
            this.uiBoutons.Controls.Add(this.uiBtnAjouter);
            this.uiBoutons.Controls.Add(this.uiBtnSupprimer);
            this.uiBoutons.Dock = DockStyle.Bottom;
            this.uiBoutons.Location = new System.Drawing.Point(0, 143);
            this.uiBoutons.Name = "uiBoutons";
            this.uiBoutons.Size = new System.Drawing.Size(327, 30);
            this.uiBoutons.TabIndex = 10;
            //
            // UCSecuNavModifDroitAffectations
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.uiListeDroitsLimitésA);
            this.Controls.Add(this.uiBoutons);
            this.Name = "UCSecuNavModifDroitAffectations";
            this.Size = new System.Drawing.Size(327, 173);
            this.uiBoutons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Private Methods

        #region Private Fields

        /// <summary>
        /// Holds the edited Droit. It is null until the property is set, and the add and remove
        /// paths dereference it.
        /// </summary>
        private Droit droit;
        private IContainer components;
        private UCSecuNavListeUtilisateursGroupes uiListeDroitsLimitésA;
        private Button uiBtnSupprimer;
        private Button uiBtnAjouter;
        private Panel uiBoutons;

        #endregion Private Fields
    }
}
