using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Business.Suivi;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.Common;
using Ralbenex.Common.Tools.Interfaces;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Perval deposits, queried by state and by the follow-up filters.
	/// </summary>
	public class PervalInfoCollection : DatabaseCollection<PervalInfo>
	{
        /// <summary>
        /// Récupère le résultat de la requête et les transforme pour le module de suivi
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public static ViewableCollection<ISuivi> SuiviFromEtat(EtatDepotPerval etat, FiltreSuivi filtres)
        {
            ViewableCollection<ISuivi> ret = new ViewableCollection<ISuivi>();

            PervalInfoCollection retRequete = PervalInfoCollection.FromEtat(etat, filtres);

            // Each PervalInfo is exposed as ISuivi for the follow-up module. If FromEtat returns
            // null, the list stays empty.
            for (int i = 0; retRequete != null && i < retRequete.Count; i++)
                ret.Add(retRequete[i]);

            return ret;
        }

        /// <summary>
        /// Récupère le résultat de la requête et connait le nombre d'éléments possibles (sans charger la collection).
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public static decimal CountSuiviFromEtat(EtatDepotPerval etat, FiltreSuivi filtres)
        {
            return CountFromEtat(etat, filtres);
        }

		public static PervalInfoCollection FromEtat(EtatDepotPerval etatPerval, FiltreSuivi filtres)
		{
            return PervalInfoCollection.FromEtat(etatPerval, filtres, false);
		}

		public static PervalInfoCollection FromEtat(EtatDepotPerval etatPerval, FiltreSuivi filtres, bool onlyCount)
		{
			// In count mode, the where clause is kept and the result is expected to be a single
			// aggregate row; CountFromEtat reads it. These options are what PervalInfo's
			// DBExchange takes as its count mode.
			CriteriaFetchOptions options = CriteriaFetchOptions.DetailsLevel | CriteriaFetchOptions.LazyLoadEnabled;

			if (onlyCount)
				options = CriteriaFetchOptions.IgnoreWhereClause | CriteriaFetchOptions.LazyLoadEnabled;

			DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeQuery, options);

			criteria.AddFilter("ETAT", (decimal)etatPerval);
			
            if (filtres.Masquer)
                criteria.AddFilter("PER_HIDE", false, CompareMode.Equal);

			criteria.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = PERVAL.DOS_NUM ";
            if (!String.IsNullOrEmpty(filtres.Utilisateur))
            {
                // Single quotes are doubled because the user name is inserted directly into the
                // join text.
                string utilisateur = filtres.Utilisateur.Replace("'", "''");
                // The user filter sits in the join condition, so it keeps only folders where the
                // user is the notary, the clerk or the secretary.
                criteria.InnerJoin += " AND (DOSSIERS.DOS_NOT = '" + utilisateur + "' OR DOSSIERS.DOS_CLE = '" + utilisateur + "' OR DOSSIERS.DOS_SEC = '" + utilisateur + "')";
            }
            criteria.InnerJoin += " INNER JOIN DOCAACT ON DOCAACT.DOC_NUM = PERVAL.DOC_NUM ";
            // LEFT JOIN keeps deposits with no deed (ACT_NUM 0). The signature date filters below
            // then drop them, because act_dats is null.
            criteria.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = PERVAL.ACT_NUM AND ACTES.ACT_NUM > 0 ";

            // A DateTime is never null, so only default(DateTime) turns a bound off. Both bounds
            // are inclusive.
            if (filtres.DateDebut != null && filtres.DateDebut != default(DateTime))
                criteria.AddFilter("DATE_CREA", filtres.DateDebut, CompareMode.GreaterEqual);

			if (filtres.DateFin != null && filtres.DateFin != default(DateTime))
                criteria.AddFilter("DATE_CREA", filtres.DateFin, CompareMode.LowerEqual);

            if (filtres.DateDebutSignature != null && filtres.DateDebutSignature != default(DateTime))
                criteria.AddFilter("ACTES.act_dats", filtres.DateDebutSignature, CompareMode.GreaterEqual);

            if (filtres.DateFinSignature != null && filtres.DateFinSignature != default(DateTime))
                criteria.AddFilter("ACTES.act_dats", filtres.DateFinSignature, CompareMode.LowerEqual);			

			// Sorting is only applied when rows are loaded, never for a count.
			if (!onlyCount)
				criteria.Sort = "DATE_CREA DESC";

            var collection = new PervalInfoCollection();

			if (!collection.Open(criteria))
				return null;

            return collection;
		}

        public static decimal CountFromEtat(EtatDepotPerval etatPerval, FiltreSuivi filtres)
        {
            PervalInfoCollection collection = FromEtat(etatPerval, filtres, true);

            // Any result other than exactly one row, or null, gives 0.
            if (collection != null && collection.Count == 1)
                return collection[0].Count;

            return 0;
        }

		/// <summary>
		/// Permet de retrouver la collection de la hiérarchie qui dépend du depot initial passer en parametre
		/// </summary>
		/// <param name="numeroDepotInitial"></param>
		/// <returns></returns>
		public static PervalInfoCollection GetHierarchyFromDepotInitial(decimal numeroDepotInitial)
		{
			DatabaseCriteria criteria = new DatabaseCriteria(CriteriaFetchOptions.DetailsLevel);

			// Returns the initial deposit itself (PK_PERVAL) together with every deposit derived
			// from it (PK_DEPINIT).
			criteria.AddFilter("PK_DEPINIT", numeroDepotInitial)
					.AddOrFilter("PK_PERVAL", numeroDepotInitial);

			PervalInfoCollection collection = new PervalInfoCollection();

			if (!collection.Open(criteria))
				return null;

			return collection;
		}

		public static PervalInfoCollection GetPervalInfoCollection()
		{
			DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeQuery, CriteriaFetchOptions.DetailsLevel);
			return GetPervalInfoCollection(criteria);
		}

		private static PervalInfoCollection GetPervalInfoCollection(DatabaseCriteria criteria)
		{
			PervalInfoCollection collection = new PervalInfoCollection();

			if (!collection.Open(criteria))
				return null;

			return collection;
		}
        public static PervalInfoCollection GetPervalSent()
        {
			DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeQuery, CriteriaFetchOptions.DetailsLevel);
			
            criteria.AddFilter("ETAT", EtatDepotPerval.Envoye);

			PervalInfoCollection collection = new PervalInfoCollection();

			if (!collection.Open(criteria))
				return null;

			return collection;
          
        }
        /// <summary>
        /// Récupère les depots qui sont à facturer
        /// </summary>
        public static List<ILicence> GetPervalAFacturer()
        {
            var criteria = new DatabaseCriteria();
			
            // To bill: never licensed (DATE_LIC null), initial deposits only (PK_DEPINIT 0),
            // VERSION containing "4", and state Consulte or Transmis.
            criteria.AddFilter("DATE_LIC", null, CompareMode.Equal);
            criteria.AddFilter("PK_DEPINIT", 0, CompareMode.Equal);
            criteria.AddFilter("VERSION", "4", CompareMode.Contains);
            criteria.AddFilter("ETAT", new int[] { (int)EtatDepotPerval.Consulte, (int)EtatDepotPerval.Transmis }, CompareMode.In);

            // If Open fails, the helper returns null and OfType throws.
            return GetPervalInfoCollection(criteria).OfType<ILicence>().ToList();
        }
    }
}
