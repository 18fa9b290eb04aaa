/*
 * Shows the given users and groups as one checkable list and returns the underlying objects that
 * are checked. Assigning either Utilisateurs or Groupes rebuilds the whole list, users first and
 * then groups. Each row wraps its object in Element so the list shows a display name while keeping
 * the object itself.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>Liste à cocher des utilisateurs ou des groupes proposés ; rend ceux qui sont cochés.</summary>
    public class UCSecuNavSelSecurityItems : UserControl
    {
        private readonly CheckedListBox _liste = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private IList<Utilisateur> _utilisateurs;
        private IList<Groupe> _groupes;

        public UCSecuNavSelSecurityItems()
        {
            Controls.Add(_liste);
        }

        public IList<Utilisateur> Utilisateurs
        {
            get { return _utilisateurs; }
            // Rebuilding clears every item, so any checks already made are lost when either list
            // is reassigned.
            set { _utilisateurs = value; Remplir(); }
        }

        public IList<Groupe> Groupes
        {
            get { return _groupes; }
            set { _groupes = value; Remplir(); }
        }

        /// <summary>Les utilisateurs et groupes cochés.</summary>
        public object[] UtilisateursOuGroupesSélectionnés
        {
            get
            {
                var l = new List<object>();
                // The result mixes Utilisateur and Groupe objects in list order; it is an empty
                // array, not null, when nothing is checked.
                foreach (Element e in _liste.CheckedItems) l.Add(e.Valeur);
                return l.ToArray();
            }
        }

        private void Remplir()
        {
            _liste.Items.Clear();
            if (_utilisateurs != null) foreach (Utilisateur u in _utilisateurs) _liste.Items.Add(new Element(u, u.NomAffiche));
            if (_groupes != null) foreach (Groupe g in _groupes) _liste.Items.Add(new Element(g, g.Nom));
        }

        private sealed class Element
        {
            public Element(object valeur, string libelle) { Valeur = valeur; Libelle = libelle; }
            public object Valeur { get; private set; }
            public string Libelle { get; private set; }
            /// <summary>
            /// The CheckedListBox displays items through ToString, so this label is what the user
            /// sees.
            /// </summary>
            public override string ToString() { return Libelle; }
        }
    }
}
