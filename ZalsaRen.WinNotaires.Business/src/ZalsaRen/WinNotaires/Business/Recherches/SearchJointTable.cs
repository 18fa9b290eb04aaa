#region Using declarations

using System;
using System.Linq;
using System.Text;
using Ralbenex.Common.Data;

#endregion

namespace ZalsaRen.WinNotaires.Business.Recherches
{
    /// <summary>
    /// Objet contenant les informations d'une jointure avec d'autres tables suit un champ de recherche
    /// </summary>
    public class SearchJointTable
    {
        #region Private member

        private string _dataTableMereName;
        private string _dataTableFilleName;
        private string _dataFieldLinkName;
        private StringBuilder _strRequeteAssociee;
        private StringBuilder _strRequeteDoublonAssociee;

        #endregion

        /// <summary>
        /// One instance is shared by every field of the same linked table. All their criteria
        /// accumulate in these two builders.
        /// </summary>
        public SearchJointTable(string nomTableMere, string nomTableFille, string nomIdLiaison)
        {
            _dataTableMereName = nomTableMere;
            _dataTableFilleName = nomTableFille;
            _dataFieldLinkName = nomIdLiaison;
            _strRequeteAssociee = new StringBuilder();
            _strRequeteDoublonAssociee = new StringBuilder();
        }

        /// <summary>
        /// Requete associée à la jointure
        /// </summary>
        public StringBuilder RequeteJointureAssociee
        {
            get { return _strRequeteAssociee; }
        }

        /// <summary>
        /// Requête associée à la jointure des doublons
        /// </summary>
        public StringBuilder RequeteDoublonAssociee
        {
            get { return _strRequeteDoublonAssociee; }
        }

        /// <summary>
        /// Pojet contenant le nom de la table mère
        /// </summary>
        public string NomTableMere
        {
            get { return _dataTableMereName; }
            set { _dataTableMereName = value; }
        }

        /// <summary>
        /// Propriété contenant le nom du chant de lien entre les tables
        /// </summary>
        public string NomChampLiaison
        {
            get { return _dataFieldLinkName; }
            set { _dataFieldLinkName = value; }
        }

        /// <summary>
        /// Propriété contenant le nom de la table fille associée
        /// </summary>
        public string NomTableFille
        {
            get { return _dataTableFilleName; }
            set { _dataTableFilleName = value; }
        }

        public void AppendRequeteJointure(string toAppend)
        {
            // Criteria on the same linked table are ANDed. A linked row must satisfy all of them
            // at once.
            if (_strRequeteAssociee.Length > 0) _strRequeteAssociee.Append(" AND ");
            _strRequeteAssociee.Append(toAppend);
        }


        public void AppendRequeteDoublon(string toAppend)
        {
            // The duplicate criteria are also ANDed. They are always appended alongside a main
            // criterion, never alone.
            if (_strRequeteDoublonAssociee.Length > 0) _strRequeteDoublonAssociee.Append(" AND ");
            _strRequeteDoublonAssociee.Append(toAppend);
        }


        /// <summary>
        /// Méthode permettant d'initialiser les valeurs des requetes associées à la jointures
        /// </summary>
        public void InitRequetesJointes()
        {
            // Must run before each search. Otherwise criteria from the previous search stay in the
            // shared builders.
            _strRequeteAssociee = new StringBuilder();
            _strRequeteDoublonAssociee = new StringBuilder();
        }


        /// <summary>
        /// Méthode permettant de finaliser les requêtes associées à la jointure
        /// </summary>
        /// <param name="criteria">Critère de base de données auquel ajouter le filtre</param>
        public void FinalizeRequeteJointe(DatabaseCriteria criteria)
        {
            // With no main criterion no filter is added, even if duplicate criteria exist.
            if (_strRequeteAssociee.Length == 0) return;

            string criteriaFilter;

            // A parent row matches if a linked row satisfies every criterion, or if its own
            // duplicate columns satisfy every duplicate criterion.
            if (_strRequeteDoublonAssociee.Length != 0)
            {
                //ex : DESAACT.DA_NUM IN (SELECT DESACT_NUM FROM ADRESSE WHERE VOIE_NUM = 11 AND CODEPOSTAL = '94100') OR (CAST(ALLTRIM(DA_NUMR1) AS NUMERIC) = 11 AND CAST(ALLTRIM(DA_NUMPR1) AS NUMERIC) = 94100)
                criteriaFilter = String.Format("(({0}.{1} IN (SELECT {1} FROM {2} WHERE {3})) OR ({4}))",
                    _dataTableMereName, _dataFieldLinkName, _dataTableFilleName, _strRequeteAssociee, _strRequeteDoublonAssociee);
            }
            else
            {
                //ex : DESAACT.DA_NUM IN (SELECT DESACT_NUM FROM ADRESSE WHERE VOIE_NUM = 11 AND CODEPOSTAL = '94100')
                criteriaFilter = String.Format("{0}.{1} IN (SELECT {1} FROM {2} WHERE {3})",
                    _dataTableMereName, _dataFieldLinkName, _dataTableFilleName, _strRequeteAssociee);

            }


            criteria.AddFilter(criteriaFilter);
        }
    }
}
