/*
 * Wraps the selection user control in a fixed dialog and passes the chosen users or groups to any
 * subscriber of SélectionneUtilisateursOuGroupes. The constructor used decides what the control
 * lists and sets the title: groups only, users only, or neither. With neither, the Utilisateurs
 * and Groupes properties can fill the control afterwards, since they forward straight to it. An
 * exception during construction or OK handling goes to ExceptionHelper.HandleException and is not
 * rethrown.
 */
using System;
using System.Windows.Forms;
using Ralbenex.Common.Events;
using System.Collections.Generic;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// fenêtre de selection des droits.
    /// </summary>
    public partial class SecuNavSelSecurityItemsForm : Form
    {
        public SecuNavSelSecurityItemsForm()
        {
            try
            {
                InitializeComponent();
                this.Text = "Sélection de groupes et d'utilisateurs";
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
        }
        public SecuNavSelSecurityItemsForm(IList<Groupe> groupes)
        {
            try
            {
                InitializeComponent();
                selSecurityItems.Groupes = groupes;
                this.Text = "Sélection de groupes";
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
        }
        public SecuNavSelSecurityItemsForm(IList<Utilisateur> utilisateurs)
        {
            try
            {
                InitializeComponent();
                selSecurityItems.Utilisateurs = utilisateurs;
                this.Text = "Sélection d'utilisateurs";
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
        }

        #region évènements
        /// <summary>
        /// Raised only by OK, with the control's selected items as an object array. The selection
        /// reaches the caller only this way, because OK sets no DialogResult.
        /// </summary>
        public event EventHandler<ItemsEventArgs<object>> SélectionneUtilisateursOuGroupes;
        #endregion

        #region propriétés
        public IList<Utilisateur> Utilisateurs
        {
            get { return selSecurityItems.Utilisateurs; }
            set { selSecurityItems.Utilisateurs = value; }
        }

        public IList<Groupe> Groupes
        {
            get { return selSecurityItems.Groupes; }
            set { selSecurityItems.Groupes = value; }
        }
        #endregion

        #region gestion évènements locaux
        /// <summary>
        /// Annuler is also the form's CancelButton with DialogResult.Cancel, so Escape ends in the
        /// same close without raising the selection event.
        /// </summary>
        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The control's selection is read only when someone listens. With no subscriber,
                // OK just closes the form.
                if (SélectionneUtilisateursOuGroupes != null)
                {
                    object[] items = selSecurityItems.UtilisateursOuGroupesSélectionnés;
                    SélectionneUtilisateursOuGroupes(this, new ItemsEventArgs<object>(items));
                }

                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
        }
        #endregion
    }
}
