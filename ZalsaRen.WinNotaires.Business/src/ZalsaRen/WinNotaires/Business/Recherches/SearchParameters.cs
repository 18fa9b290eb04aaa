#region Using declarations

using System;
using System.Collections.Generic;

#endregion

namespace ZalsaRen.WinNotaires.Business.Recherches
{
    /// <summary>
    /// Liste des paramêtres d'une recherche
    /// </summary>
    public class SearchParameters : List<ParametreRecherche>
    {
        /// <summary>
        /// The label doubles as the key for finding a saved search, so two searches with the same
        /// label count as one.
        /// </summary>
        private string _libelle = String.Empty;
        private bool _isMultiple = false;

        /// <summary>
        /// Propriété contenant le libellé de la recherche
        /// </summary>
        public string Libelle
        {
            get { return _libelle; }
            set { _libelle = value; }
        }

        public bool IsMultiple
        {
            get { return _isMultiple; }
            set { _isMultiple = value; }
        }

        /// <summary>
        /// Méthode permettant d'ajouter un nouveau paramêtre à une recherche
        /// </summary>
        /// <param name="nature">Champ de recherche</param>
        /// <param name="comparateur">Opérateur de recherche</param>
        /// <param name="value">Valeur du paramêtre</param>
        public void Add(SearchField nature, SearchComparateur comparateur, object value)
        {
            ParametreRecherche param = new ParametreRecherche(nature, comparateur, value);
            base.Add(param);
            // Only the first Add sets the label, so later criteria never change it. IsMultiple
            // must be set before that first Add, or " - Multiple" is not appended.
            if(string.IsNullOrEmpty(Libelle))
            {
                Libelle = string.Format("{0} {1} {2}", nature.Libelle, comparateur.Libelle, value);
                if (IsMultiple)
                {
                    Libelle += " - Multiple";
                }
            }
          
        }
    }
}
