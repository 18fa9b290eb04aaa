using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Une session (un onglet) : son gestionnaire de navigation, qui affiche les écrans dans la session, et la pile
    /// des panneaux quasi modaux ouverts par dessus.
    /// </summary>
    public class UCSecuNavSessionBase : UCSessionBase, IActivable
    {
        private readonly List<Control> _quasiModals = new List<Control>();

        public UCSecuNavSessionBase()
        {
            NavigationManager = new NavigationManager(this, ModuleParDefaut) { Session = this };
        }

        public event EventHandler Activated;
        public event EventHandler Desactivated;

        /// <summary>Whether the session opens its module's default screen when created.</summary>
        public bool OpenEcranParDefaut { get; set; }

        /// <summary>La session redevient la session courante.</summary>
        public virtual void OnActivated()
        {
            if (Activated != null) Activated(this, EventArgs.Empty);
        }

        /// <summary>Une autre session devient la session courante.</summary>
        public virtual void OnDesactivated()
        {
            if (Desactivated != null) Desactivated(this, EventArgs.Empty);
        }

        /// <summary>Module des sessions créées sans code de module.</summary>
        public static Module ModuleParDefaut { get; set; }

        /// <summary>Les panneaux quasi modaux ouverts, du premier au dernier (au dessus).</summary>
        public List<Control> QuasiModals { get { return _quasiModals; } }

        /// <summary>Ouvre un panneau par dessus les écrans de la session.</summary>
        public void AfficherQuasiModal(Control panneau)
        {
            _quasiModals.Remove(panneau);
            _quasiModals.Add(panneau);
            if (!Controls.Contains(panneau)) Controls.Add(panneau);
            panneau.BringToFront();
        }

        /// <summary>Ferme un panneau ; celui d'en dessous repasse au dessus.</summary>
        public void FermerQuasiModal(Control panneau)
        {
            _quasiModals.Remove(panneau);
            Controls.Remove(panneau);
            if (_quasiModals.Count > 0) _quasiModals[_quasiModals.Count - 1].BringToFront();
        }

        public bool IsOnTopQuasiModal(Control panneau)
        {
            return _quasiModals.Count > 0 && _quasiModals[_quasiModals.Count - 1] == panneau;
        }
    }
}
