/*
 * Holds one search comparison choice: a label, a CompareMode and a data string. The data string
 * defaults to the label, and ToString shows it. Two instances count as equal when their labels
 * match, whatever their modes.
 */
using Ralbenex.Common.Data;
using System;

namespace ZalsaRen.WinNotaires.Business.Recherches
{
    public class SearchComparateur
    {
        #region Variables

        private string _libelle;
        private CompareMode _comparateur;
        private string _dataComparer;

        #endregion

        public string DataComparer
        {
            get { return _dataComparer; }
        }

        #region Propriétés

        public string Libelle
        {
            get { return _libelle; }
            set { _libelle = value; }
        }

        public CompareMode Comparateur
        {
            get { return _comparateur; }
            set { _comparateur = value; }
        }

        #endregion

        public SearchComparateur(string libelle, CompareMode comparateur)
        {
            _libelle = libelle;
            _comparateur = comparateur;

            // Defaulting to the label means this constructor's instances display and report the
            // label as their data string.
            _dataComparer = _libelle;
        }

        public SearchComparateur(string libelle, CompareMode comparateur, string dataComparer)
            : this(libelle, comparateur)
        {
            // The chained constructor has already set the label and mode; only the data string
            // changes here.
            _libelle = libelle;
            _comparateur = comparateur;
            _dataComparer = dataComparer;
        }

        #region Surcharge

        public override string ToString()
        {
            // A null or empty data string falls back to the CompareMode enum name.
            if(!string.IsNullOrEmpty(_dataComparer)) return _dataComparer;
            return _comparateur.ToString();
        }

        public override bool Equals(object obj)
        {
            SearchComparateur searchComparateur = obj as SearchComparateur;

            if(searchComparateur == null) return false;
            // Instances with different modes still compare equal when their labels match.
            return base.Equals(obj) || searchComparateur.Libelle == Libelle;
        }

        #endregion
    }
}
