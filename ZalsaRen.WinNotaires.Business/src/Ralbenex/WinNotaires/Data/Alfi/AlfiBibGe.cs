using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;

using Ralbenex.Common.Data;

namespace Ralbenex.WinNotaires.Data.Alfi
{
    /// <summary>
    /// Classe de collection des bibligeos
    /// </summary>
    public class AlfiBibGeCollection : DatabaseCollection<AlfiBibGe>
    {
        /// <summary>
        /// Loaded on first access to Instance and then kept for the life of the process. Later
        /// changes to ALFI_BIBGE are not seen.
        /// </summary>
        private static AlfiBibGeCollection _cache = null;

        public static AlfiBibGeCollection Instance
        {
            get
            {
                // When Open fails, _cache stays null and the next access tries the load again
                // instead of keeping the failure.
                if (_cache == null) _cache = GetActesGest(new DatabaseCriteria(CriteriaOptimizeMode.Instance));
                return _cache;
            }
        }
        /// <summary>
        /// Obtient tous les actes de gestion 
        /// </summary>
        /// <returns></returns>
        private static AlfiBibGeCollection GetActesGest(DatabaseCriteria criteria)
        {
            var resultat = new AlfiBibGeCollection();
            if (resultat.Open(criteria))
                return resultat;
            return null;
        }

        /// <summary>
        /// Interdit l'initialisation directe de l'objet par un client externe
        /// </summary>
        private AlfiBibGeCollection() { }

        /// <summary>
        /// Obtient tous les actes de gestion pour une bible métier donnée;
        /// </summary>
        /// <param name="bibleSuf">le code bible métier</param>
        /// <returns>les actes de bilbio dont la propriété "requis" n'est pas égale à 2</returns>
        public IEnumerable<AlfiBibGe> GetActesGestionForBible(string bibleSuf)
        {
            // Reads the shared Instance rather than this collection. The suffix match ignores case
            // under the current culture. Rows whose Requis equals Impossible (2) are left out.
            return Instance.
                Where(b => b.BibSuff.Equals(bibleSuf, StringComparison.CurrentCultureIgnoreCase)).
                Where(b => b.Requis != (decimal)CodeActeGestion.Impossible);
        }
    }

    /// <summary>
    /// Classe de gestion de la relation entre un modeac et un acgestion pour une bible donnée 
    /// </summary>
    public class AlfiBibGe : DatabaseItem
    {
        #region properties 

        private string _bib_suff;
        public string BibSuff { get { return _bib_suff; } }

        private string _id_actgest;
        public string IdActGest { get { return _id_actgest; } }

        private decimal _requis;
        public decimal Requis { get { return _requis; } }
        #endregion  

        #region Fonctions de gestion en Base

        public AlfiBibGe() : base(WinnotDB.Connection) { }
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "bib_suff");
            DB_String(fex, "bib_suff", ref _bib_suff, 3);
            DB_String(fex, "ID_ACTGEST", ref _id_actgest, 6);
            // Compared against CodeActeGestion, so only the values 0, 1 and 2 have a meaning here.
            DB_Decimal(fex, "REQUIS", ref _requis);
        }
        protected override string DBTable(DatabaseCriteria criteria) { return "ALFI_BIBGE"; }
        #endregion 
    }
}
