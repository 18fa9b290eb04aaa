using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Classe de base des UserControl sur SecuNav
    /// </summary>
    public class UCSessionBase : UserControl
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public UCSessionBase()
        {
            this.InitializeComponent();
        }
 
        #region Evènements

        /// <summary>
        /// Evenement lorsque le champ est modifié
        /// </summary>
        public event EventHandler LibelleSessionModified;

        #endregion

        #region Variables

        private string _libelleSession;
        private NavigationManager _navigationManager;
        private IContainer components;

        #endregion

        #region Propriétés

        /// <summary>
        /// Libelle à utiliser dans la gestion de synchronisation de la nomenclature Retour utilisateur mais en objet
        /// </summary>
        public string LibelleSession
        {
            get { return _libelleSession; }
            set
            {
                // Pour traiter la synchronisation de la fermeture de session.
                _libelleSession = value;
                // The event fires after the field is assigned, so handlers read the new value. It
                // fires even when the value is unchanged. The EventArgs passed is null.
                if (LibelleSessionModified != null)
                    LibelleSessionModified(this, null);
            }
        }

        /// <summary>
        /// Navigateur entre les usercontrols de la même session
        /// </summary>
        public virtual NavigationManager NavigationManager
        {
            get { return _navigationManager; }
            set { _navigationManager = value; }
        }

        #endregion

        #region Composants

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true pour libérer les ressources managées</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The container created here is what Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
    }
}
