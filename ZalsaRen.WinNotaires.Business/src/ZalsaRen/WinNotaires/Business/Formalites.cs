using System;
using System.Linq;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
	/// Collection de formalites
	/// </summary>
	public class Formalites : DatabaseCollection<Formalit>
	{
		/// <summary>
		/// Collection de formalités pour l'acte numérote acte. 
		/// </summary>
		/// <param name="acte"></param>
		/// <returns></returns>
		public static Formalites FromActe(decimal acte)
		{
			// All the factories below return null when the open fails rather than an empty
			// collection.
			DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeForRead,
															 CriteriaFetchOptions.Formalite);
			criteria.AddFilter("DES_ACT.ACT_NUM", acte);
			Formalites formalites = new Formalites();
			if (!formalites.Open(criteria))
				return null;

			return formalites;
		}

        /// <summary>
        /// Collection de formalités pour l'acte nomacte. 
        /// </summary>
        /// <param name="acteNom"></param>
        /// <returns></returns>
        public static Formalites FromActeNom(string acteNom)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeForRead,
                                                             CriteriaFetchOptions.Formalite_Acte);
            // Contains match, so one name may bring back formalities from several deeds whose name
            // includes it.
            criteria.AddFilter("ACTES.ACT_NOM1", acteNom, CompareMode.Contains);
            Formalites formalites = new Formalites();
            if (!formalites.Open(criteria))
                return null;

            return formalites;
        }

		/// <summary>
		/// Collection de formalités pour le bien numero bien. 
		/// </summary>
		/// <param name="bien"></param>
		/// <returns></returns>
		public static Formalites FromBien(decimal bien)
		{
			DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeForRead,
															 CriteriaFetchOptions.Formalite_Document);
			// Filters on the DA_NUM column of DES_ACT using the document fetch option.
			criteria.AddFilter("DES_ACT.DA_NUM", bien);
			Formalites formalites = new Formalites();
			if (!formalites.Open(criteria))
				return null;

			return formalites;
		}

		/// <summary>
		/// Collection de formalités pour le document docnum. 
		/// </summary>
		/// <param name="docNum"></param>
		/// <returns></returns>
		public static Formalites FromDocNum(decimal docNum)
		{
			DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeForRead,
															 CriteriaFetchOptions.Formalite_Document);
			criteria.AddFilter("DOC_NUM", docNum);
			Formalites formalites = new Formalites();
			if (!formalites.Open(criteria))
				return null;

			return formalites;
		}
        /// <summary>
        /// Collection de toutes les formalités. 
        /// </summary>
        /// <returns></returns>
        public static Formalites GetAllFormalites()
        {
            // No filter is added, so every formality row reachable through the document fetch
            // option is loaded at once.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeForRead,
                                                             CriteriaFetchOptions.Formalite_Document);
            Formalites formalites = new Formalites();
            if (!formalites.Open(criteria))
                return null;

            return formalites;
        }

    }
}
