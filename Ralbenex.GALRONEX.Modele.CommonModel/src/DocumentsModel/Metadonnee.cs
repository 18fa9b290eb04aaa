/*
 * Holds a named value that may carry child entries, so several of them form a tree.
 */
using System.Collections.Generic;

namespace Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel
{
    public class Metadonnee
    {
        public string Nom { get; set; }
        public string Valeur { get; set; }
        private List<Metadonnee> _childMetadonnees = new List<Metadonnee>();

        /// <summary>
        /// A null value is stored as empty but the name is kept as given; the child list ends up
        /// null, so callers must set ChildMetadonnees before adding to it.
        /// </summary>
        public Metadonnee(string nom, string value)
        {
            if (value == null)
                value = string.Empty;
            Valeur = value;
            Nom = nom;
            _childMetadonnees = null;
        }

        public List<Metadonnee> ChildMetadonnees
        {
            get
            {
                return _childMetadonnees;
            }

            set
            {
                _childMetadonnees = value;
            }
        }

    }
}
